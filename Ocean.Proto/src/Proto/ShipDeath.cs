/*
 * Reports a ship's death as a protobuf-net message with opcode 50: the ship id, optionally the
 * source player and weapon type, an optional position and a required orientation. Each of the two
 * optional uint fields keeps a nullable backing value with a Specified property and
 * ShouldSerialize and Reset methods, so an id of 0 can be sent and still be told from absence.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"ShipDeath")]
    [Serializable]
    public class ShipDeath : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 50)]
            OPCODE = 50,
        }

        private uint _shipId;
        private uint? _sourcePlayer;
        private uint? _weaponTypeId;
        private Vector3 _position;
        private float _orientation;

        [ProtoMember(1, IsRequired = true, Name = @"ship_id", DataFormat = DataFormat.TwosComplement)]
        public uint ship_id
        {
            get { return _shipId; }
            set { _shipId = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"source_player", DataFormat = DataFormat.TwosComplement)]
        public uint source_player
        {
            get { return _sourcePlayer ?? default(uint); }
            set { _sourcePlayer = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool source_playerSpecified
        {
            get { return _sourcePlayer != null; }
            // Changes state only when the requested flag differs: true on an unset field keeps 0
            // as the value to send, false clears a stored id.
            set { if (value == (_sourcePlayer == null)) _sourcePlayer = value ? this.source_player : (uint?) null; }
        }

        private bool ShouldSerializesource_player() { return source_playerSpecified; }
        private void Resetsource_player() { source_playerSpecified = false; }

        [ProtoMember(3, IsRequired = false, Name = @"weapon_type_id", DataFormat = DataFormat.TwosComplement)]
        public uint weapon_type_id
        {
            get { return _weaponTypeId ?? default(uint); }
            set { _weaponTypeId = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool weapon_type_idSpecified
        {
            get { return _weaponTypeId != null; }
            set { if (value == (_weaponTypeId == null)) _weaponTypeId = value ? this.weapon_type_id : (uint?) null; }
        }

        private bool ShouldSerializeweapon_type_id() { return weapon_type_idSpecified; }
        private void Resetweapon_type_id() { weapon_type_idSpecified = false; }

        /// <summary>
        /// Unlike the two optional uint fields, position has no nullable backing or Specified flag;
        /// DefaultValue(null) marks null as its absent value.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"position", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Vector3 position
        {
            get { return _position; }
            set { _position = value; }
        }

        /// <summary>
        /// Required 32-bit float written in four fixed bytes, so an orientation of 0 is still sent.
        /// </summary>
        [ProtoMember(5, IsRequired = true, Name = @"orientation", DataFormat = DataFormat.FixedSize)]
        public float orientation
        {
            get { return _orientation; }
            set { _orientation = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
