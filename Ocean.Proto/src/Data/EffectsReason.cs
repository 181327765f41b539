/*
 * Declares the Reason enum inside a field-less protobuf-net message that stores only unrecognised
 * wire data in its extension object. The members run without gaps from 1 to 21 and none is 0, so
 * default(Reason) is 0 and matches none of them.
 */
using System;
using ProtoBuf;
namespace Ocean.Data
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EffectsReason")]
  public class EffectsReason : global::ProtoBuf.IExtensible
  {
    
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoContract(Name=@"Reason")]
    public enum Reason
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"ACTIVATE", Value=1)]
      ACTIVATE = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"LIFETIME", Value=2)]
      LIFETIME = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"PERIODICALLY", Value=3)]
      PERIODICALLY = 3,
            
      /// <summary>
      /// COLLISION through COLLISION_NOT_SELF take the unbroken run 4 to 15, so a range check of
      /// value &gt;= 4 &amp;&amp; value &lt;= 15 covers exactly those twelve. COLLISION_CORPSE, at
      /// 21, falls outside that run.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"COLLISION", Value=4)]
      COLLISION = 4,
            
      [global::ProtoBuf.ProtoEnum(Name=@"COLLISION_WATER", Value=5)]
      COLLISION_WATER = 5,
            
      [global::ProtoBuf.ProtoEnum(Name=@"COLLISION_TERRAIN", Value=6)]
      COLLISION_TERRAIN = 6,
            
      [global::ProtoBuf.ProtoEnum(Name=@"COLLISION_SELF", Value=7)]
      COLLISION_SELF = 7,
            
      [global::ProtoBuf.ProtoEnum(Name=@"COLLISION_TEAM", Value=8)]
      COLLISION_TEAM = 8,
            
      [global::ProtoBuf.ProtoEnum(Name=@"COLLISION_ENEMY", Value=9)]
      COLLISION_ENEMY = 9,
            
      [global::ProtoBuf.ProtoEnum(Name=@"COLLISION_TORPEDO", Value=10)]
      COLLISION_TORPEDO = 10,
            
      [global::ProtoBuf.ProtoEnum(Name=@"COLLISION_MINE", Value=11)]
      COLLISION_MINE = 11,
            
      [global::ProtoBuf.ProtoEnum(Name=@"COLLISION_SHIELD", Value=12)]
      COLLISION_SHIELD = 12,
            
      [global::ProtoBuf.ProtoEnum(Name=@"COLLISION_TEAMMATES", Value=13)]
      COLLISION_TEAMMATES = 13,
            
      [global::ProtoBuf.ProtoEnum(Name=@"COLLISION_OTHERS", Value=14)]
      COLLISION_OTHERS = 14,
            
      [global::ProtoBuf.ProtoEnum(Name=@"COLLISION_NOT_SELF", Value=15)]
      COLLISION_NOT_SELF = 15,
            
      /// <summary>
      /// PERIODICALLY_PROJECTILE, 16, separates the collision members from the AREA_OF_EFFECT
      /// members, which take 17 to 20.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"PERIODICALLY_PROJECTILE", Value=16)]
      PERIODICALLY_PROJECTILE = 16,
            
      [global::ProtoBuf.ProtoEnum(Name=@"AREA_OF_EFFECT_TEAM", Value=17)]
      AREA_OF_EFFECT_TEAM = 17,
            
      [global::ProtoBuf.ProtoEnum(Name=@"AREA_OF_EFFECT_TEAMMATES", Value=18)]
      AREA_OF_EFFECT_TEAMMATES = 18,
            
      [global::ProtoBuf.ProtoEnum(Name=@"AREA_OF_EFFECT_ENEMY", Value=19)]
      AREA_OF_EFFECT_ENEMY = 19,
            
      [global::ProtoBuf.ProtoEnum(Name=@"AREA_OF_EFFECT_OTHERS", Value=20)]
      AREA_OF_EFFECT_OTHERS = 20,
            
      /// <summary>
      /// COLLISION_CORPSE is the highest value, 21, so the enum has 21 named values and none is
      /// repeated.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"COLLISION_CORPSE", Value=21)]
      COLLISION_CORPSE = 21
    }
   /// <summary>
   /// Returns the lazily created extension through Extensible.GetExtensionObject. With
   /// createIfMissing false and nothing stored, it returns null.
   /// </summary>
   global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
    
}
