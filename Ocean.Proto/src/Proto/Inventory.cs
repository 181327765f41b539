/*
 * Carries an inventory as a repeated list of nested Item messages plus a required slot count; each
 * item is written as its own length-delimited submessage.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"Inventory")]
    [Serializable]
    public class Inventory : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 28)]
            OPCODE = 28,
        }

        private readonly List<Item> _items = new List<Item>();
        private uint _slots;

        [ProtoMember(1, Name = @"items", DataFormat = DataFormat.Default)]
        public List<Item> items
        {
            get { return _items; }
        }

        /// <summary>
        /// slots is written even when it is 0 and has no presence flag.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"slots", DataFormat = DataFormat.TwosComplement)]
        public uint slots
        {
            get { return _slots; }
            set { _slots = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
