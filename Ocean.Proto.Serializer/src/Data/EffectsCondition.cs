/*
 * Declares the EffectsCondition.Condition enum inside a protobuf contract class that keeps only an
 * extension slot. The numbering skips 3 and 4, so a value cast from either has no named member.
 */
using ProtoBuf;
using ProtoBuf.Meta;

namespace Ocean.Data {
    [ProtoContract]
    public class EffectsCondition : IExtensible {
        private IExtension extensionObject;
        [ProtoContract]
        public enum Condition {
            NONE = 0,
            CONDITION_ON = 1,
            CONDITION_OFF = 2,
            ATTACK = 5,
            DODGE = 6,
            SKILL_HIT = 7,
            SKILL_ATTEMPT = 8,
            CRIT_HIT = 9,
            KILLED = 10,
            FALL_ON_GROUND = 11,
            TRAVEL_DISTANCE = 12,
            BATTLE_END = 13
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
