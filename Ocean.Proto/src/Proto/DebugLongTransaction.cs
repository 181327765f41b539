/*
 * Protobuf-net contract for a message that carries one required unsigned seconds count.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"DebugLongTransaction")]
    [Serializable]
    public class DebugLongTransaction : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 10061)]
            OPCODE = 10061,
        }

        private uint _seconds;

        /// <summary>
        /// Required, so it is always sent, and an unset value goes out as 0. Being a uint, it
        /// cannot carry a negative count.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"seconds", DataFormat = DataFormat.TwosComplement)]
        public uint seconds
        {
            get { return _seconds; }
            set { _seconds = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
