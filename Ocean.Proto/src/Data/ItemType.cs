/*
 * Declares the Type enum, six members numbered 1 to 6 without gaps, inside a protobuf-net message
 * with no fields of its own.
 */
using System;
using ProtoBuf;
namespace Ocean.Data
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ItemType")]
  public class ItemType : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Stays null until an extension is requested with createIfMissing true. It then stores wire
    /// fields that this contract does not declare.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoContract(Name=@"Type")]
    public enum Type
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"SKILL", Value=1)]
      SKILL = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"STAT", Value=2)]
      STAT = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SHIP", Value=3)]
      SHIP = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"PERK", Value=4)]
      PERK = 4,
            
      [global::ProtoBuf.ProtoEnum(Name=@"BOX", Value=5)]
      BOX = 5,
            
      /// <summary>
      /// LOCKBOX, 6, is the highest value. default(Type) is 0 and names no member.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"LOCKBOX", Value=6)]
      LOCKBOX = 6
    }
   global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
    
}
