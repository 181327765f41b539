/*
 * Protobuf-net contract for a message returning a path as a repeated list of Vector2 points under
 * field 1.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"DebugPathFindResult")]
    [Serializable]
    public class DebugPathFindResult : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 10058)]
            OPCODE = 10058,
        }

        /// <summary>
        /// Elements are written in list order, so the order survives a round trip; an empty list
        /// sends no elements.
        /// </summary>
        private readonly List<Vector2> _path = new List<Vector2>();

        [ProtoMember(1, Name = @"path", DataFormat = DataFormat.Default)]
        public List<Vector2> path
        {
            get { return _path; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
