/*
 * Protobuf-net contract for a message carrying no fields, recognised solely by its Opcode value.
 * Unknown fields read from the wire are retained in the extension object.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"DebugGiveWeeklyQuest")]
    [Serializable]
    public class DebugGiveWeeklyQuest : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 10056)]
            OPCODE = 10056,
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
