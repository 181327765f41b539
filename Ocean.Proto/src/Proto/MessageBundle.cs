/*
 * Describes a protobuf-net message that wraps a list of BundledMessage entries, with a nested enum
 * holding 139 and an extension store for unmapped fields.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"MessageBundle")]
    [Serializable]
    public class MessageBundle : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 139)]
            OPCODE = 139,
        }

        /// <summary>
        /// The list is created once and never replaced: with no setter, protobuf-net adds read
        /// items to this list, and an empty list writes nothing.
        /// </summary>
        private readonly List<BundledMessage> _messages = new List<BundledMessage>();

        [ProtoMember(1, Name = @"messages", DataFormat = DataFormat.Default)]
        public List<BundledMessage> messages
        {
            get { return _messages; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
