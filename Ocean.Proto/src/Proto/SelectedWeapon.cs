/*
 * Carries a weapon index and an optional player id as a protobuf-net message tagged by opcode 176.
 * The index is written every time; player_id is written only while its nullable backing field
 * holds a value, which the Specified property and the ShouldSerialize and Reset methods read or
 * clear.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"SelectedWeapon")]
    [Serializable]
    public class SelectedWeapon : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 176)]
            OPCODE = 176,
        }

        private uint _index;
        private uint? _playerId;

        [ProtoMember(1, IsRequired = true, Name = @"index", DataFormat = DataFormat.TwosComplement)]
        public uint index
        {
            get { return _index; }
            set { _index = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"player_id", DataFormat = DataFormat.TwosComplement)]
        public uint player_id
        {
            get { return _playerId ?? default(uint); }
            set { _playerId = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool player_idSpecified
        {
            get { return _playerId != null; }
            // Changes state only on a mismatch: setting true on an unset field stores the getter's
            // 0, so 0 is then sent; setting false clears it to null.
            set { if (value == (_playerId == null)) _playerId = value ? this.player_id : (uint?) null; }
        }

        private bool ShouldSerializeplayer_id() { return player_idSpecified; }
        private void Resetplayer_id() { player_idSpecified = false; }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
