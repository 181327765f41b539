/*
 * Protobuf-net message, opcode 74, with no fields; any fields a sender adds are kept in the
 * extension store.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"BuyInventorySlots")]
    [Serializable]
    public class BuyInventorySlots : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 74)]
            OPCODE = 74,
        }

        /// <summary>
        /// Unknown-field store, null until GetExtensionObject is asked to create it.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
