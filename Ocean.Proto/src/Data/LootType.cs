/*
 * Declares the Type enum inside a field-less protobuf-net message, with ITEM 1, BUNDLE 2 and NONE
 * 3.
 */
using System;
using ProtoBuf;
namespace Ocean.Data
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LootType")]
  public class LootType : global::ProtoBuf.IExtensible
  {
    
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoContract(Name=@"Type")]
    public enum Type
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"ITEM", Value=1)]
      ITEM = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"BUNDLE", Value=2)]
      BUNDLE = 2,
            
      /// <summary>
      /// NONE is 3 rather than 0. An unset variable of this type therefore holds 0, which is not
      /// NONE, so NONE has to be assigned explicitly.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"NONE", Value=3)]
      NONE = 3
    }
   global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
    
}
