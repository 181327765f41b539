/*
 * Protobuf-net message, opcode 209, with no fields; any fields a sender adds are kept in the
 * extension store.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"BuyDailyQuest")]
    [Serializable]
    public class BuyDailyQuest : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 209)]
            OPCODE = 209,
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
