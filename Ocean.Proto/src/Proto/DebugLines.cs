/*
 * Protobuf-net contract for a message holding a repeated list of Line3 values, each element
 * written under field 1.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"DebugLines")]
    [Serializable]
    public class DebugLines : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 10014)]
            OPCODE = 10014,
        }

        /// <summary>
        /// Created once and never replaced. Callers and deserialization add to this list in place,
        /// and an empty list sends no elements.
        /// </summary>
        private readonly List<Line3> _values = new List<Line3>();

        [ProtoMember(1, Name = @"values", DataFormat = DataFormat.Default)]
        public List<Line3> values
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
