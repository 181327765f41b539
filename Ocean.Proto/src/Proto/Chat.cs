/*
 * Defines a protobuf-net message that pairs a required 64-bit Group with an optional text message,
 * plus storage for undeclared fields.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"Chat")]
    [Serializable]
    public class Chat : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 4)]
            OPCODE = 4,
        }

        private ulong _group;
        private string _message;

        /// <summary>
        /// FixedSize makes Group a fixed64, which is always eight bytes whatever its value.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"Group", DataFormat = DataFormat.FixedSize)]
        public ulong Group
        {
            get { return _group; }
            set { _group = value; }
        }

        /// <summary>
        /// An optional string under tag 2; it is null by default and omitted while null, so a
        /// reader then gets null rather than an empty string.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"message", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public string message
        {
            get { return _message; }
            set { _message = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
