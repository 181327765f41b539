/*
 * A protobuf-net message with two required unsigned integers, frame and duration, each written as
 * a varint even when 0, plus the Opcode enum whose one value is 138.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"Stun")]
    [Serializable]
    public class Stun : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 138)]
            OPCODE = 138,
        }

        private uint _frame;
        private uint _duration;

        /// <summary>
        /// A varint grows with its value: a frame below 128 takes one byte, and up to 16383 it
        /// takes two.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"frame", DataFormat = DataFormat.TwosComplement)]
        public uint frame
        {
            get { return _frame; }
            set { _frame = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"duration", DataFormat = DataFormat.TwosComplement)]
        public uint duration
        {
            get { return _duration; }
            set { _duration = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
