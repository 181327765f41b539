/*
 * Carries a repeated list of Vector3 values in a protobuf message, tagged by a nested opcode
 * constant.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"DebugVecs")]
    [Serializable]
    public class DebugVecs : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 10012)]
            OPCODE = 10012,
        }

        /// <summary>
        /// The list is readonly and never null. Deserializing appends each decoded Vector3 in wire
        /// order, and an empty list serializes to nothing.
        /// </summary>
        private readonly List<Vector3> _values = new List<Vector3>();

        [ProtoMember(1, Name = @"values", DataFormat = DataFormat.Default)]
        public List<Vector3> values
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
