/*
 * Describes a protobuf-net chat message with an optional sender id, a required scope from a nested
 * two-value enum, and an optional text. A nullable backing field lets a sender of 0 be told apart
 * from no sender at all. Another nested enum holds 33, and an extension store keeps unmapped
 * fields.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"LocalChat")]
    [Serializable]
    public class LocalChat : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 33)]
            OPCODE = 33,
        }

        [ProtoContract(Name = @"Scope")]
        public enum Scope
        {
            [ProtoEnum(Name = @"SCOPETYPE_PUBLIC_MATCH", Value = 0)]
            SCOPETYPE_PUBLIC_MATCH = 0,
            [ProtoEnum(Name = @"SCOPETYPE_PUBLIC_PARTY", Value = 1)]
            SCOPETYPE_PUBLIC_PARTY = 1,
        }

        private uint? _sender;
        private LocalChat.Scope _scope;
        private string _message;

        /// <summary>
        /// The getter returns 0 when the sender is unset; any assignment, including 0, marks the
        /// sender as present.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"sender", DataFormat = DataFormat.TwosComplement)]
        public uint sender
        {
            get { return _sender ?? default(uint); }
            set { _sender = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool senderSpecified
        {
            get { return _sender != null; }
            // Acts only when the flag differs from the current state: true on an unset sender
            // stores 0, and false clears it.
            set { if (value == (_sender == null)) _sender = value ? this.sender : (uint?) null; }
        }

        /// <summary>
        /// protobuf-net finds these by name: ShouldSerialize decides whether the sender is written,
        /// and Reset clears it.
        /// </summary>
        private bool ShouldSerializesender() { return senderSpecified; }
        private void Resetsender() { senderSpecified = false; }

        [ProtoMember(2, IsRequired = true, Name = @"scope", DataFormat = DataFormat.TwosComplement)]
        public LocalChat.Scope scope
        {
            get { return _scope; }
            set { _scope = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"message", DataFormat = DataFormat.Default)]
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
