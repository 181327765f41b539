/*
 * A protobuf-net message with a required 64-bit code written as a varint and an optional
 * account_key string, plus the Opcode enum value 227.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"UseLinkCode")]
    [Serializable]
    public class UseLinkCode : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 227)]
            OPCODE = 227,
        }

        private ulong _code;
        private string _accountKey;

        /// <summary>
        /// An unsigned varint uses one byte per seven bits, so codes of 2^63 or more take ten
        /// bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"code", DataFormat = DataFormat.TwosComplement)]
        public ulong code
        {
            get { return _code; }
            set { _code = value; }
        }

        /// <summary>
        /// Null is the default, so an unset key is left out of the message.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"account_key", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public string account_key
        {
            get { return _accountKey; }
            set { _accountKey = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
