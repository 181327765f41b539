using System;
using System.Collections.Generic;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"RemoveInventory")]
    [Serializable]
    public class RemoveInventory : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 30)]
            OPCODE = 30,
        }

        /// <summary>
        /// Readonly and created up front, so items never returns null; protobuf-net adds the items
        /// it reads into this same list and writes nothing when it is empty.
        /// </summary>
        private readonly List<Item> _items = new List<Item>();

        [ProtoMember(1, Name = @"items", DataFormat = DataFormat.Default)]
        public List<Item> items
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
