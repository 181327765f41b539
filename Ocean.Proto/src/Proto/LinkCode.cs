/*
 * Describes a protobuf-net message pairing an unsigned 64-bit code with an unsigned 32-bit
 * expiration, both required. It also has a nested enum holding 226 and an extension store for
 * unmapped fields.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"LinkCode")]
    [Serializable]
    public class LinkCode : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 226)]
            OPCODE = 226,
        }

        private ulong _code;
        private uint _expiration;

        /// <summary>
        /// With varint encoding the code takes more bytes as it grows, up to ten for the largest
        /// ulong values, and being required it is sent even when 0.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"code", DataFormat = DataFormat.TwosComplement)]
        public ulong code
        {
            get { return _code; }
            set { _code = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"expiration", DataFormat = DataFormat.TwosComplement)]
        public uint expiration
        {
            get { return _expiration; }
            set { _expiration = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
