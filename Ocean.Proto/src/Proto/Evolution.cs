/*
 * Carries a required evolution id and item id plus a repeated list of unsigned feed ids in a
 * protobuf message, tagged by a nested opcode constant.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"Evolution")]
    [Serializable]
    public class Evolution : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 76)]
            OPCODE = 76,
        }

        /// <summary>
        /// Both scalar ids are required and plain fields, so each is written even when it is 0.
        /// </summary>
        private uint _evolutionId;
        private uint _itemId;
        /// <summary>
        /// The list is readonly and never null. Callers add to it through the feed getter.
        /// </summary>
        private readonly List<uint> _feed = new List<uint>();

        [ProtoMember(1, IsRequired = true, Name = @"evolution_id", DataFormat = DataFormat.TwosComplement)]
        public uint evolution_id
        {
            get { return _evolutionId; }
            set { _evolutionId = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"item_id", DataFormat = DataFormat.TwosComplement)]
        public uint item_id
        {
            get { return _itemId; }
            set { _itemId = value; }
        }

        /// <summary>
        /// The field is repeated and not marked packed, so each feed id is its own tagged varint.
        /// Duplicates and order are kept as given, and an empty list writes nothing.
        /// </summary>
        [ProtoMember(3, Name = @"feed", DataFormat = DataFormat.TwosComplement)]
        public List<uint> feed
        {
            get { return _feed; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
