/*
 * Defines a protobuf-net message with opcode 48 that carries one required signed index, plus a
 * store for unknown fields so they survive a read and re-write.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"ActiveShip")]
    [Serializable]
    public class ActiveShip : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 48)]
            OPCODE = 48,
        }

        private int _index;

        /// <summary>
        /// ZigZag varint keeps small negatives short: -1 encodes as 1 and 1 as 2, one byte each,
        /// where plain two's complement would spend ten bytes on -1. The field is required, so 0 is
        /// still written.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"index", DataFormat = DataFormat.ZigZag)]
        public int index
        {
            get { return _index; }
            set { _index = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
