/*
 * Protobuf-net message, opcode 184, carrying a player id and a weapon item id. Both are required,
 * so each is written even when 0.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"ActiveWeaponChanged")]
    [Serializable]
    public class ActiveWeaponChanged : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 184)]
            OPCODE = 184,
        }

        private uint _player;
        private uint _weaponItemId;

        [ProtoMember(1, IsRequired = true, Name = @"player", DataFormat = DataFormat.TwosComplement)]
        public uint player
        {
            get { return _player; }
            set { _player = value; }
        }

        /// <summary>
        /// A uint with TwosComplement is a plain unsigned varint: values below 128 take one byte,
        /// and the full range takes up to five.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"weapon_item_id", DataFormat = DataFormat.TwosComplement)]
        public uint weapon_item_id
        {
            get { return _weaponItemId; }
            set { _weaponItemId = value; }
        }

        private IExtension extensionObject;

        /// <summary>
        /// Returns the store of fields read from the wire that this type has no member for, so they
        /// survive re-serialization; the store is created only when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
