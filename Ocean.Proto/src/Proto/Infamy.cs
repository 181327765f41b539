/*
 * Carries one required value in field 1 as a varint uint, plus the extension object for unknown
 * fields.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"Infamy")]
    [Serializable]
    public class Infamy : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 97)]
            OPCODE = 97,
        }

        private uint _value;

        /// <summary>
        /// Because it is a uint, value cannot be negative. It is required, so 0 is still written.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"value", DataFormat = DataFormat.TwosComplement)]
        public uint value
        {
            get { return _value; }
            set { _value = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
