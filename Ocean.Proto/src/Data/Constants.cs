/*
 * Uses a nested enum as a table of named integer constants rather than a set of choices: several
 * members share values, some are negative, and the class itself has no fields. As ProtoEnum
 * members, these values are also the numbers written on the wire when a field of this enum type is
 * serialized.
 */
using System;
using ProtoBuf;
namespace Ocean.Data
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Constants")]
  public class Constants : global::ProtoBuf.IExtensible
  {
    
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoContract(Name=@"Dummy")]
    public enum Dummy
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"ITEM_BASE", Value=0)]
      ITEM_BASE = 0,
            
      /// <summary>
      /// The base members from SHIP_BASE to ITEM_BOX_BASE step by 100000, so each leaves a span of
      /// 100000 values before the next. ITEM_BASE, CREW_MEMBER_BASE and TALENT_BASE all sit at 0.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"SHIP_BASE", Value=100000)]
      SHIP_BASE = 100000,
            
      [global::ProtoBuf.ProtoEnum(Name=@"CREW_PERK_BASE", Value=200000)]
      CREW_PERK_BASE = 200000,
            
      [global::ProtoBuf.ProtoEnum(Name=@"EFFECT_PERK_BASE", Value=300000)]
      EFFECT_PERK_BASE = 300000,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ITEM_PERK_BASE", Value=400000)]
      ITEM_PERK_BASE = 400000,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ITEM_BOX_BASE", Value=500000)]
      ITEM_BOX_BASE = 500000,
            
      [global::ProtoBuf.ProtoEnum(Name=@"CREW_MEMBER_BASE", Value=0)]
      CREW_MEMBER_BASE = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"TALENT_BASE", Value=0)]
      TALENT_BASE = 0,
            
      /// <summary>
      /// The three context members are negative, -1 to -3. Protobuf encodes a negative enum value
      /// as a ten-byte varint, so these take more space on the wire than small positive values.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"INVENTORY_CONTEXT", Value=-1)]
      INVENTORY_CONTEXT = -1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"OVERFLOW_CONTEXT", Value=-2)]
      OVERFLOW_CONTEXT = -2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"INVALID_CONTEXT", Value=-3)]
      INVALID_CONTEXT = -3,
            
      /// <summary>
      /// SHIP_CONTEXT_LOW 0 and SHIP_CONTEXT_HIGH 65535 bound the full range of an unsigned 16-bit
      /// value.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"SHIP_CONTEXT_LOW", Value=0)]
      SHIP_CONTEXT_LOW = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SHIP_CONTEXT_HIGH", Value=65535)]
      SHIP_CONTEXT_HIGH = 65535,
            
      /// <summary>
      /// SHIP_INDEX shares -2 with OVERFLOW_CONTEXT, so converting -2 back to this enum cannot tell
      /// the two names apart.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"SHIP_INDEX", Value=-2)]
      SHIP_INDEX = -2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ITEM_LEVELS", Value=10)]
      ITEM_LEVELS = 10,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GRAVITY", Value=642908)]
      GRAVITY = 642908,
            
      [global::ProtoBuf.ProtoEnum(Name=@"MAX_USER_ID", Value=1000000000)]
      MAX_USER_ID = 1000000000,
            
      [global::ProtoBuf.ProtoEnum(Name=@"MAX_EVOLUTION_MATERIALS", Value=5)]
      MAX_EVOLUTION_MATERIALS = 5,
            
      [global::ProtoBuf.ProtoEnum(Name=@"MAX_CREW_LEVELS_SOFT", Value=30)]
      MAX_CREW_LEVELS_SOFT = 30,
            
      [global::ProtoBuf.ProtoEnum(Name=@"BUNDLE_MAX_ITEMS_SOFT", Value=8)]
      BUNDLE_MAX_ITEMS_SOFT = 8,
            
      [global::ProtoBuf.ProtoEnum(Name=@"MAX_PLAYERS_IN_TEAM_SOFT", Value=5)]
      MAX_PLAYERS_IN_TEAM_SOFT = 5,
            
      [global::ProtoBuf.ProtoEnum(Name=@"MAX_TEAMS_SOFT", Value=2)]
      MAX_TEAMS_SOFT = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"MAX_FUSION_MATERIALS", Value=14)]
      MAX_FUSION_MATERIALS = 14,
            
      [global::ProtoBuf.ProtoEnum(Name=@"MAX_FLEET_SIZE", Value=7)]
      MAX_FLEET_SIZE = 7,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SHOP_ROW_SIZE", Value=12)]
      SHOP_ROW_SIZE = 12,
            
      /// <summary>
      /// QUEST_SINGLE_OBJECTIVE_STEP_BASE shares 100000 with SHIP_BASE, another pair that compare
      /// equal.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"QUEST_SINGLE_OBJECTIVE_STEP_BASE", Value=100000)]
      QUEST_SINGLE_OBJECTIVE_STEP_BASE = 100000
    }
   global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
    
}
