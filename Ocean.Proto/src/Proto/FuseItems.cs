/*
 * Pairs a required target id with a repeated list of unsigned material ids in a protobuf message,
 * tagged by a nested opcode constant.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"FuseItems")]
    [Serializable]
    public class FuseItems : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 67)]
            OPCODE = 67,
        }

        private uint _targetId;
        /// <summary>
        /// The list is readonly and never null, and callers fill it through the getter.
        /// </summary>
        private readonly List<uint> _materialIds = new List<uint>();

        [ProtoMember(1, IsRequired = true, Name = @"target_id", DataFormat = DataFormat.TwosComplement)]
        public uint target_id
        {
            get { return _targetId; }
            set { _targetId = value; }
        }

        /// <summary>
        /// The field is not marked packed, so each material id is written as its own tagged varint.
        /// Duplicates are kept, and an empty list writes nothing.
        /// </summary>
        [ProtoMember(2, Name = @"material_ids", DataFormat = DataFormat.TwosComplement)]
        public List<uint> material_ids
        {
            get { return _materialIds; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
