/*
 * Describes one shop entry as a protobuf-net message: an item type, a state and a price made of
 * Resource entries. It declares no opcode and appears here as an element of Shop.items.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"ShopItem")]
    [Serializable]
    public class ShopItem : IExtensible
    {
        /// <summary>
        /// A new ShopItem holds state Unashwed, the 0 member; since state is required, that 0 is
        /// still written.
        /// </summary>
        [ProtoContract(Name = @"State")]
        public enum State
        {
            [ProtoEnum(Name = @"Unashwed", Value = 0)]
            Unashwed = 0,
            [ProtoEnum(Name = @"Hidden", Value = 1)]
            Hidden = 1,
            [ProtoEnum(Name = @"Visible", Value = 2)]
            Visible = 2,
            [ProtoEnum(Name = @"Blocked", Value = 3)]
            Blocked = 3,
        }

        private uint _type;
        private ShopItem.State _state;
        private readonly List<Resource> _price = new List<Resource>();

        [ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        public uint type
        {
            get { return _type; }
            set { _type = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"state", DataFormat = DataFormat.TwosComplement)]
        public ShopItem.State state
        {
            get { return _state; }
            set { _state = value; }
        }

        /// <summary>
        /// price is read-only and starts empty; Resource entries are added in place, and decoding
        /// appends to it in wire order.
        /// </summary>
        [ProtoMember(3, Name = @"price", DataFormat = DataFormat.Default)]
        public List<Resource> price
        {
            get { return _price; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
