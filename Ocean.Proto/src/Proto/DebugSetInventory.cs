/*
 * Carries a repeated list of Item entries plus a required flag in a protobuf message, tagged by a
 * nested opcode constant.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"DebugSetInventory")]
    [Serializable]
    public class DebugSetInventory : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 10048)]
            OPCODE = 10048,
        }

        /// <summary>
        /// The list is readonly and created with the object, so items is never null. protobuf-net
        /// appends decoded entries to it rather than replacing it.
        /// </summary>
        private readonly List<Item> _items = new List<Item>();
        private bool _everything;

        [ProtoMember(1, Name = @"items", DataFormat = DataFormat.Default)]
        public List<Item> items
        {
            get { return _items; }
        }

        /// <summary>
        /// Because the field is required, false is still written explicitly instead of being
        /// omitted.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"everything", DataFormat = DataFormat.Default)]
        public bool everything
        {
            get { return _everything; }
            set { _everything = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
