/*
 * Protobuf-net message, opcode 140, carrying a list of purchases. Each purchase is a required shop
 * index and item index pair. Several purchases can travel in one message, and they are written in
 * list order.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"BuyItem")]
    [Serializable]
    public class BuyItem : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 140)]
            OPCODE = 140,
        }

        [ProtoContract(Name = @"Purchase")]
        [Serializable]
        public class Purchase : IExtensible
        {
            /// <summary>
            /// Both indexes are required, so index 0 is written explicitly rather than skipped.
            /// </summary>
            private uint _shopIndex;
            private uint _itemIndex;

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

            private IExtension extensionObject;

            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }

        /// <summary>
        /// Readonly list that is never null. Deserialization appends each tag-1 Purchase, and an
        /// empty list sends no entries.
        /// </summary>
        private readonly List<BuyItem.Purchase> _items = new List<BuyItem.Purchase>();

        [ProtoMember(1, Name = @"items", DataFormat = DataFormat.Default)]
        public List<BuyItem.Purchase> items
        {
            get { return _items; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
