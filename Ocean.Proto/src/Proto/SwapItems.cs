/*
 * A protobuf-net message naming two transient ids, a and b, both required varint fields, with the
 * Opcode enum value 153 and the store for unknown fields.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"SwapItems")]
    [Serializable]
    public class SwapItems : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 153)]
            OPCODE = 153,
        }

        private uint _transientIdA;
        private uint _transientIdB;

        /// <summary>
        /// IsRequired makes protobuf-net write this field even when it is 0.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"transient_id_a", DataFormat = DataFormat.TwosComplement)]
        public uint transient_id_a
        {
            get { return _transientIdA; }
            set { _transientIdA = value; }
        }

        /// <summary>
        /// Field 2, so the order of the pair on the wire comes from these numbers and not from the
        /// order of the properties.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"transient_id_b", DataFormat = DataFormat.TwosComplement)]
        public uint transient_id_b
        {
            get { return _transientIdB; }
            set { _transientIdB = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
