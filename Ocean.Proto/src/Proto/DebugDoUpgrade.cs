/*
 * Protobuf-net contract for a message with two required unsigned fields, id and time, both written
 * on every serialization. The nested Opcode enum identifies the message.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"DebugDoUpgrade")]
    [Serializable]
    public class DebugDoUpgrade : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 10021)]
            OPCODE = 10021,
        }

        private uint _id;
        private uint _time;

        /// <summary>
        /// TwosComplement on a uint gives plain varint encoding. Field numbers 1 and 2 must stay
        /// fixed for peers to decode the message.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Defaults to 0 when never set, and that 0 is still sent because the field is required.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"time", DataFormat = DataFormat.TwosComplement)]
        public uint time
        {
            get { return _time; }
            set { _time = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
