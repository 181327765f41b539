/*
 * Protobuf-net contract for a message with three optional flags (items, perks, boxes) and two
 * repeated unsigned lists (rarity, evo). Each flag is stored as a nullable bool so that "unset"
 * differs from false. The public getter reads null as false, and the Specified property reports
 * whether a value is present. The private ShouldSerialize and Reset methods let protobuf-net skip
 * a flag that was never set, or clear it. The lists are created once and exposed without setters,
 * so callers add to them in place.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"DebugCheatItems")]
    [Serializable]
    public class DebugCheatItems : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 10043)]
            OPCODE = 10043,
        }

        /// <summary>
        /// Null means the flag was never set, and it is left off the wire.
        /// </summary>
        private bool? _items;
        private bool? _perks;
        /// <summary>
        /// Readonly lists: deserialization appends to these same instances, and an empty list
        /// writes no elements.
        /// </summary>
        private readonly List<uint> _rarity = new List<uint>();
        private readonly List<uint> _evo = new List<uint>();
        private bool? _boxes;

        [ProtoMember(1, IsRequired = false, Name = @"items", DataFormat = DataFormat.Default)]
        public bool items
        {
            get { return _items ?? default(bool); }
            set { _items = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool itemsSpecified
        {
            get { return _items != null; }
            // Setting true on an unset flag stores the current getter value, which is false.
            // Setting false clears the flag back to null. A value that already matches the current
            // state changes nothing.
            set { if (value == (_items == null)) _items = value ? this.items : (bool?) null; }
        }

        /// <summary>
        /// Protobuf-net finds these methods by name: the first decides whether the field is
        /// written, and the second clears it.
        /// </summary>
        private bool ShouldSerializeitems() { return itemsSpecified; }
        private void Resetitems() { itemsSpecified = false; }

        [ProtoMember(2, IsRequired = false, Name = @"perks", DataFormat = DataFormat.Default)]
        public bool perks
        {
            get { return _perks ?? default(bool); }
            set { _perks = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool perksSpecified
        {
            get { return _perks != null; }
            set { if (value == (_perks == null)) _perks = value ? this.perks : (bool?) null; }
        }

        private bool ShouldSerializeperks() { return perksSpecified; }
        private void Resetperks() { perksSpecified = false; }

        [ProtoMember(3, Name = @"rarity", DataFormat = DataFormat.TwosComplement)]
        public List<uint> rarity
        {
            get { return _rarity; }
        }

        [ProtoMember(4, Name = @"evo", DataFormat = DataFormat.TwosComplement)]
        public List<uint> evo
        {
            get { return _evo; }
        }

        [ProtoMember(5, IsRequired = false, Name = @"boxes", DataFormat = DataFormat.Default)]
        public bool boxes
        {
            get { return _boxes ?? default(bool); }
            set { _boxes = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool boxesSpecified
        {
            get { return _boxes != null; }
            set { if (value == (_boxes == null)) _boxes = value ? this.boxes : (bool?) null; }
        }

        private bool ShouldSerializeboxes() { return boxesSpecified; }
        private void Resetboxes() { boxesSpecified = false; }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
