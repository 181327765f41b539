/*
 * Carries one required exp_gain count as protobuf field 1, written as a varint. Any unknown fields
 * read with it are kept in an extension object, so they go back out when the message is serialized
 * again.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"FuseResult")]
    [Serializable]
    public class FuseResult : IExtensible
    {
        /// <summary>
        /// One-value enum that ties the number 73 to this message type.
        /// </summary>
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 73)]
            OPCODE = 73,
        }

        private uint _expGain;

        [ProtoMember(1, IsRequired = true, Name = @"exp_gain", DataFormat = DataFormat.TwosComplement)]
        public uint exp_gain
        {
            get { return _expGain; }
            set { _expGain = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
