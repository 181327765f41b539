/*
 * Describes a protobuf-net message with an unsigned transient id and two signed integers, context
 * and index, all required. It also has a nested enum holding 102 and an extension store for
 * unmapped fields.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"MoveItem")]
    [Serializable]
    public class MoveItem : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 102)]
            OPCODE = 102,
        }

        private uint _transientId;
        private int _context;
        private int _index;

        [ProtoMember(1, IsRequired = true, Name = @"transient_id", DataFormat = DataFormat.TwosComplement)]
        public uint transient_id
        {
            get { return _transientId; }
            set { _transientId = value; }
        }

        /// <summary>
        /// ZigZag keeps small negative values short: -1 encodes as 1 and 1 as 2, taking one byte
        /// instead of the ten that a negative int takes as a plain varint.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"context", DataFormat = DataFormat.ZigZag)]
        public int context
        {
            get { return _context; }
            set { _context = value; }
        }

        [ProtoMember(3, IsRequired = true, Name = @"index", DataFormat = DataFormat.ZigZag)]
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
