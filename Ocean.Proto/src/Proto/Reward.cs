using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"Reward")]
    [Serializable]
    public class Reward : IExtensible
    {
        private Resource _resource;
        private uint? _itemId;

        [ProtoMember(1, IsRequired = true, Name = @"resource", DataFormat = DataFormat.Default)]
        public Resource resource
        {
            get { return _resource; }
            set { _resource = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"item_id", DataFormat = DataFormat.TwosComplement)]
        public uint item_id
        {
            // Returns 0 when no item was set; item_idSpecified tells that apart from an item id of
            // 0.
            get { return _itemId ?? default(uint); }
            set { _itemId = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool item_idSpecified
        {
            get { return _itemId != null; }
            // Setting true while unset stores 0, and setting false while set clears the value.
            set { if (value == (_itemId == null)) _itemId = value ? this.item_id : (uint?) null; }
        }

        private bool ShouldSerializeitem_id() { return item_idSpecified; }
        private void Resetitem_id() { item_idSpecified = false; }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
