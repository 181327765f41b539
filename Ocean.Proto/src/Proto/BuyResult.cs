/*
 * Protobuf-net message, opcode 141, returning a list of unsigned transient ids.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"BuyResult")]
    [Serializable]
    public class BuyResult : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 141)]
            OPCODE = 141,
        }

        /// <summary>
        /// A repeated uint written unpacked, since no packing is requested: each id is its own
        /// tag-1 field, so N ids cost N tags plus their varints. The list is never null, and empty
        /// means no ids.
        /// </summary>
        private readonly List<uint> _transientId = new List<uint>();

        [ProtoMember(1, Name = @"transient_id", DataFormat = DataFormat.TwosComplement)]
        public List<uint> transient_id
        {
            get { return _transientId; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
