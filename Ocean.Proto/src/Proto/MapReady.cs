/*
 * Describes a protobuf-net message with no data fields, holding only a nested enum constant 34 and
 * an extension store for unmapped fields.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"MapReady")]
    [Serializable]
    public class MapReady : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 34)]
            OPCODE = 34,
        }

        /// <summary>
        /// A second nested enum whose only member is 0; no field in this class uses it.
        /// </summary>
        [ProtoContract(Name = @"IsEmpty")]
        public enum IsEmpty
        {
            [ProtoEnum(Name = @"REQUIRED", Value = 0)]
            REQUIRED = 0,
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
