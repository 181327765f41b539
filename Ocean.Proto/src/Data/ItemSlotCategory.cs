/*
 * Declares the Ctg enum inside a field-less protobuf-net message. Its six members are the distinct
 * powers of two from 1 to 32.
 */
using System;
using ProtoBuf;
namespace Ocean.Data
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ItemSlotCategory")]
  public class ItemSlotCategory : global::ProtoBuf.IExtensible
  {
    
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoContract(Name=@"Ctg")]
    public enum Ctg
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"ATTACK", Value=1)]
      ATTACK = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"CONTROL", Value=2)]
      CONTROL = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"DEFENSE", Value=4)]
      DEFENSE = 4,
            
      [global::ProtoBuf.ProtoEnum(Name=@"PASSIVE", Value=8)]
      PASSIVE = 8,
            
      [global::ProtoBuf.ProtoEnum(Name=@"PERK", Value=16)]
      PERK = 16,
            
      /// <summary>
      /// NONE is 32 rather than 0, so it is a bit of its own. default(Ctg) is 0 and matches no
      /// member, and ORing members, such as ATTACK | DEFENSE, gives 5, an unnamed value.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"NONE", Value=32)]
      NONE = 32
    }
   global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
    
}
