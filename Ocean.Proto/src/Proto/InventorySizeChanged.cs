/*
 * Carries one required unsigned size, written as a varint even when it is 0; e.g. a size of 200
 * takes two value bytes.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"InventorySizeChanged")]
    [Serializable]
    public class InventorySizeChanged : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 91)]
            OPCODE = 91,
        }

        private uint _newSize;

        [ProtoMember(1, IsRequired = true, Name = @"new_size", DataFormat = DataFormat.TwosComplement)]
        public uint new_size
        {
            get { return _newSize; }
            set { _newSize = value; }
        }

        /// <summary>
        /// Holds fields from the wire that have no member here, so they survive a read and a
        /// rewrite.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
