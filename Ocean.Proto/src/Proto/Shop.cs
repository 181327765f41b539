/*
 * Describes a shop as a protobuf-net message with opcode 66: its id, a list of ShopItem entries,
 * an expiration time and two flags, seen and free_shop_available. The item list is created with
 * the object and exposed without a setter, so callers fill it in place and protobuf-net adds each
 * decoded item to it.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"Shop")]
    [Serializable]
    public class Shop : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 66)]
            OPCODE = 66,
        }

        private uint _id;
        private readonly List<ShopItem> _items = new List<ShopItem>();
        private uint _expirationTime;
        private bool _seen;
        private bool _freeShopAvailable;

        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Repeated field 2: each item is written as its own length-delimited entry in list order,
        /// and an empty list writes nothing.
        /// </summary>
        [ProtoMember(2, Name = @"items", DataFormat = DataFormat.Default)]
        public List<ShopItem> items
        {
            get { return _items; }
        }

        [ProtoMember(3, IsRequired = true, Name = @"expiration_time", DataFormat = DataFormat.TwosComplement)]
        public uint expiration_time
        {
            get { return _expirationTime; }
            set { _expirationTime = value; }
        }

        /// <summary>
        /// Both flags are required, so false is still written as a varint 0.
        /// </summary>
        [ProtoMember(4, IsRequired = true, Name = @"seen", DataFormat = DataFormat.Default)]
        public bool seen
        {
            get { return _seen; }
            set { _seen = value; }
        }

        [ProtoMember(5, IsRequired = true, Name = @"free_shop_available", DataFormat = DataFormat.Default)]
        public bool free_shop_available
        {
            get { return _freeShopAvailable; }
            set { _freeShopAvailable = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
