/*
 * Field-less protobuf message tied by its Opcode enum to the number 191. Serializing it writes
 * only the unknown fields that its extension object kept from a read.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"InAppPurchaseSucceeded")]
    [Serializable]
    public class InAppPurchaseSucceeded : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 191)]
            OPCODE = 191,
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
