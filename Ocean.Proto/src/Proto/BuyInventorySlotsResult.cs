/*
 * Protobuf-net message, opcode 75, carrying one required slot count.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"BuyInventorySlotsResult")]
    [Serializable]
    public class BuyInventorySlotsResult : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 75)]
            OPCODE = 75,
        }

        private uint _slots;

        /// <summary>
        /// Required, so a count of 0 is still written. Values below 128 fit in a one-byte varint.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"slots", DataFormat = DataFormat.TwosComplement)]
        public uint slots
        {
            get { return _slots; }
            set { _slots = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
