/*
 * Describes a protobuf-net message holding one unsigned 64-bit group value, plus a nested enum
 * holding 196 and an extension store for unmapped fields.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"LeftGroup")]
    [Serializable]
    public class LeftGroup : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 196)]
            OPCODE = 196,
        }

        private ulong _group;

        /// <summary>
        /// FixedSize writes the ulong as a fixed eight bytes instead of a varint of one to ten
        /// bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"Group", DataFormat = DataFormat.FixedSize)]
        public ulong Group
        {
            get { return _group; }
            set { _group = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
