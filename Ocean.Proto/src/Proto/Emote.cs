/*
 * Describes an emote with a required action from the nested Action enum, plus an optional sender,
 * point and target boat, in a protobuf message tagged by a nested opcode constant. The unsigned
 * ids use nullable backing fields with Specified flags. The point is a reference left off the wire
 * when null.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"Emote")]
    [Serializable]
    public class Emote : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 155)]
            OPCODE = 155,
        }

        /// <summary>
        /// Members are numbered 1 to 8. Those numbers are what goes on the wire, so reordering the
        /// names keeps the encoding, but renumbering changes it.
        /// </summary>
        [ProtoContract(Name = @"Action")]
        public enum Action
        {
            [ProtoEnum(Name = @"LIKE", Value = 1)]
            LIKE = 1,
            [ProtoEnum(Name = @"DISLIKE", Value = 2)]
            DISLIKE = 2,
            [ProtoEnum(Name = @"LOVE", Value = 3)]
            LOVE = 3,
            [ProtoEnum(Name = @"THUMBSUP", Value = 4)]
            THUMBSUP = 4,
            [ProtoEnum(Name = @"PRAY", Value = 5)]
            PRAY = 5,
            [ProtoEnum(Name = @"TRY_HARDER", Value = 6)]
            TRY_HARDER = 6,
            [ProtoEnum(Name = @"ATTACK", Value = 7)]
            ATTACK = 7,
            [ProtoEnum(Name = @"DEFEND", Value = 8)]
            DEFEND = 8,
        }

        /// <summary>
        /// _action has no nullable wrapper. A new Emote holds 0 there, which matches none of the
        /// named Action members.
        /// </summary>
        private uint? _sender;
        private Emote.Action _action;
        private Vector3 _point;
        private uint? _targetBoat;

        /// <summary>
        /// The sender is optional, so an unset sender is omitted and reads back as 0.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"sender", DataFormat = DataFormat.TwosComplement)]
        public uint sender
        {
            get { return _sender ?? default(uint); }
            set { _sender = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool senderSpecified
        {
            get { return _sender != null; }
            // Setting true on an unset sender stores 0 explicitly. Setting false clears it.
            // Otherwise nothing changes.
            set { if (value == (_sender == null)) _sender = value ? this.sender : (uint?) null; }
        }

        private bool ShouldSerializesender() { return senderSpecified; }
        private void Resetsender() { senderSpecified = false; }

        /// <summary>
        /// Because the field is required, the action is always written as a varint of its enum
        /// number, for example 7 for ATTACK.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"action", DataFormat = DataFormat.TwosComplement)]
        public Emote.Action action
        {
            get { return _action; }
            set { _action = value; }
        }

        /// <summary>
        /// DefaultValue(null) lets protobuf-net skip field 3 when no point is assigned.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"point", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Vector3 point
        {
            get { return _point; }
            set { _point = value; }
        }

        /// <summary>
        /// Works like sender but for field 4. An unset target boat reads as 0 and is not written.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"target_boat", DataFormat = DataFormat.TwosComplement)]
        public uint target_boat
        {
            get { return _targetBoat ?? default(uint); }
            set { _targetBoat = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool target_boatSpecified
        {
            get { return _targetBoat != null; }
            set { if (value == (_targetBoat == null)) _targetBoat = value ? this.target_boat : (uint?) null; }
        }

        private bool ShouldSerializetarget_boat() { return target_boatSpecified; }
        private void Resettarget_boat() { target_boatSpecified = false; }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
