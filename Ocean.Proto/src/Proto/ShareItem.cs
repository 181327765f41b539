/*
 * Names an item by shop index and item index, with an optional 64-bit Group value, as a
 * protobuf-net message with opcode 113. The two indexes are required; Group is kept in a nullable
 * ulong so that its absence can be told from 0.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"ShareItem")]
    [Serializable]
    public class ShareItem : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 113)]
            OPCODE = 113,
        }

        private uint _shopIndex;
        private uint _itemIndex;
        private ulong? _group;

        [ProtoMember(1, IsRequired = true, Name = @"shop_index", DataFormat = DataFormat.TwosComplement)]
        public uint shop_index
        {
            get { return _shopIndex; }
            set { _shopIndex = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"item_index", DataFormat = DataFormat.TwosComplement)]
        public uint item_index
        {
            get { return _itemIndex; }
            set { _itemIndex = value; }
        }

        /// <summary>
        /// The wire name Group keeps its capital letter; reading the property while unset gives 0.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"Group", DataFormat = DataFormat.TwosComplement)]
        public ulong Group
        {
            get { return _group ?? default(ulong); }
            set { _group = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool GroupSpecified
        {
            get { return _group != null; }
            // Only a change of state does anything: setting true on an unset Group stores 0, which
            // is then sent; setting false clears any stored value.
            set { if (value == (_group == null)) _group = value ? this.Group : (ulong?) null; }
        }

        private bool ShouldSerializeGroup() { return GroupSpecified; }
        private void ResetGroup() { GroupSpecified = false; }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
