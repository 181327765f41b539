/*
 * Describes one item, the element type of Inventory.items: optional unsigned numbers, a repeated
 * list of perk numbers and two signed optional fields. Every scalar is optional and is held as a
 * nullable, so absence differs from zero. The getters turn absence into 0, while the Specified,
 * ShouldSerialize and Reset members govern presence and what is written. Only fields that were set
 * or read from the wire are serialized, so a fresh Item serializes to an empty message.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"Item")]
    [Serializable]
    public class Item : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 20)]
            OPCODE = 20,
        }

        private uint? _transientId;
        private uint? _type;
        private uint? _xp;
        private readonly List<uint> _perks = new List<uint>();
        private int? _context;
        private int? _index;
        private uint? _outputXp;

        /// <summary>
        /// transient_id reads as 0 when absent; check transient_idSpecified to tell absence from an
        /// explicit 0.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"transient_id", DataFormat = DataFormat.TwosComplement)]
        public uint transient_id
        {
            get { return _transientId ?? default(uint); }
            set { _transientId = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool transient_idSpecified
        {
            get { return _transientId != null; }
            // Setting true on an absent id stores 0 as present; setting true again leaves a stored
            // 5 unchanged.
            set { if (value == (_transientId == null)) _transientId = value ? this.transient_id : (uint?) null; }
        }

        private bool ShouldSerializetransient_id() { return transient_idSpecified; }
        private void Resettransient_id() { transient_idSpecified = false; }

        [ProtoMember(2, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        public uint type
        {
            get { return _type ?? default(uint); }
            set { _type = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool typeSpecified
        {
            get { return _type != null; }
            set { if (value == (_type == null)) _type = value ? this.type : (uint?) null; }
        }

        private bool ShouldSerializetype() { return typeSpecified; }
        private void Resettype() { typeSpecified = false; }

        [ProtoMember(3, IsRequired = false, Name = @"xp", DataFormat = DataFormat.TwosComplement)]
        public uint xp
        {
            get { return _xp ?? default(uint); }
            set { _xp = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool xpSpecified
        {
            get { return _xp != null; }
            set { if (value == (_xp == null)) _xp = value ? this.xp : (uint?) null; }
        }

        private bool ShouldSerializexp() { return xpSpecified; }
        private void Resetxp() { xpSpecified = false; }

        /// <summary>
        /// Perks are varints written with one tag per element because IsPacked is not set; e.g.
        /// perks 3 and 300 take one and two value bytes.
        /// </summary>
        [ProtoMember(4, Name = @"perks", DataFormat = DataFormat.TwosComplement)]
        public List<uint> perks
        {
            get { return _perks; }
        }

        /// <summary>
        /// ZigZag maps signed values to small unsigned ones before the varint: -1 becomes 1, 1
        /// becomes 2 and -2 becomes 3, so small negative values stay one byte.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name = @"context", DataFormat = DataFormat.ZigZag)]
        public int context
        {
            get { return _context ?? default(int); }
            set { _context = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool contextSpecified
        {
            get { return _context != null; }
            set { if (value == (_context == null)) _context = value ? this.context : (int?) null; }
        }

        private bool ShouldSerializecontext() { return contextSpecified; }
        private void Resetcontext() { contextSpecified = false; }

        /// <summary>
        /// index also uses ZigZag; changing its DataFormat would alter the bytes and break reading
        /// by peers that use the current encoding.
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name = @"index", DataFormat = DataFormat.ZigZag)]
        public int index
        {
            get { return _index ?? default(int); }
            set { _index = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool indexSpecified
        {
            get { return _index != null; }
            set { if (value == (_index == null)) _index = value ? this.index : (int?) null; }
        }

        private bool ShouldSerializeindex() { return indexSpecified; }
        private void Resetindex() { indexSpecified = false; }

        /// <summary>
        /// Tag 8 identifies output_xp on the wire, and that number must stay fixed whatever the
        /// declaration order.
        /// </summary>
        [ProtoMember(8, IsRequired = false, Name = @"output_xp", DataFormat = DataFormat.TwosComplement)]
        public uint output_xp
        {
            get { return _outputXp ?? default(uint); }
            set { _outputXp = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool output_xpSpecified
        {
            get { return _outputXp != null; }
            set { if (value == (_outputXp == null)) _outputXp = value ? this.output_xp : (uint?) null; }
        }

        private bool ShouldSerializeoutput_xp() { return output_xpSpecified; }
        private void Resetoutput_xp() { output_xpSpecified = false; }

        private IExtension extensionObject;

        /// <summary>
        /// Returns the holder for unknown fields and creates it only on request.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
