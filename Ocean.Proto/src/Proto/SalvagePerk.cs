using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"SalvagePerk")]
    [Serializable]
    public class SalvagePerk : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 60)]
            OPCODE = 60,
        }

        private uint _itemId;
        private uint _perkIndex;

        /// <summary>
        /// Both fields are required unsigned varints, so an index of 0 is still written, as one tag
        /// byte and one value byte.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"item_id", DataFormat = DataFormat.TwosComplement)]
        public uint item_id
        {
            get { return _itemId; }
            set { _itemId = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"perk_index", DataFormat = DataFormat.TwosComplement)]
        public uint perk_index
        {
            get { return _perkIndex; }
            set { _perkIndex = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
