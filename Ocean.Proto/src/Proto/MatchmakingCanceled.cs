/*
 * Describes a protobuf-net message with no data fields, only a nested enum constant 36 and an
 * extension store that keeps fields the contract does not map.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"MatchmakingCanceled")]
    [Serializable]
    public class MatchmakingCanceled : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 36)]
            OPCODE = 36,
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
