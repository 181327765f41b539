#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Ocean.Data
{

    /// <summary>
    /// The outer class has no fields and only scopes the nested enum, which is referred to as
    /// MapLayers.Dummy. Every enum below goes on the wire as its numeric value. A member can be
    /// renamed freely, but its value must match what the other side expects.
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"MapLayers")]
    public class MapLayers : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// protobuf-net keeps here any fields read from the wire that this contract does not know,
        /// and writes them back out on reserialization, so they survive a round trip. The same
        /// pattern repeats in every class below.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// This is an explicit interface implementation, so it can only be called through an
        /// IExtensible reference. The field is passed by ref so the library helper can create the
        /// extension store in place when createIfMissing is true; with false it returns the field
        /// as it is, which stays null until unknown data has been read.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        /// <summary>
        /// Each member gives its number twice, once as ProtoEnum's Value and once as the C#
        /// constant. An edit must change both together so that the attribute and the compiled value
        /// agree.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"Dummy")]
        public enum Dummy
        {
            
            /// <summary>
            /// TERRAIN is 0, so a MapLayers.Dummy that was never assigned reads as TERRAIN.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"TERRAIN", Value=0)]
            TERRAIN = 0,
            
            [global::ProtoBuf.ProtoEnum(Name=@"NAVIGATION", Value=1)]
            NAVIGATION = 1,
            
            /// <summary>
            /// The values count up from 0 rather than being powers of two, so they cannot be
            /// combined as flags: NAVIGATION | OCCLUDERS is 1 | 2 = 3, which is
            /// SOLID_NON_OCCLUDERS.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"OCCLUDERS", Value=2)]
            OCCLUDERS = 2,
            
            /// <summary>
            /// SOLID_NON_OCCLUDERS is the highest value, so the four members fill 0 to 3 without
            /// gaps, and casting a member to int gives a valid index into a four-element array.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"SOLID_NON_OCCLUDERS", Value=3)]
            SOLID_NON_OCCLUDERS = 3,
        }
        
    }

    /// <summary>
    /// The wrapper follows the same pattern as MapLayers. It holds no data of its own beyond the
    /// extension store, and callers name the codes as MapType.Type.
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"MapType")]
    public class MapType : global::ProtoBuf.IExtensible
    {
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        /// <summary>
        /// Inside MapType the simple name Type binds to this nested enum and hides System.Type, so
        /// any code added to this class that needs the reflection type must write System.Type in
        /// full. PerksType, ProjectileType, ResourceType, SkillAiming and TalentType nest an enum
        /// of the same name, with the same effect.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"Type")]
        public enum Type
        {
            
            /// <summary>
            /// No member has the value 0, so a default-initialised MapType.Type names none of the
            /// members below.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"HUB", Value=1)]
            HUB = 1,
            
            [global::ProtoBuf.ProtoEnum(Name=@"ARENA", Value=2)]
            ARENA = 2,
            
            [global::ProtoBuf.ProtoEnum(Name=@"SOLO_DEBUG", Value=3)]
            SOLO_DEBUG = 3,
            
            [global::ProtoBuf.ProtoEnum(Name=@"OPEN_WORLD", Value=4)]
            OPEN_WORLD = 4,
            
            [global::ProtoBuf.ProtoEnum(Name=@"TUTORIAL", Value=5)]
            TUTORIAL = 5,
            
            [global::ProtoBuf.ProtoEnum(Name=@"ADMIN", Value=6)]
            ADMIN = 6,
            
            [global::ProtoBuf.ProtoEnum(Name=@"LOBBY", Value=7)]
            LOBBY = 7,
            
            [global::ProtoBuf.ProtoEnum(Name=@"TRADING", Value=8)]
            TRADING = 8,
            
            [global::ProtoBuf.ProtoEnum(Name=@"WAR", Value=9)]
            WAR = 9,
            
            /// <summary>
            /// RANKED_SOLO is the highest value. HUB through RANKED_SOLO fill 1 to 10 without gaps,
            /// and the alias that follows adds no new number.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"RANKED_SOLO", Value=10)]
            RANKED_SOLO = 10,
            
            /// <summary>
            /// FALLBACK shares the value 1 with HUB, so the two cannot be told apart once read.
            /// Both cannot appear as cases in one switch, and ToString on the value may print
            /// either name.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"FALLBACK", Value=1)]
            FALLBACK = 1,
        }
        
    }

    /// <summary>
    /// Wraps the perk attribute codes. Unlike most enums here, its member list mixes real
    /// attributes, a second name for NONE, and META_ range markers.
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"PerksAttribute")]
    public class PerksAttribute : global::ProtoBuf.IExtensible
    {
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        /// <summary>
        /// Enum.IsDefined returns true for 0 to 18 and for 99, and false for any other int. The
        /// META_ names add no values outside that set.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"Attribute")]
        public enum Attribute
        {
            
            /// <summary>
            /// NONE is 99, not 0, so default(PerksAttribute.Attribute) is COOLDOWN rather than
            /// NONE.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"NONE", Value=99)]
            NONE = 99,
            
            /// <summary>
            /// COOLDOWN shares 0 with META_ITEM_SPECIFIC_MIN, so it is the first value of the
            /// item-specific range.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"COOLDOWN", Value=0)]
            COOLDOWN = 0,
            
            [global::ProtoBuf.ProtoEnum(Name=@"MAX_RANGE", Value=1)]
            MAX_RANGE = 1,
            
            [global::ProtoBuf.ProtoEnum(Name=@"PROJECTILE_SPEED", Value=2)]
            PROJECTILE_SPEED = 2,
            
            [global::ProtoBuf.ProtoEnum(Name=@"PROJECTILE_COUNT", Value=3)]
            PROJECTILE_COUNT = 3,
            
            [global::ProtoBuf.ProtoEnum(Name=@"BASE_VALUE", Value=4)]
            BASE_VALUE = 4,
            
            /// <summary>
            /// Value 5 also has the names META_ITEM_SPECIFIC_MAX, META_ITEM_SPECIFIC_COUNT and
            /// META_EFFECT_SPECIFIC_MIN. VALUE therefore starts the effect-specific range and is
            /// the first value past the item-specific one.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"VALUE", Value=5)]
            VALUE = 5,
            
            [global::ProtoBuf.ProtoEnum(Name=@"PROC_RATE", Value=6)]
            PROC_RATE = 6,
            
            [global::ProtoBuf.ProtoEnum(Name=@"DURATION", Value=7)]
            DURATION = 7,
            
            /// <summary>
            /// SPEED shares 8 with META_EFFECT_SPECIFIC_MAX, META_SHIP_SPECIFIC_MIN and
            /// META_SHIP_SPECIFIC_COUNT. Each range's MAX equals the next range's MIN, so 0 to 16
            /// is split with no gap and no overlap.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"SPEED", Value=8)]
            SPEED = 8,
            
            [global::ProtoBuf.ProtoEnum(Name=@"HIT_POINTS", Value=9)]
            HIT_POINTS = 9,
            
            [global::ProtoBuf.ProtoEnum(Name=@"AGILITY", Value=10)]
            AGILITY = 10,
            
            [global::ProtoBuf.ProtoEnum(Name=@"TURRET_ANGULAR_VELOCITY", Value=11)]
            TURRET_ANGULAR_VELOCITY = 11,
            
            [global::ProtoBuf.ProtoEnum(Name=@"DEFENCE", Value=12)]
            DEFENCE = 12,
            
            [global::ProtoBuf.ProtoEnum(Name=@"MAX_SPEED", Value=13)]
            MAX_SPEED = 13,
            
            [global::ProtoBuf.ProtoEnum(Name=@"MAX_AGILITY", Value=14)]
            MAX_AGILITY = 14,
            
            /// <summary>
            /// As the last ship-specific value, 15 passes the ship test 8 &lt;= 15 &lt; 16, while
            /// the next value, 16, fails it.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"STUN_RESISTANCE", Value=15)]
            STUN_RESISTANCE = 15,
            
            [global::ProtoBuf.ProtoEnum(Name=@"BLAST_RADIUS", Value=16)]
            BLAST_RADIUS = 16,
            
            [global::ProtoBuf.ProtoEnum(Name=@"AIMING_SPREAD", Value=17)]
            AIMING_SPREAD = 17,
            
            /// <summary>
            /// CRITICAL_CHANCE at 18 also lies outside all three META_ ranges, like BLAST_RADIUS
            /// and AIMING_SPREAD, so code that branches on those ranges reaches none of them for 16
            /// to 18.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"CRITICAL_CHANCE", Value=18)]
            CRITICAL_CHANCE = 18,
            
            /// <summary>
            /// UNSPECIFIED holds the same value as NONE, so the two compare equal.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"UNSPECIFIED", Value=99)]
            UNSPECIFIED = 99,
            
            /// <summary>
            /// The META_ members mark ranges over the attributes above, with MIN inclusive and MAX
            /// exclusive, so MIN + COUNT = MAX. Item-specific 0 to 5 covers COOLDOWN through
            /// BASE_VALUE, five members. Effect-specific 5 to 8 covers VALUE, PROC_RATE and
            /// DURATION. Ship-specific 8 to 16 covers SPEED through STUN_RESISTANCE. BLAST_RADIUS
            /// (16) and AIMING_SPREAD (17) lie in none of the three. Each META_ value equals a real
            /// attribute, so a switch cannot list both, and ToString may return either name.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"META_ITEM_SPECIFIC_MIN", Value=0)]
            META_ITEM_SPECIFIC_MIN = 0,
            
            [global::ProtoBuf.ProtoEnum(Name=@"META_ITEM_SPECIFIC_MAX", Value=5)]
            META_ITEM_SPECIFIC_MAX = 5,
            
            /// <summary>
            /// Because the item-specific range starts at 0, its COUNT and MAX are the same number,
            /// 5. In the other two ranges they differ: 3 against 8, and 8 against 16.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"META_ITEM_SPECIFIC_COUNT", Value=5)]
            META_ITEM_SPECIFIC_COUNT = 5,
            
            /// <summary>
            /// A value v is effect-specific when 5 &lt;= v &lt; 8. PROC_RATE at 6 passes this test,
            /// while the item-specific test 0 &lt;= 6 &lt; 5 fails.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"META_EFFECT_SPECIFIC_MIN", Value=5)]
            META_EFFECT_SPECIFIC_MIN = 5,
            
            [global::ProtoBuf.ProtoEnum(Name=@"META_EFFECT_SPECIFIC_MAX", Value=8)]
            META_EFFECT_SPECIFIC_MAX = 8,
            
            /// <summary>
            /// META_EFFECT_SPECIFIC_COUNT is 3, the same number as PROJECTILE_COUNT. It is a
            /// length, not an attribute, even though the two share that value.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"META_EFFECT_SPECIFIC_COUNT", Value=3)]
            META_EFFECT_SPECIFIC_COUNT = 3,
            
            [global::ProtoBuf.ProtoEnum(Name=@"META_SHIP_SPECIFIC_MIN", Value=8)]
            META_SHIP_SPECIFIC_MIN = 8,
            
            /// <summary>
            /// 16 is also BLAST_RADIUS, so the exclusive bound is itself an attribute value. A loop
            /// that starts at MIN and runs while v &lt; MAX stops before reaching it.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"META_SHIP_SPECIFIC_MAX", Value=16)]
            META_SHIP_SPECIFIC_MAX = 16,
            
            /// <summary>
            /// The ship-specific COUNT of 8 equals 16 - 8. It is also SPEED,
            /// META_EFFECT_SPECIFIC_MAX and META_SHIP_SPECIFIC_MIN, which gives the value 8 four
            /// names.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"META_SHIP_SPECIFIC_COUNT", Value=8)]
            META_SHIP_SPECIFIC_COUNT = 8,
        }
        
    }

    /// <summary>
    /// Wraps the operation codes. The numbering packs group and kind into one value, as set out on
    /// MULTIPLICATIVE.
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"PerksAttributeOperation")]
    public class PerksAttributeOperation : global::ProtoBuf.IExtensible
    {
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [global::ProtoBuf.ProtoContract(Name=@"Operation")]
        public enum Operation
        {
            
            /// <summary>
            /// UNSPECIFIED aliases NONE at 0, which is also the enum's default.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"NONE", Value=0)]
            NONE = 0,
            
            /// <summary>
            /// The values run in three triples, each listing multiplicative, additive and product
            /// in that order: plain 1 to 3, _BASE 4 to 6, _BASE_BUFFED 7 to 9. So (v - 1) / 3 gives
            /// the group and (v - 1) % 3 the kind. For ADDITIVE_BASE_BUFFED, (8 - 1) / 3 = 2 and (8
            /// - 1) % 3 = 1.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"MULTIPLICATIVE", Value=1)]
            MULTIPLICATIVE = 1,
            
            [global::ProtoBuf.ProtoEnum(Name=@"ADDITIVE", Value=2)]
            ADDITIVE = 2,
            
            [global::ProtoBuf.ProtoEnum(Name=@"PRODUCT", Value=3)]
            PRODUCT = 3,
            
            /// <summary>
            /// Subtracting 3 maps a _BASE member to its plain form: ADDITIVE_BASE 5 - 3 = 2 is
            /// ADDITIVE. For _BASE_BUFFED, subtract 6: PRODUCT_BASE_BUFFED 9 - 6 = 3 is PRODUCT.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"MULTIPLICATIVE_BASE", Value=4)]
            MULTIPLICATIVE_BASE = 4,
            
            [global::ProtoBuf.ProtoEnum(Name=@"ADDITIVE_BASE", Value=5)]
            ADDITIVE_BASE = 5,
            
            [global::ProtoBuf.ProtoEnum(Name=@"PRODUCT_BASE", Value=6)]
            PRODUCT_BASE = 6,
            
            [global::ProtoBuf.ProtoEnum(Name=@"MULTIPLICATIVE_BASE_BUFFED", Value=7)]
            MULTIPLICATIVE_BASE_BUFFED = 7,
            
            [global::ProtoBuf.ProtoEnum(Name=@"ADDITIVE_BASE_BUFFED", Value=8)]
            ADDITIVE_BASE_BUFFED = 8,
            
            [global::ProtoBuf.ProtoEnum(Name=@"PRODUCT_BASE_BUFFED", Value=9)]
            PRODUCT_BASE_BUFFED = 9,
            
            /// <summary>
            /// The triple formula does not hold for the shared value 0. C# integer division
            /// truncates toward zero, so (0 - 1) / 3 is 0 and (0 - 1) % 3 is -1. Check for 0 before
            /// splitting a value into group and kind.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"UNSPECIFIED", Value=0)]
            UNSPECIFIED = 0,
        }
        
    }

    /// <summary>
    /// Wraps the buff codes. STUN_RESISTANCE and SHIELD here do not share numbers with members of
    /// the same name in other enums, as noted on them.
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"PerksBuffType")]
    public class PerksBuffType : global::ProtoBuf.IExtensible
    {
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [global::ProtoBuf.ProtoContract(Name=@"BuffType")]
        public enum BuffType
        {
            
            /// <summary>
            /// NONE is 0, so an unassigned BuffType reads as no buff.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"NONE", Value=0)]
            NONE = 0,
            
            /// <summary>
            /// From 1 to 8 the members come in up and down pairs. Odd values are the _UP half and
            /// the matching _DOWN is one higher, so HEALTH_UP 3 + 1 = 4 is HEALTH_DOWN. STUN,
            /// SHIELD and STUN_RESISTANCE, from 9 on, have no partner.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"SPEED_UP", Value=1)]
            SPEED_UP = 1,
            
            [global::ProtoBuf.ProtoEnum(Name=@"SPEED_DOWN", Value=2)]
            SPEED_DOWN = 2,
            
            [global::ProtoBuf.ProtoEnum(Name=@"HEALTH_UP", Value=3)]
            HEALTH_UP = 3,
            
            [global::ProtoBuf.ProtoEnum(Name=@"HEALTH_DOWN", Value=4)]
            HEALTH_DOWN = 4,
            
            [global::ProtoBuf.ProtoEnum(Name=@"AGILITY_UP", Value=5)]
            AGILITY_UP = 5,
            
            [global::ProtoBuf.ProtoEnum(Name=@"AGILITY_DOWN", Value=6)]
            AGILITY_DOWN = 6,
            
            [global::ProtoBuf.ProtoEnum(Name=@"TURRET_SPEED_UP", Value=7)]
            TURRET_SPEED_UP = 7,
            
            [global::ProtoBuf.ProtoEnum(Name=@"TURRET_SPEED_DOWN", Value=8)]
            TURRET_SPEED_DOWN = 8,
            
            [global::ProtoBuf.ProtoEnum(Name=@"STUN", Value=9)]
            STUN = 9,
            
            /// <summary>
            /// SHIELD is 10 here and 8 in ProjectileType.Type; the names match but the numbers do
            /// not.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"SHIELD", Value=10)]
            SHIELD = 10,
            
            /// <summary>
            /// STUN_RESISTANCE is 11 here but 15 in PerksAttribute.Attribute. The two enums are
            /// numbered independently, so converting between them needs a mapping by name, not a
            /// cast.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"STUN_RESISTANCE", Value=11)]
            STUN_RESISTANCE = 11,
        }
        
    }

    /// <summary>
    /// Wraps the scope codes, 1 to 6, with one name for each value.
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"PerksScope")]
    public class PerksScope : global::ProtoBuf.IExtensible
    {
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [global::ProtoBuf.ProtoContract(Name=@"Scope")]
        public enum Scope
        {
            
            /// <summary>
            /// Numbering starts at 1, so 0 names no scope. The same holds for PerksType,
            /// ProjectileType, QuestTrigger, SkillAiming and TalentType below.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"SELF", Value=1)]
            SELF = 1,
            
            [global::ProtoBuf.ProtoEnum(Name=@"TEAM", Value=2)]
            TEAM = 2,
            
            [global::ProtoBuf.ProtoEnum(Name=@"TEAMMATES", Value=3)]
            TEAMMATES = 3,
            
            [global::ProtoBuf.ProtoEnum(Name=@"ENEMY", Value=4)]
            ENEMY = 4,
            
            [global::ProtoBuf.ProtoEnum(Name=@"THIS_ITEM", Value=5)]
            THIS_ITEM = 5,
            
            /// <summary>
            /// GROUP is 6 here but 2 in QuestCondition.Condition, and ENEMY is 4 here but 7 in
            /// SkillAiming.Type. Values from different enums must be mapped by name.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"GROUP", Value=6)]
            GROUP = 6,
        }
        
    }

    /// <summary>
    /// Wraps the perk kind codes. EFFECT_BUFF and STUN_BUFF are separate values, 4 and 5, not
    /// EFFECT plus a marker, so a test for EFFECT does not match them.
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"PerksType")]
    public class PerksType : global::ProtoBuf.IExtensible
    {
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [global::ProtoBuf.ProtoContract(Name=@"Type")]
        public enum Type
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"STAT", Value=1)]
            STAT = 1,
            
            [global::ProtoBuf.ProtoEnum(Name=@"EFFECT", Value=2)]
            EFFECT = 2,
            
            [global::ProtoBuf.ProtoEnum(Name=@"SKILL", Value=3)]
            SKILL = 3,
            
            [global::ProtoBuf.ProtoEnum(Name=@"EFFECT_BUFF", Value=4)]
            EFFECT_BUFF = 4,
            
            [global::ProtoBuf.ProtoEnum(Name=@"STUN_BUFF", Value=5)]
            STUN_BUFF = 5,
        }
        
    }

    /// <summary>
    /// Wraps the projectile codes, numbered 1 to 9 without gaps and with no aliases.
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"ProjectileType")]
    public class ProjectileType : global::ProtoBuf.IExtensible
    {
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [global::ProtoBuf.ProtoContract(Name=@"Type")]
        public enum Type
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"BALLISTIC", Value=1)]
            BALLISTIC = 1,
            
            [global::ProtoBuf.ProtoEnum(Name=@"WATER_SURFACE", Value=2)]
            WATER_SURFACE = 2,
            
            [global::ProtoBuf.ProtoEnum(Name=@"FLOATING", Value=3)]
            FLOATING = 3,
            
            [global::ProtoBuf.ProtoEnum(Name=@"FLYING", Value=4)]
            FLYING = 4,
            
            [global::ProtoBuf.ProtoEnum(Name=@"MORTAR", Value=5)]
            MORTAR = 5,
            
            [global::ProtoBuf.ProtoEnum(Name=@"TORPEDO", Value=6)]
            TORPEDO = 6,
            
            [global::ProtoBuf.ProtoEnum(Name=@"MISSILE", Value=7)]
            MISSILE = 7,
            
            /// <summary>
            /// A direct cast between enums carries the number, not the name:
            /// (PerksBuffType.BuffType)ProjectileType.Type.SHIELD is 8, which is TURRET_SPEED_DOWN.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"SHIELD", Value=8)]
            SHIELD = 8,
            
            /// <summary>
            /// REPAIR at 9 is the highest value. In PerksBuffType.BuffType the same number is STUN.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"REPAIR", Value=9)]
            REPAIR = 9,
        }
        
    }

    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"QuestCondition")]
    public class QuestCondition : global::ProtoBuf.IExtensible
    {
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [global::ProtoBuf.ProtoContract(Name=@"Condition")]
        public enum Condition
        {
            
            /// <summary>
            /// NONE and UNSPECIFIED both hold 0, the enum's default.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"NONE", Value=0)]
            NONE = 0,
            
            [global::ProtoBuf.ProtoEnum(Name=@"SHIP_GROUP", Value=1)]
            SHIP_GROUP = 1,
            
            [global::ProtoBuf.ProtoEnum(Name=@"GROUP", Value=2)]
            GROUP = 2,
            
            /// <summary>
            /// RESOURCE is 3 here and 4 in TalentType.Type, another name that stands for a
            /// different number in each enum.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"RESOURCE", Value=3)]
            RESOURCE = 3,
            
            [global::ProtoBuf.ProtoEnum(Name=@"UNSPECIFIED", Value=0)]
            UNSPECIFIED = 0,
        }
        
    }

    /// <summary>
    /// Wraps the trigger codes, 1 to 8 with no gaps and no aliases, so each value has exactly one
    /// name and ToString is unambiguous.
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"QuestTrigger")]
    public class QuestTrigger : global::ProtoBuf.IExtensible
    {
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [global::ProtoBuf.ProtoContract(Name=@"Trigger")]
        public enum Trigger
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"WIN", Value=1)]
            WIN = 1,
            
            [global::ProtoBuf.ProtoEnum(Name=@"DESTROY_SHIP", Value=2)]
            DESTROY_SHIP = 2,
            
            [global::ProtoBuf.ProtoEnum(Name=@"DAMAGE", Value=3)]
            DAMAGE = 3,
            
            [global::ProtoBuf.ProtoEnum(Name=@"SKILL_ACTIVATE", Value=4)]
            SKILL_ACTIVATE = 4,
            
            [global::ProtoBuf.ProtoEnum(Name=@"COMPLETE_DAILY_QUEST", Value=5)]
            COMPLETE_DAILY_QUEST = 5,
            
            [global::ProtoBuf.ProtoEnum(Name=@"EARN_CURRENCY", Value=6)]
            EARN_CURRENCY = 6,
            
            [global::ProtoBuf.ProtoEnum(Name=@"BATTLE", Value=7)]
            BATTLE = 7,
            
            [global::ProtoBuf.ProtoEnum(Name=@"HEAL", Value=8)]
            HEAL = 8,
        }
        
    }

    /// <summary>
    /// Wraps the resource codes 0 to 5, with one name for each value.
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"ResourceType")]
    public class ResourceType : global::ProtoBuf.IExtensible
    {
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [global::ProtoBuf.ProtoContract(Name=@"Type")]
        public enum Type
        {
            
            /// <summary>
            /// SC_CREW is 0, so an unassigned ResourceType.Type reads as SC_CREW rather than as no
            /// resource.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"SC_CREW", Value=0)]
            SC_CREW = 0,
            
            [global::ProtoBuf.ProtoEnum(Name=@"SC_ITEM", Value=1)]
            SC_ITEM = 1,
            
            [global::ProtoBuf.ProtoEnum(Name=@"HC", Value=2)]
            HC = 2,
            
            [global::ProtoBuf.ProtoEnum(Name=@"VICTORY_TOKEN", Value=3)]
            VICTORY_TOKEN = 3,
            
            [global::ProtoBuf.ProtoEnum(Name=@"SC_AD", Value=4)]
            SC_AD = 4,
            
            [global::ProtoBuf.ProtoEnum(Name=@"SC_NAME_CHANGE", Value=5)]
            SC_NAME_CHANGE = 5,
        }
        
    }

    /// <summary>
    /// Wraps the aiming codes.
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"SkillAiming")]
    public class SkillAiming : global::ProtoBuf.IExtensible
    {
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [global::ProtoBuf.ProtoContract(Name=@"Type")]
        public enum Type
        {
            
            /// <summary>
            /// The values are not in arc order: LOW_ARC is 1 and HIGH_ARC is 5, so comparing values
            /// says nothing about arc height.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"LOW_ARC", Value=1)]
            LOW_ARC = 1,
            
            [global::ProtoBuf.ProtoEnum(Name=@"INSTANT", Value=2)]
            INSTANT = 2,
            
            [global::ProtoBuf.ProtoEnum(Name=@"CONE", Value=3)]
            CONE = 3,
            
            [global::ProtoBuf.ProtoEnum(Name=@"LINE", Value=4)]
            LINE = 4,
            
            [global::ProtoBuf.ProtoEnum(Name=@"HIGH_ARC", Value=5)]
            HIGH_ARC = 5,
            
            /// <summary>
            /// NONE here is an ordinary member at 6, not the default. default(SkillAiming.Type) is
            /// 0, which no member holds, so a check for NONE does not catch an unassigned value.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"NONE", Value=6)]
            NONE = 6,
            
            [global::ProtoBuf.ProtoEnum(Name=@"ENEMY", Value=7)]
            ENEMY = 7,
            
            /// <summary>
            /// MOVING_TARGET_HORIZONTAL at 8 is the highest value, so the members fill 1 to 8
            /// without gaps.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"MOVING_TARGET_HORIZONTAL", Value=8)]
            MOVING_TARGET_HORIZONTAL = 8,
        }
        
    }

    /// <summary>
    /// Wraps the talent codes, 1 to 4, with one name for each value.
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"TalentType")]
    public class TalentType : global::ProtoBuf.IExtensible
    {
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [global::ProtoBuf.ProtoContract(Name=@"Type")]
        public enum Type
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"PERK", Value=1)]
            PERK = 1,
            
            [global::ProtoBuf.ProtoEnum(Name=@"FUSE", Value=2)]
            FUSE = 2,
            
            [global::ProtoBuf.ProtoEnum(Name=@"UNLOCK", Value=3)]
            UNLOCK = 3,
            
            [global::ProtoBuf.ProtoEnum(Name=@"RESOURCE", Value=4)]
            RESOURCE = 4,
        }
        
    }

    /// <summary>
    /// Uses the same wrapper pattern. Its nested enum is named Dummy, like the one in MapLayers.
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"Team")]
    public class Team : global::ProtoBuf.IExtensible
    {
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        /// <summary>
        /// Team.Dummy and MapLayers.Dummy are distinct types despite the shared name. One cannot be
        /// assigned to the other without a cast, and a cast carries only the number, so TEAM1 would
        /// become NAVIGATION.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"Dummy")]
        public enum Dummy
        {
            
            /// <summary>
            /// NEUTRAL is 0, so an unassigned Team.Dummy reads as neutral.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"NEUTRAL", Value=0)]
            NEUTRAL = 0,
            
            [global::ProtoBuf.ProtoEnum(Name=@"TEAM1", Value=1)]
            TEAM1 = 1,
            
            /// <summary>
            /// With the teams at 1 and 2, 3 - v swaps them: 3 - 1 = 2 and 3 - 2 = 1. Applied to
            /// NEUTRAL it gives 3, which is no member, so neutral must be handled separately.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"TEAM2", Value=2)]
            TEAM2 = 2,
        }
        
    }
}
