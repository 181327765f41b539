/*
 * Defines a protobuf-net message with no data members, only the Opcode enum and storage for
 * unknown fields, so it serializes to no bytes unless such fields were read.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"ClearSkills")]
    [Serializable]
    public class ClearSkills : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 23)]
            OPCODE = 23,
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
