/*
 * A protobuf-net message carrying two required unsigned ids, target then source, each written as a
 * varint; its nested Opcode enum holds the single value 79.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"SlotPerk")]
    [Serializable]
    public class SlotPerk : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 79)]
            OPCODE = 79,
        }

        private uint _targetId;
        private uint _sourceId;

        /// <summary>
        /// IsRequired makes protobuf-net write this field even when it is 0.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"target_id", DataFormat = DataFormat.TwosComplement)]
        public uint target_id
        {
            get { return _targetId; }
            set { _targetId = value; }
        }

        /// <summary>
        /// Field 2, so the order of the two ids on the wire comes from these numbers.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"source_id", DataFormat = DataFormat.TwosComplement)]
        public uint source_id
        {
            get { return _sourceId; }
            set { _sourceId = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
