/*
 * Defines a protobuf-net message that pairs a required unsigned frame_id with a required boolean
 * state, plus extension storage.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"CombatState")]
    [Serializable]
    public class CombatState : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 24)]
            OPCODE = 24,
        }

        private uint _frameId;
        private bool _state;

        /// <summary>
        /// A required varint under tag 1, so a frame_id of 0 is still written.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"frame_id", DataFormat = DataFormat.TwosComplement)]
        public uint frame_id
        {
            get { return _frameId; }
            set { _frameId = value; }
        }

        /// <summary>
        /// A bool is written as a varint of 0 or 1, and because the member is required, false is
        /// also sent, so a reader always gets an explicit value.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"state", DataFormat = DataFormat.Default)]
        public bool state
        {
            get { return _state; }
            set { _state = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
