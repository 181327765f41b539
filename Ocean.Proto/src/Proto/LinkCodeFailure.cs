/*
 * Describes a protobuf-net message with no data fields, only its nested enum constant 27 and an
 * extension store that keeps any fields it does not map.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"LinkCodeFailure")]
    [Serializable]
    public class LinkCodeFailure : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 27)]
            OPCODE = 27,
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
