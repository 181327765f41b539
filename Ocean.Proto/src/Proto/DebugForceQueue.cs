/*
 * Protobuf-net contract for a field-less message; only its Opcode value distinguishes it. Any
 * unknown fields it arrives with are held in the extension object.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"DebugForceQueue")]
    [Serializable]
    public class DebugForceQueue : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 10059)]
            OPCODE = 10059,
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
