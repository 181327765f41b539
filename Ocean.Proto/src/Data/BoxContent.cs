/*
 * Declares the two-member Type enum, CATALOG 1 and BUNDLE 2, inside a protobuf-net message that
 * has no fields and keeps only unrecognised wire data.
 */
using System;
using ProtoBuf;
namespace Ocean.Data
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BoxContent")]
  public class BoxContent : global::ProtoBuf.IExtensible
  {
    
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoContract(Name=@"Type")]
    public enum Type
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"CATALOG", Value=1)]
      CATALOG = 1,
            
      /// <summary>
      /// BUNDLE is the last member. default(Type) is 0, which neither member uses.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"BUNDLE", Value=2)]
      BUNDLE = 2
    }
   global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
    
}
