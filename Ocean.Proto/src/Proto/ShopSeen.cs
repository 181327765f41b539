/*
 * Declares a field-less protobuf-net message with opcode 68; an instance with no stored unknown
 * fields serializes to zero bytes, so the opcode alone carries its meaning.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"ShopSeen")]
    [Serializable]
    public class ShopSeen : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 68)]
            OPCODE = 68,
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
