/*
 * Protobuf-net contract for a message with a required unsigned ship_id and an optional signed
 * damage amount. Damage uses a nullable backing field so that its absence can be detected.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"DebugKill")]
    [Serializable]
    public class DebugKill : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 10011)]
            OPCODE = 10011,
        }

        private uint _shipId;
        /// <summary>
        /// Nullable so that an omitted damage stays distinct from an explicit 0.
        /// </summary>
        private int? _damage;

        [ProtoMember(1, IsRequired = true, Name = @"ship_id", DataFormat = DataFormat.TwosComplement)]
        public uint ship_id
        {
            get { return _shipId; }
            set { _shipId = value; }
        }

        /// <summary>
        /// TwosComplement on an int is a plain varint, so a negative damage takes ten bytes on the
        /// wire.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"damage", DataFormat = DataFormat.TwosComplement)]
        public int damage
        {
            get { return _damage ?? default(int); }
            set { _damage = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool damageSpecified
        {
            get { return _damage != null; }
            // Setting false clears damage to null. Setting true while it is unset stores 0, which
            // then serializes.
            set { if (value == (_damage == null)) _damage = value ? this.damage : (int?) null; }
        }

        private bool ShouldSerializedamage() { return damageSpecified; }
        private void Resetdamage() { damageSpecified = false; }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
