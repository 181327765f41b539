/*
 * Defines a message with no fields of its own; its one-value Opcode enum ties it to the number
 * 225. An instance therefore serializes to nothing except any unknown fields that its extension
 * object kept from an earlier read.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"GenerateLinkCode")]
    [Serializable]
    public class GenerateLinkCode : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 225)]
            OPCODE = 225,
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
