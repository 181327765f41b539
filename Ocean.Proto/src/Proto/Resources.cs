using System;
using System.Collections.Generic;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"Resources")]
    [Serializable]
    public class Resources : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 47)]
            OPCODE = 47,
        }

        /// <summary>
        /// Both lists are readonly and never null. They are separate fields, so nothing here ties
        /// types[i] to values[i] or keeps their counts equal.
        /// </summary>
        private readonly List<Ocean.Data.ResourceType.Type> _types = new List<Ocean.Data.ResourceType.Type>();
        private readonly List<int> _values = new List<int>();

        [ProtoMember(1, Name = @"types", DataFormat = DataFormat.TwosComplement)]
        public List<Ocean.Data.ResourceType.Type> types
        {
            get { return _types; }
        }

        /// <summary>
        /// Not packed: each element gets its own tag, and a negative value such as -5 takes ten
        /// bytes.
        /// </summary>
        [ProtoMember(2, Name = @"values", DataFormat = DataFormat.TwosComplement)]
        public List<int> values
        {
            get { return _values; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
