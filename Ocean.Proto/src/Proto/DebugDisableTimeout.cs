/*
 * Protobuf-net contract for a message with no data fields; receivers tell it apart by its Opcode
 * value. Unknown wire fields are kept in the lazily created extension object.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"DebugDisableTimeout")]
    [Serializable]
    public class DebugDisableTimeout : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 10006)]
            OPCODE = 10006,
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
