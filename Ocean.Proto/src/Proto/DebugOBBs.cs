/*
 * Protobuf-net contract for a message holding a repeated list of OBB3 values under field 1.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"DebugOBBs")]
    [Serializable]
    public class DebugOBBs : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 10015)]
            OPCODE = 10015,
        }

        /// <summary>
        /// Readonly and created eagerly, so values is never null. Callers and the deserializer add
        /// to this same list.
        /// </summary>
        private readonly List<OBB3> _values = new List<OBB3>();

        [ProtoMember(1, Name = @"values", DataFormat = DataFormat.Default)]
        public List<OBB3> values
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
