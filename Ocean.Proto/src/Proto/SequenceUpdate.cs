/*
 * Declares a field-less protobuf-net message with opcode 55, so its body holds nothing but unknown
 * fields kept in the extension object; an instance with none serializes to zero bytes.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"SequenceUpdate")]
    [Serializable]
    public class SequenceUpdate : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 55)]
            OPCODE = 55,
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
