/*
 * Carries one required unsigned item id in a protobuf message, tagged by a nested opcode constant.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"EvolutionResult")]
    [Serializable]
    public class EvolutionResult : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 77)]
            OPCODE = 77,
        }

        private uint _itemId;

        /// <summary>
        /// Because the field is required, item id 0 is still written, as a plain unsigned varint.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"item_id", DataFormat = DataFormat.TwosComplement)]
        public uint item_id
        {
            get { return _itemId; }
            set { _itemId = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
