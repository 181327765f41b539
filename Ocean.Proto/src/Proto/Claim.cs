/*
 * Defines a protobuf-net message with three required members, a 64-bit Group, a messagesequence
 * and an item_id, plus extension storage.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"Claim")]
    [Serializable]
    public class Claim : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 14)]
            OPCODE = 14,
        }

        private ulong _group;
        private uint _messagesequence;
        private uint _itemId;

        /// <summary>
        /// Group is a fixed64 and takes eight bytes whatever its value, while the two uint members
        /// are varints.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"Group", DataFormat = DataFormat.FixedSize)]
        public ulong Group
        {
            get { return _group; }
            set { _group = value; }
        }

        /// <summary>
        /// The member is required, so a messagesequence of 0 is still written and is always present
        /// when the message is read.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"messagesequence", DataFormat = DataFormat.TwosComplement)]
        public uint messagesequence
        {
            get { return _messagesequence; }
            set { _messagesequence = value; }
        }

        /// <summary>
        /// Varint size grows with the value, so an item_id of 300 takes two bytes and an item_id of
        /// 20000 takes three.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = @"item_id", DataFormat = DataFormat.TwosComplement)]
        public uint item_id
        {
            get { return _itemId; }
            set { _itemId = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
