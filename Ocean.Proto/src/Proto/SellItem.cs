/*
 * Wraps a single transient id in a protobuf-net message tagged with opcode 125; the id is
 * required, so 0 is still written.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"SellItem")]
    [Serializable]
    public class SellItem : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 125)]
            OPCODE = 125,
        }

        private uint _transientId;

        [ProtoMember(1, IsRequired = true, Name = @"transient_id", DataFormat = DataFormat.TwosComplement)]
        public uint transient_id
        {
            get { return _transientId; }
            set { _transientId = value; }
        }

        private IExtension extensionObject;

        /// <summary>
        /// Returns the store for fields this class does not declare, creating it only when
        /// createIfMissing is true, so unknown fields read in are kept for rewriting.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
