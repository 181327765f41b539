/*
 * Describes one skill for a player as a protobuf-net message with opcode 71. The player, skill,
 * item type and index ids and the float value are required and always written; effects is a
 * read-only list filled in place. max_range, projectile_speed, cooldown and projectile_count are
 * optional: each keeps a nullable backing field, returns 0 when unset, and is written only while
 * its Specified property is true.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"SkillData")]
    [Serializable]
    public class SkillData : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 71)]
            OPCODE = 71,
        }

        private uint _playerId;
        private uint _skillId;
        private uint _itemTypeId;
        private uint _index;
        /// <summary>
        /// The effects list exists from construction and has no setter; decoding appends
        /// SkillEffect entries to it in wire order, and an empty list adds nothing to the output.
        /// </summary>
        private readonly List<SkillEffect> _effects = new List<SkillEffect>();
        private float _value;
        private float? _maxRange;
        private float? _projectileSpeed;
        private float? _cooldown;
        private uint? _projectileCount;

        [ProtoMember(1, IsRequired = true, Name = @"player_id", DataFormat = DataFormat.TwosComplement)]
        public uint player_id
        {
            get { return _playerId; }
            set { _playerId = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"skill_id", DataFormat = DataFormat.TwosComplement)]
        public uint skill_id
        {
            get { return _skillId; }
            set { _skillId = value; }
        }

        [ProtoMember(3, IsRequired = true, Name = @"item_type_id", DataFormat = DataFormat.TwosComplement)]
        public uint item_type_id
        {
            get { return _itemTypeId; }
            set { _itemTypeId = value; }
        }

        [ProtoMember(4, IsRequired = true, Name = @"index", DataFormat = DataFormat.TwosComplement)]
        public uint index
        {
            get { return _index; }
            set { _index = value; }
        }

        [ProtoMember(5, Name = @"effects", DataFormat = DataFormat.Default)]
        public List<SkillEffect> effects
        {
            get { return _effects; }
        }

        /// <summary>
        /// Unlike the optional floats below, value is required, so 0 is still written as four fixed
        /// bytes.
        /// </summary>
        [ProtoMember(6, IsRequired = true, Name = @"value", DataFormat = DataFormat.FixedSize)]
        public float value
        {
            get { return _value; }
            // Inside this set accessor, value is the implicit parameter, not the property, so this
            // line stores the incoming float rather than reading the property back.
            set { _value = value; }
        }

        [ProtoMember(7, IsRequired = false, Name = @"max_range", DataFormat = DataFormat.FixedSize)]
        public float max_range
        {
            get { return _maxRange ?? default(float); }
            set { _maxRange = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool max_rangeSpecified
        {
            get { return _maxRange != null; }
            // Acts only on a change of state: setting true on an unset range stores the getter's
            // 0f, so a range of 0 is then sent; setting false makes the field absent again.
            set { if (value == (_maxRange == null)) _maxRange = value ? this.max_range : (float?) null; }
        }

        /// <summary>
        /// ShouldSerialize and Reset follow the naming convention that serializers such as
        /// protobuf-net look up by member name; here they just read or clear max_rangeSpecified.
        /// </summary>
        private bool ShouldSerializemax_range() { return max_rangeSpecified; }
        private void Resetmax_range() { max_rangeSpecified = false; }

        [ProtoMember(8, IsRequired = false, Name = @"projectile_speed", DataFormat = DataFormat.FixedSize)]
        public float projectile_speed
        {
            get { return _projectileSpeed ?? default(float); }
            set { _projectileSpeed = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool projectile_speedSpecified
        {
            get { return _projectileSpeed != null; }
            // Same rule as max_rangeSpecified: only a mismatch between the requested flag and the
            // current null state changes anything.
            set { if (value == (_projectileSpeed == null)) _projectileSpeed = value ? this.projectile_speed : (float?) null; }
        }

        private bool ShouldSerializeprojectile_speed() { return projectile_speedSpecified; }
        private void Resetprojectile_speed() { projectile_speedSpecified = false; }

        [ProtoMember(9, IsRequired = false, Name = @"cooldown", DataFormat = DataFormat.FixedSize)]
        public float cooldown
        {
            get { return _cooldown ?? default(float); }
            set { _cooldown = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool cooldownSpecified
        {
            get { return _cooldown != null; }
            set { if (value == (_cooldown == null)) _cooldown = value ? this.cooldown : (float?) null; }
        }

        private bool ShouldSerializecooldown() { return cooldownSpecified; }
        private void Resetcooldown() { cooldownSpecified = false; }

        /// <summary>
        /// projectile_count is the only optional integer here; it is a varint, so a count of 3
        /// takes one byte plus its tag.
        /// </summary>
        [ProtoMember(10, IsRequired = false, Name = @"projectile_count", DataFormat = DataFormat.TwosComplement)]
        public uint projectile_count
        {
            get { return _projectileCount ?? default(uint); }
            set { _projectileCount = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool projectile_countSpecified
        {
            get { return _projectileCount != null; }
            set { if (value == (_projectileCount == null)) _projectileCount = value ? this.projectile_count : (uint?) null; }
        }

        private bool ShouldSerializeprojectile_count() { return projectile_countSpecified; }
        private void Resetprojectile_count() { projectile_countSpecified = false; }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
