/*
 * Protobuf-net message, opcode 173, giving a buff id and its new end time, both required.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"BuffDurationChanged")]
    [Serializable]
    public class BuffDurationChanged : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 173)]
            OPCODE = 173,
        }

        private uint _id;
        private uint _endTime;

        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// end_time is an unsigned 32-bit value. The message fixes no unit or epoch, so sender and
        /// reader must agree on them. It is written even when 0.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"end_time", DataFormat = DataFormat.TwosComplement)]
        public uint end_time
        {
            get { return _endTime; }
            set { _endTime = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
