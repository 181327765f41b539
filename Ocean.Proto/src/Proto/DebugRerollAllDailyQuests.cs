/*
 * Declares a protobuf message with no data fields, so an instance carries only its type and opcode
 * constant. The extension object keeps any unknown fields read from the wire so they can be
 * written back.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"DebugRerollAllDailyQuests")]
    [Serializable]
    public class DebugRerollAllDailyQuests : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 10054)]
            OPCODE = 10054,
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
