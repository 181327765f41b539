using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"NewBuff")]
    [Serializable]
    public class NewBuff : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            /// <summary>
            /// The nested enum holds the single constant 170 as OPCODE.
            /// </summary>
            [ProtoEnum(Name = @"OPCODE", Value = 170)]
            OPCODE = 170,
        }

        private uint _id;
        private uint _targetPlayer;
        private uint? _sourcePlayer;
        private uint _startTime;
        private uint _duration;
        private uint _skillIndex;
        private uint _effectId;

        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"target_player", DataFormat = DataFormat.TwosComplement)]
        public uint target_player
        {
            get { return _targetPlayer; }
            set { _targetPlayer = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"source_player", DataFormat = DataFormat.TwosComplement)]
        public uint source_player
        {
            // Returns 0 when no source was given; check source_playerSpecified to tell that apart
            // from a real id of 0.
            get { return _sourcePlayer ?? default(uint); }
            set { _sourcePlayer = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool source_playerSpecified
        {
            get { return _sourcePlayer != null; }
            // Setting true while unset stores 0, and setting false while set clears the value;
            // repeating the current state changes nothing.
            set { if (value == (_sourcePlayer == null)) _sourcePlayer = value ? this.source_player : (uint?) null; }
        }

        private bool ShouldSerializesource_player() { return source_playerSpecified; }
        private void Resetsource_player() { source_playerSpecified = false; }

        /// <summary>
        /// Tags 4 to 7 are required, so each is written even when it holds 0.
        /// </summary>
        [ProtoMember(4, IsRequired = true, Name = @"start_time", DataFormat = DataFormat.TwosComplement)]
        public uint start_time
        {
            get { return _startTime; }
            set { _startTime = value; }
        }

        [ProtoMember(5, IsRequired = true, Name = @"duration", DataFormat = DataFormat.TwosComplement)]
        public uint duration
        {
            get { return _duration; }
            set { _duration = value; }
        }

        [ProtoMember(6, IsRequired = true, Name = @"skill_index", DataFormat = DataFormat.TwosComplement)]
        public uint skill_index
        {
            get { return _skillIndex; }
            set { _skillIndex = value; }
        }

        [ProtoMember(7, IsRequired = true, Name = @"effect_id", DataFormat = DataFormat.TwosComplement)]
        public uint effect_id
        {
            get { return _effectId; }
            set { _effectId = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
