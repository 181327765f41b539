/*
 * Describes a boat for protobuf-net: three required unsigned ids, an optional position, a required
 * heading, optional health, spawn point and weapon ids, and an optional hitbox, each bound to a
 * fixed tag number. Each optional scalar is kept in a nullable field. Its public getter returns 0
 * when the field is unset, its ...Specified flag reports or toggles presence, and its private
 * ShouldSerialize/Reset pair lets protobuf-net skip or clear the field by name. Tags read from the
 * wire that this class does not know are kept in extensionObject, so a round trip keeps them.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"NewBoat")]
    [Serializable]
    public class NewBoat : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            /// <summary>
            /// Nested enum whose one member carries the constant 21 under the name OPCODE, giving
            /// callers a typed number for this message.
            /// </summary>
            [ProtoEnum(Name = @"OPCODE", Value = 21)]
            OPCODE = 21,
        }

        private uint _objectId;
        private uint _clientId;
        private uint _boatItem;
        private Vector3 _position;
        private float _direction;
        private int? _health;
        private uint? _spawnPointId;
        private uint? _weaponItemId;
        private AABB3 _hitbox;

        /// <summary>
        /// Tags 1 to 3 are required, so they are written even when they hold 0; as unsigned
        /// varints, a value such as 300 takes two bytes after the tag.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"object_id", DataFormat = DataFormat.TwosComplement)]
        public uint object_id
        {
            get { return _objectId; }
            set { _objectId = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"client_id", DataFormat = DataFormat.TwosComplement)]
        public uint client_id
        {
            get { return _clientId; }
            set { _clientId = value; }
        }

        [ProtoMember(3, IsRequired = true, Name = @"boat_item", DataFormat = DataFormat.TwosComplement)]
        public uint boat_item
        {
            get { return _boatItem; }
            set { _boatItem = value; }
        }

        /// <summary>
        /// When this holds null, tag 4 is left out of the output; DefaultValue(null) marks null as
        /// the default for tools that read component metadata.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"position", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Vector3 position
        {
            get { return _position; }
            set { _position = value; }
        }

        /// <summary>
        /// FixedSize writes the float as exactly four bytes; because it is required, a heading of 0
        /// is still written.
        /// </summary>
        [ProtoMember(5, IsRequired = true, Name = @"direction", DataFormat = DataFormat.FixedSize)]
        public float direction
        {
            get { return _direction; }
            set { _direction = value; }
        }

        /// <summary>
        /// Signed varint: a negative health such as -1 is sign-extended and costs ten bytes on the
        /// wire, while a small positive value takes one. When nothing was set this returns 0, which
        /// only healthSpecified can tell apart from a real 0.
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name = @"health", DataFormat = DataFormat.TwosComplement)]
        public int health
        {
            get { return _health ?? default(int); }
            set { _health = value; }
        }

        /// <summary>
        /// Presence flag for tag 6, hidden from designer property grids.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        public bool healthSpecified
        {
            get { return _health != null; }
            // Acts only on a change of state. Turning it on while unset stores the current getter
            // value, 0, so health then reads 0 and is serialized. Turning it off while set drops
            // the value to null. Setting it to its present state does nothing.
            set { if (value == (_health == null)) _health = value ? this.health : (int?) null; }
        }

        /// <summary>
        /// protobuf-net finds ShouldSerializehealth and Resethealth by name even though they are
        /// private; the first makes it skip tag 6 when unset, and the second clears the value.
        /// </summary>
        private bool ShouldSerializehealth() { return healthSpecified; }
        private void Resethealth() { healthSpecified = false; }

        [ProtoMember(7, IsRequired = false, Name = @"spawn_point_id", DataFormat = DataFormat.TwosComplement)]
        public uint spawn_point_id
        {
            // Tags 7 and 8 follow the same nullable pattern as health but are unsigned, so an
            // unset id reads as 0.
            get { return _spawnPointId ?? default(uint); }
            set { _spawnPointId = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool spawn_point_idSpecified
        {
            get { return _spawnPointId != null; }
            set { if (value == (_spawnPointId == null)) _spawnPointId = value ? this.spawn_point_id : (uint?) null; }
        }

        private bool ShouldSerializespawn_point_id() { return spawn_point_idSpecified; }
        private void Resetspawn_point_id() { spawn_point_idSpecified = false; }

        [ProtoMember(8, IsRequired = false, Name = @"weapon_item_id", DataFormat = DataFormat.TwosComplement)]
        public uint weapon_item_id
        {
            get { return _weaponItemId ?? default(uint); }
            set { _weaponItemId = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool weapon_item_idSpecified
        {
            get { return _weaponItemId != null; }
            set { if (value == (_weaponItemId == null)) _weaponItemId = value ? this.weapon_item_id : (uint?) null; }
        }

        private bool ShouldSerializeweapon_item_id() { return weapon_item_idSpecified; }
        private void Resetweapon_item_id() { weapon_item_idSpecified = false; }

        /// <summary>
        /// A null hitbox omits tag 9 entirely.
        /// </summary>
        [ProtoMember(9, IsRequired = false, Name = @"hitbox", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public AABB3 hitbox
        {
            get { return _hitbox; }
            set { _hitbox = value; }
        }

        /// <summary>
        /// Holds fields with unknown tags found while reading, so they are written back out on the
        /// next serialization.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// With createIfMissing false this returns the stored extension or null; with true it first
        /// creates one and stores it in extensionObject.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
