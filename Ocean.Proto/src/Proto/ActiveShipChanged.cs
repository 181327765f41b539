/*
 * Protobuf-net message, opcode 183, reporting a player's ship item and, optionally, a weapon item.
 * The optional weapon id is backed by a nullable field. The Specified property and the
 * ShouldSerialize and Reset methods all read or change whether that field is null. protobuf-net
 * uses that to decide whether tag 3 is written.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"ActiveShipChanged")]
    [Serializable]
    public class ActiveShipChanged : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 183)]
            OPCODE = 183,
        }

        private uint _player;
        private uint _shipItemId;
        /// <summary>
        /// Null means tag 3 is absent; the public getter hides this by returning 0.
        /// </summary>
        private uint? _weaponItemId;

        [ProtoMember(1, IsRequired = true, Name = @"player", DataFormat = DataFormat.TwosComplement)]
        public uint player
        {
            get { return _player; }
            set { _player = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"ship_item_id", DataFormat = DataFormat.TwosComplement)]
        public uint ship_item_id
        {
            get { return _shipItemId; }
            set { _shipItemId = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"weapon_item_id", DataFormat = DataFormat.TwosComplement)]
        public uint weapon_item_id
        {
            get { return _weaponItemId ?? default(uint); }
            set { _weaponItemId = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool weapon_item_idSpecified
        {
            get { return _weaponItemId != null; }
            // Acts only when the flag flips. Setting false to true on a null field stores 0, the
            // getter's default. Setting true to false on a set field clears it to null. Setting
            // the current state again does nothing. For example, with 7 stored, setting false
            // makes weapon_item_id read 0 and drops it from output.
            set { if (value == (_weaponItemId == null)) _weaponItemId = value ? this.weapon_item_id : (uint?) null; }
        }

        /// <summary>
        /// protobuf-net finds this method by its name and calls it before writing tag 3; it calls
        /// Reset to clear the value.
        /// </summary>
        private bool ShouldSerializeweapon_item_id() { return weapon_item_idSpecified; }
        private void Resetweapon_item_id() { weapon_item_idSpecified = false; }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
