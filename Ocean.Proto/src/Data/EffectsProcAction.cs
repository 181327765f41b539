/*
 * Defines a protobuf-net contract whose only content is the nested Action enum, which numbers the
 * actions an effect proc can perform. Only the integer Value of each member is written to the
 * wire, and the class implements IExtensible so the serializer can store any fields it does not
 * recognize in a lazily created extension object.
 */
using System;
using ProtoBuf;
namespace Ocean.Data
{
  /// <summary>
  /// Container for the Action enum. It adds no fields beyond the extension object, which keeps
  /// unknown fields from newer peers across a round trip.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EffectsProcAction")]
  public class EffectsProcAction : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Stays null until something asks for the extension with createIfMissing set to true, so
    /// instances that never met unknown fields carry no extra storage.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Values run from 1 to 23 with no gaps and no zero, so default(Action) names no action. Only
    /// the number travels on the wire, so new actions go at 24 and up; renumbering makes peers
    /// apply a different effect.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Action")]
    public enum Action
    {
            
      /// <summary>
      /// Each ProtoEnum attribute repeats the constant's number as its Value and gives the
      /// proto-side name as Name. Changing one number without the other would make this code and
      /// its peers disagree on which action a wire value means.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"REMOVE", Value=1)]
      REMOVE = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"DAMAGE", Value=2)]
      DAMAGE = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SPAWN", Value=3)]
      SPAWN = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"RELOAD", Value=4)]
      RELOAD = 4,
            
      [global::ProtoBuf.ProtoEnum(Name=@"BURNING", Value=5)]
      BURNING = 5,
            
      [global::ProtoBuf.ProtoEnum(Name=@"EXPLOSION", Value=6)]
      EXPLOSION = 6,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SLOW", Value=7)]
      SLOW = 7,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SPEEDBOOST", Value=8)]
      SPEEDBOOST = 8,
            
      [global::ProtoBuf.ProtoEnum(Name=@"HEAL", Value=9)]
      HEAL = 9,
            
      [global::ProtoBuf.ProtoEnum(Name=@"AREA_HEAL", Value=10)]
      AREA_HEAL = 10,
            
      [global::ProtoBuf.ProtoEnum(Name=@"BUFF_SOURCE", Value=11)]
      BUFF_SOURCE = 11,
            
      [global::ProtoBuf.ProtoEnum(Name=@"BUFF_TARGET", Value=12)]
      BUFF_TARGET = 12,
            
      [global::ProtoBuf.ProtoEnum(Name=@"BUFF_AREA_TEAM", Value=13)]
      BUFF_AREA_TEAM = 13,
            
      [global::ProtoBuf.ProtoEnum(Name=@"BUFF_AREA_ENEMY", Value=14)]
      BUFF_AREA_ENEMY = 14,
            
      [global::ProtoBuf.ProtoEnum(Name=@"BUFF_REMOVE", Value=15)]
      BUFF_REMOVE = 15,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ROPE", Value=16)]
      ROPE = 16,
            
      [global::ProtoBuf.ProtoEnum(Name=@"STUN", Value=17)]
      STUN = 17,
            
      [global::ProtoBuf.ProtoEnum(Name=@"REMOVE_TARGET", Value=18)]
      REMOVE_TARGET = 18,
            
      [global::ProtoBuf.ProtoEnum(Name=@"AREA_OF_EFFECT", Value=19)]
      AREA_OF_EFFECT = 19,
            
      [global::ProtoBuf.ProtoEnum(Name=@"DANGER_ZONE", Value=20)]
      DANGER_ZONE = 20,
            
      /// <summary>
      /// PIERCING_DAMAGE is its own value (21), not a modifier combined with DAMAGE (2). The
      /// numbers are sequential, not bit flags.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"PIERCING_DAMAGE", Value=21)]
      PIERCING_DAMAGE = 21,
            
      [global::ProtoBuf.ProtoEnum(Name=@"VISUALIZATION", Value=22)]
      VISUALIZATION = 22,
            
      [global::ProtoBuf.ProtoEnum(Name=@"BUFF_TARGET_FALLOFF", Value=23)]
      BUFF_TARGET_FALLOFF = 23,
            
      /// <summary>
      /// PUSH continues the unbroken sequence from 24 up to REMOVE_CHARGE at 36. Any new member
      /// therefore takes 37 or higher, so no number already used by peers gets reassigned.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"PUSH", Value=24)]
      PUSH = 24,
            
      [global::ProtoBuf.ProtoEnum(Name=@"REFLECT", Value=25)]
      REFLECT = 25,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ACTIVATE_VISUAL", Value=26)]
      ACTIVATE_VISUAL = 26,
            
      [global::ProtoBuf.ProtoEnum(Name=@"DEACTIVATE_VISUAL", Value=27)]
      DEACTIVATE_VISUAL = 27,
            
      /// <summary>
      /// DEACTIVATE_VISUAL_FIRST is its own value, 28, not a flag combined with DEACTIVATE_VISUAL
      /// (27). A receiver must test for each number separately.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"DEACTIVATE_VISUAL_FIRST", Value=28)]
      DEACTIVATE_VISUAL_FIRST = 28,
            
      [global::ProtoBuf.ProtoEnum(Name=@"DESTROY_VISUAL", Value=29)]
      DESTROY_VISUAL = 29,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ADD_COOLDOWN", Value=30)]
      ADD_COOLDOWN = 30,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ADD_CASTTIME", Value=31)]
      ADD_CASTTIME = 31,
            
      [global::ProtoBuf.ProtoEnum(Name=@"PROCING_BUFFS", Value=32)]
      PROCING_BUFFS = 32,
            
      [global::ProtoBuf.ProtoEnum(Name=@"INCREASE_CHARGES", Value=33)]
      INCREASE_CHARGES = 33,
            
      [global::ProtoBuf.ProtoEnum(Name=@"DECREASE_CHARGES", Value=34)]
      DECREASE_CHARGES = 34,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ADD_CHARGE", Value=35)]
      ADD_CHARGE = 35,
            
      [global::ProtoBuf.ProtoEnum(Name=@"REMOVE_CHARGE", Value=36)]
      REMOVE_CHARGE = 36
    }
   /// <summary>
   /// Passes the field by reference so Extensible.GetExtensionObject can create the store and save
   /// it in extensionObject on the first request with createIfMissing true. With false, it returns
   /// whatever is already there, which may be null.
   /// </summary>
   global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
    
}
