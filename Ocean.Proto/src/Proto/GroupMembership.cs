/*
 * Wraps an optional GroupInfo as field 1. When info is left null the message carries no group at
 * all, and it serializes to no bytes of its own.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"GroupMembership")]
    [Serializable]
    public class GroupMembership : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 195)]
            OPCODE = 195,
        }

        private GroupInfo _info;

        /// <summary>
        /// DefaultValue(null) marks null as the absent state. A non-null GroupInfo is written as a
        /// nested, length-prefixed message.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"info", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GroupInfo info
        {
            get { return _info; }
            set { _info = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
