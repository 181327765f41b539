/*
 * Protobuf-net contract for an empty message whose meaning is carried entirely by its Opcode
 * value. Unrecognised fields go to the extension object for round-tripping.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"DebugDropBuoy")]
    [Serializable]
    public class DebugDropBuoy : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 10018)]
            OPCODE = 10018,
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
