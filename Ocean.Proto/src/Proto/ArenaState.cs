/*
 * Protobuf-net message, opcode 16, giving an arena's current phase and, optionally, the frame id
 * at which it ends. The frame id follows the same pattern of a nullable field plus Specified,
 * ShouldSerialize and Reset members. Tag 2 is written only once a value has been set.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"ArenaState")]
    [Serializable]
    public class ArenaState : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 16)]
            OPCODE = 16,
        }

        /// <summary>
        /// Named states start at 1. A new instance holds 0, which matches none of them, and since
        /// state is required that 0 is written unless a state is assigned.
        /// </summary>
        [ProtoContract(Name = @"State")]
        public enum State
        {
            [ProtoEnum(Name = @"STARTED", Value = 1)]
            STARTED = 1,
            [ProtoEnum(Name = @"ALMOST_OVER", Value = 2)]
            ALMOST_OVER = 2,
            [ProtoEnum(Name = @"OVER", Value = 3)]
            OVER = 3,
            [ProtoEnum(Name = @"TIMEOUT", Value = 4)]
            TIMEOUT = 4,
            [ProtoEnum(Name = @"WAITING_FOR_PLAYERS", Value = 5)]
            WAITING_FOR_PLAYERS = 5,
        }

        private ArenaState.State _state;
        private uint? _endFrameId;

        [ProtoMember(1, IsRequired = true, Name = @"state", DataFormat = DataFormat.TwosComplement)]
        public ArenaState.State state
        {
            get { return _state; }
            set { _state = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"end_frame_id", DataFormat = DataFormat.TwosComplement)]
        public uint end_frame_id
        {
            get { return _endFrameId ?? default(uint); }
            set { _endFrameId = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool end_frame_idSpecified
        {
            get { return _endFrameId != null; }
            // Setting true on an absent frame id stores 0, and setting false clears it. Setting
            // the current state again changes nothing.
            set { if (value == (_endFrameId == null)) _endFrameId = value ? this.end_frame_id : (uint?) null; }
        }

        private bool ShouldSerializeend_frame_id() { return end_frame_idSpecified; }
        private void Resetend_frame_id() { end_frame_idSpecified = false; }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
