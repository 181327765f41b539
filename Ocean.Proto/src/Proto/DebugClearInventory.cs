/*
 * Protobuf-net contract for a field-less message identified only by its Opcode value. The
 * extension object lazily stores any unrecognised fields it is given during deserialization.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"DebugClearInventory")]
    [Serializable]
    public class DebugClearInventory : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 10047)]
            OPCODE = 10047,
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
