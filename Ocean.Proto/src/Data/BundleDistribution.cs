/*
 * Declares the distribution Type enum inside a field-less protobuf-net message. Only two distinct
 * values exist, 1 and 2, although there are four names.
 */
using System;
using ProtoBuf;
namespace Ocean.Data
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BundleDistribution")]
  public class BundleDistribution : global::ProtoBuf.IExtensible
  {
    
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoContract(Name=@"Type")]
    public enum Type
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"NONE", Value=1)]
      NONE = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"NORMAL", Value=2)]
      NORMAL = 2,
            
      /// <summary>
      /// FALLBACK and UNSPECIFIED both equal 1, the same as NONE. After a trip over the wire the
      /// three cannot be told apart, and Enum.ToString may return any of their names.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"FALLBACK", Value=1)]
      FALLBACK = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"UNSPECIFIED", Value=1)]
      UNSPECIFIED = 1
    }
   global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
    
}
