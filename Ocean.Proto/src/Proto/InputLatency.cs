/*
 * Reports input latency for one object starting from a given frame, as three required varint
 * fields: object_id, latency and from_frame.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"InputLatency")]
    [Serializable]
    public class InputLatency : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 78)]
            OPCODE = 78,
        }

        private uint _objectId;
        /// <summary>
        /// Varint size grows with the value: a latency of 100 takes one byte, and 300 takes two.
        /// </summary>
        private uint _latency;
        private uint _fromFrame;

        /// <summary>
        /// Each field uses TwosComplement, which for a uint is a plain varint.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"object_id", DataFormat = DataFormat.TwosComplement)]
        public uint object_id
        {
            get { return _objectId; }
            set { _objectId = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"latency", DataFormat = DataFormat.TwosComplement)]
        public uint latency
        {
            get { return _latency; }
            set { _latency = value; }
        }

        /// <summary>
        /// Required like the others, so a from_frame of 0 is still written.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = @"from_frame", DataFormat = DataFormat.TwosComplement)]
        public uint from_frame
        {
            get { return _fromFrame; }
            set { _fromFrame = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
