/*
 * Describes an item activation with a required skill index, timestamp and cooldown_end. It also
 * has optional direction, range, gravity, player id, userdata and activation sequence, two
 * optional Vector3 submessages and a repeated float list of angles. The optional scalars use
 * nullable backing fields with Specified, ShouldSerialize and Reset members that protobuf-net
 * consults when writing. The Vector3 members use null for absence instead. Required members are
 * written even when 0, so a new instance still emits skill_index, timestamp and cooldown_end.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"ItemActivate")]
    [Serializable]
    public class ItemActivate : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 43)]
            OPCODE = 43,
        }

        /// <summary>
        /// Required fields are plain non-nullable fields because they are written every time and
        /// need no presence flag.
        /// </summary>
        private uint _skillIndex;
        private uint _timestamp;
        private float? _direction;
        private float? _range;
        /// <summary>
        /// Reference fields start null; a null Vector3 is left off the wire, and a read that finds
        /// no position leaves it null, so callers must check before use.
        /// </summary>
        private Vector3 _position;
        private Vector3 _velocity;
        private uint? _playerId;
        private uint _cooldownEnd;
        private float? _gravity;
        private uint? _userdata;
        private readonly List<float> _angles = new List<float>();
        private uint? _activationSequence;

        [ProtoMember(1, IsRequired = true, Name = @"skill_index", DataFormat = DataFormat.TwosComplement)]
        public uint skill_index
        {
            get { return _skillIndex; }
            set { _skillIndex = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"timestamp", DataFormat = DataFormat.TwosComplement)]
        public uint timestamp
        {
            get { return _timestamp; }
            set { _timestamp = value; }
        }

        /// <summary>
        /// direction is a fixed four-byte float, e.g. 1.5 costs five bytes with its one-byte tag.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"direction", DataFormat = DataFormat.FixedSize)]
        public float direction
        {
            get { return _direction ?? default(float); }
            set { _direction = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool directionSpecified
        {
            get { return _direction != null; }
            // Switching presence on from absent stores 0.0 as a real value, so a later write emits
            // direction = 0 instead of omitting it.
            set { if (value == (_direction == null)) _direction = value ? this.direction : (float?) null; }
        }

        private bool ShouldSerializedirection() { return directionSpecified; }
        private void Resetdirection() { directionSpecified = false; }

        [ProtoMember(4, IsRequired = false, Name = @"range", DataFormat = DataFormat.FixedSize)]
        public float range
        {
            get { return _range ?? default(float); }
            set { _range = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool rangeSpecified
        {
            get { return _range != null; }
            set { if (value == (_range == null)) _range = value ? this.range : (float?) null; }
        }

        private bool ShouldSerializerange() { return rangeSpecified; }
        private void Resetrange() { rangeSpecified = false; }

        [ProtoMember(5, IsRequired = false, Name = @"position", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Vector3 position
        {
            get { return _position; }
            set { _position = value; }
        }

        [ProtoMember(6, IsRequired = false, Name = @"velocity", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Vector3 velocity
        {
            get { return _velocity; }
            set { _velocity = value; }
        }

        /// <summary>
        /// player_id reads as 0 when absent; use player_idSpecified before treating 0 as a real id.
        /// </summary>
        [ProtoMember(7, IsRequired = false, Name = @"player_id", DataFormat = DataFormat.TwosComplement)]
        public uint player_id
        {
            get { return _playerId ?? default(uint); }
            set { _playerId = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool player_idSpecified
        {
            get { return _playerId != null; }
            set { if (value == (_playerId == null)) _playerId = value ? this.player_id : (uint?) null; }
        }

        private bool ShouldSerializeplayer_id() { return player_idSpecified; }
        private void Resetplayer_id() { player_idSpecified = false; }

        /// <summary>
        /// cooldown_end is required, unlike its optional neighbours, so a value of 0 is still
        /// emitted.
        /// </summary>
        [ProtoMember(8, IsRequired = true, Name = @"cooldown_end", DataFormat = DataFormat.TwosComplement)]
        public uint cooldown_end
        {
            get { return _cooldownEnd; }
            set { _cooldownEnd = value; }
        }

        [ProtoMember(9, IsRequired = false, Name = @"gravity", DataFormat = DataFormat.FixedSize)]
        public float gravity
        {
            get { return _gravity ?? default(float); }
            set { _gravity = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool gravitySpecified
        {
            get { return _gravity != null; }
            set { if (value == (_gravity == null)) _gravity = value ? this.gravity : (float?) null; }
        }

        private bool ShouldSerializegravity() { return gravitySpecified; }
        private void Resetgravity() { gravitySpecified = false; }

        /// <summary>
        /// userdata is a varint: values under 128 take one byte, and each further seven bits add a
        /// byte.
        /// </summary>
        [ProtoMember(10, IsRequired = false, Name = @"userdata", DataFormat = DataFormat.TwosComplement)]
        public uint userdata
        {
            get { return _userdata ?? default(uint); }
            set { _userdata = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool userdataSpecified
        {
            get { return _userdata != null; }
            set { if (value == (_userdata == null)) _userdata = value ? this.userdata : (uint?) null; }
        }

        private bool ShouldSerializeuserdata() { return userdataSpecified; }
        private void Resetuserdata() { userdataSpecified = false; }

        /// <summary>
        /// angles writes one fixed four-byte float per element with its own tag; an empty list
        /// writes nothing and reads back empty.
        /// </summary>
        [ProtoMember(11, Name = @"angles", DataFormat = DataFormat.FixedSize)]
        public List<float> angles
        {
            get { return _angles; }
        }

        /// <summary>
        /// activation_sequence reads as 0 when absent; activation_sequenceSpecified tells the two
        /// cases apart.
        /// </summary>
        [ProtoMember(12, IsRequired = false, Name = @"activation_sequence", DataFormat = DataFormat.TwosComplement)]
        public uint activation_sequence
        {
            get { return _activationSequence ?? default(uint); }
            set { _activationSequence = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool activation_sequenceSpecified
        {
            get { return _activationSequence != null; }
            set { if (value == (_activationSequence == null)) _activationSequence = value ? this.activation_sequence : (uint?) null; }
        }

        private bool ShouldSerializeactivation_sequence() { return activation_sequenceSpecified; }
        private void Resetactivation_sequence() { activation_sequenceSpecified = false; }

        private IExtension extensionObject;

        /// <summary>
        /// Unknown fields from the wire are stored in extensionObject, which is created here only
        /// when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
