/*
 * Field-less protobuf message tied by its Opcode enum to the number 5005. Serializing it writes
 * nothing beyond unknown fields that its extension object kept from a read.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"GetMatchmakingParams")]
    [Serializable]
    public class GetMatchmakingParams : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 5005)]
            OPCODE = 5005,
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
