/*
 * Defines a protobuf-net message whose only data is a repeated list of CaptureScore entries, each
 * serialized as a nested message under tag 1.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"CaptureState")]
    [Serializable]
    public class CaptureState : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 2)]
            OPCODE = 2,
        }

        /// <summary>
        /// The list is created up front and is readonly, so scores is never null; deserialization
        /// adds to this same list, and an empty list writes no bytes.
        /// </summary>
        private readonly List<CaptureScore> _scores = new List<CaptureScore>();

        [ProtoMember(1, Name = @"scores", DataFormat = DataFormat.Default)]
        public List<CaptureScore> scores
        {
            get { return _scores; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
