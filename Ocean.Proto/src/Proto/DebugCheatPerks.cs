/*
 * Protobuf-net contract for a message with no fields of its own; its Opcode value alone identifies
 * it. Unknown fields read from the wire are held in the extension object, so they survive a round
 * trip.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"DebugCheatPerks")]
    [Serializable]
    public class DebugCheatPerks : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 10044)]
            OPCODE = 10044,
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
