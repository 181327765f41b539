#pragma warning disable CS1591, CS0612, NullableWarning

using System;

namespace Ocean.Proto
{

    /// <summary>
    /// Message with three required unsigned fields, two optional Vector3 sub-messages, two optional
    /// scalars using the Specified pattern, and a packed float list. Its nested opcode is 221.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"CommandBotFire")]
    [global::System.Serializable]
    public class CommandBotFire : global::ProtoBuf.IExtensible
    {
        private uint _userId;
        /// <summary>
        /// Required field, tag 1. protobuf-net writes it on every serialize, even when it is 0.
        /// TwosComplement on a uint gives a plain varint, so 5 takes one byte and 300 takes two.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint user_id
        {
            get { return _userId; }
            set { _userId = value; }
        }

        private uint _skillIndex;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"skill_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint skill_index
        {
            get { return _skillIndex; }
            set { _skillIndex = value; }
        }

        private uint _timestamp;
        /// <summary>
        /// Tags 1 to 3 are all required. A reader that meets a payload missing any of them is
        /// expected to reject it rather than fall back to 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint timestamp
        {
            get { return _timestamp; }
            set { _timestamp = value; }
        }
        
        private Vector3 _position;
        /// <summary>
        /// Optional sub-message, tag 4. The DefaultValue(null) attribute declares null as the
        /// default, and a null reference is left out of the output instead of being written as an
        /// empty message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"position", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Vector3 position
        {
            get { return _position; }
            set { _position = value; }
        }
        
        private Vector3 _velocity;
        /// <summary>
        /// Same rules as position, under tag 5. The two fields are independent, so either one, both
        /// or neither may be present on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"velocity", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Vector3 velocity
        {
            get { return _velocity; }
            set { _velocity = value; }
        }
        
        /// <summary>
        /// A null backing value means the field was never set or read. This lets the Specified
        /// property below report absence, which the float getter alone cannot show.
        /// </summary>
        private float? _gravity;
        /// <summary>
        /// FixedSize writes the float as exactly four little-endian bytes, whatever its value.
        /// Changing the format to Default would still be a 32-bit wire type for float, but the tag
        /// and wire type must stay as they are to stay compatible with existing peers.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"gravity", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float gravity
        {
            // Reads as 0 when absent. Code that must tell "not sent" from "sent as 0" has to check
            // gravitySpecified first.
            get { return _gravity ?? default(float); }
            set { _gravity = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        public bool gravitySpecified
        {
            get { return _gravity != null; }
            // Only acts when the requested state differs from the current one. Setting true while
            // null stores this.gravity, which is 0 at that point, so the field becomes present
            // with value 0. Setting false while present clears it to null. Setting true when a
            // value such as 9.8 is already there leaves 9.8 unchanged.
            set { if (value == (_gravity == null)) _gravity = value ? this.gravity : (float?)null; }
        }
        /// <summary>
        /// protobuf-net finds this private method by its name pattern and skips writing tag 6 when
        /// it returns false. Renaming it or the property would make the field be written always or
        /// be ignored by this check.
        /// </summary>
        private bool ShouldSerializegravity() { return gravitySpecified; }
        /// <summary>
        /// Also found by name. It lets the serializer reset the member to absent by clearing the
        /// nullable backing value through gravitySpecified.
        /// </summary>
        private void Resetgravity() { gravitySpecified = false; }

        private uint? _userdata;
        /// <summary>
        /// Optional varint, tag 7. It follows the same nullable, Specified, ShouldSerialize and
        /// Reset scheme as gravity, so userdata reads 0 when absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"userdata", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint userdata
        {
            get { return _userdata ?? default(uint); }
            set { _userdata = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        public bool userdataSpecified
        {
            get { return _userdata != null; }
            // Setting true on an absent userdata stores 0 and makes it present. Setting false
            // drops any stored value. In every other case the call does nothing.
            set { if (value == (_userdata == null)) _userdata = value ? this.userdata : (uint?)null; }
        }
        private bool ShouldSerializeuserdata() { return userdataSpecified; }
        private void Resetuserdata() { userdataSpecified = false; }

        /// <summary>
        /// Created once and readonly, so the list is never null. Callers change its contents with
        /// Add or Clear instead of replacing it. Deserializing into an existing instance appends to
        /// whatever the list already holds.
        /// </summary>
        private readonly global::System.Collections.Generic.List<float> _angles = new global::System.Collections.Generic.List<float>();
        /// <summary>
        /// Packed with FixedSize puts all angles in one length-delimited field, four bytes per
        /// float. Three angles give a 12-byte payload after the tag and a one-byte length, and an
        /// empty list writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, Name=@"angles", DataFormat = global::ProtoBuf.DataFormat.FixedSize, Options = global::ProtoBuf.MemberSerializationOptions.Packed)]
        public global::System.Collections.Generic.List<float> angles
        {
            get { return _angles; }
        }

        /// <summary>
        /// Lazily holds the storage for fields whose tags this class does not declare. It stays
        /// null until the library asks for it with createIfMissing set to true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        /// <summary>
        /// Nested in the message so code can get the message's fixed number from its type. The enum
        /// has one member, and its numeric value must match what the other side expects for this
        /// message.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"Opcode")]
        public enum Opcode
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"OPCODE", Value=221)]
            OPCODE = 221
        }
    }

    /// <summary>
    /// Message with only a required user_id, tag 1, and opcode 219. It carries no other data.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"CommandBotPause")]
    [global::System.Serializable]
    public class CommandBotPause : global::ProtoBuf.IExtensible
    {
        private uint _userId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint user_id
        {
            get { return _userId; }
            set { _userId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        [global::ProtoBuf.ProtoContract(Name=@"Opcode")]
        public enum Opcode
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"OPCODE", Value=219)]
            OPCODE = 219
        }
    }

    /// <summary>
    /// Message carrying a user id, a required Vector2 target and an optional bool, with opcode 218.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"CommandBotPosition")]
    [global::System.Serializable]
    public class CommandBotPosition : global::ProtoBuf.IExtensible
    {
        private uint _userId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint user_id
        {
            get { return _userId; }
            set { _userId = value; }
        }

        private Vector2 _target;
        /// <summary>
        /// Required sub-message, tag 2. Unlike position in CommandBotFire, it has no
        /// DefaultValue(null), and IsRequired means the serializer treats it as always expected.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"target", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Vector2 target
        {
            get { return _target; }
            set { _target = value; }
        }

        /// <summary>
        /// A nullable bool lets absent, false and true be three separate states. The plain getter
        /// collapses absent into false.
        /// </summary>
        private bool? _replyPathResult;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"reply_path_result", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool reply_path_result
        {
            get { return _replyPathResult ?? default(bool); }
            set { _replyPathResult = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        public bool reply_path_resultSpecified
        {
            get { return _replyPathResult != null; }
            // Setting true when absent stores false and marks the field present, so it is written
            // on the wire as an explicit false. Setting false removes it, and tag 3 is then
            // skipped by ShouldSerializereply_path_result.
            set { if (value == (_replyPathResult == null)) _replyPathResult = value ? this.reply_path_result : (bool?)null; }
        }
        private bool ShouldSerializereply_path_result() { return reply_path_resultSpecified; }
        private void Resetreply_path_result() { reply_path_resultSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        [global::ProtoBuf.ProtoContract(Name=@"Opcode")]
        public enum Opcode
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"OPCODE", Value=218)]
            OPCODE = 218
        }

    }

    /// <summary>
    /// Same shape as CommandBotPause: one required user_id, tag 1, under opcode 220.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"CommandBotResume")]
    [global::System.Serializable]
    public class CommandBotResume : global::ProtoBuf.IExtensible
    {
        private uint _userId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint user_id
        {
            get { return _userId; }
            set { _userId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        [global::ProtoBuf.ProtoContract(Name=@"Opcode")]
        public enum Opcode
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"OPCODE", Value=220)]
            OPCODE = 220
        }

    }

    /// <summary>
    /// Message holding a repeated list of CrewMember sub-messages, with opcode 146.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Crew")]
    [global::System.Serializable]
    public class Crew : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Readonly and never null. An empty list writes no tag 1 entries, and reading a payload
        /// merges members into the existing list instead of replacing it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<CrewMember> _members = new global::System.Collections.Generic.List<CrewMember>();
        /// <summary>
        /// Sub-messages cannot be packed, so each member is written as its own tag 1
        /// length-delimited entry. Their order on the wire follows the list order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"members", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<CrewMember> members
        {
            get { return _members; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        [global::ProtoBuf.ProtoContract(Name=@"Opcode")]
        public enum Opcode
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"OPCODE", Value=146)]
            OPCODE = 146
        }
    }

    /// <summary>
    /// Has no nested Opcode. In this file it appears only as the element type of Crew.members.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"CrewMember")]
    [global::System.Serializable]
    public class CrewMember : global::ProtoBuf.IExtensible
    {
        private uint _id;
        /// <summary>
        /// Required varint ids, tags 1 and 2. Both are always written, so 0 is sent as a real
        /// value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }
        
        private uint _level;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint level
        {
            get { return _level; }
            set { _level = value; }
        }
        
        private uint? _trainingFinishesAt;
        /// <summary>
        /// Optional, tag 3. It reads 0 when absent, so training_finishes_atSpecified is the only
        /// way to tell whether a value was sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"training_finishes_at", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint training_finishes_at
        {
            get { return _trainingFinishesAt ?? default(uint); }
            set { _trainingFinishesAt = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        public bool training_finishes_atSpecified
        {
            get { return _trainingFinishesAt != null; }
            // Setting true on an absent field stores 0. Setting false clears it. Repeating the
            // current state changes nothing.
            set { if (value == (_trainingFinishesAt == null)) _trainingFinishesAt = value ? this.training_finishes_at : (uint?)null; }
        }
        private bool ShouldSerializetraining_finishes_at() { return training_finishes_atSpecified; }
        private void Resettraining_finishes_at() { training_finishes_atSpecified = false; }

        private readonly global::System.Collections.Generic.List<uint> _talents = new global::System.Collections.Generic.List<uint>();
        /// <summary>
        /// Packed varints in one length-delimited block. For example, talents [1, 300] give a
        /// 3-byte payload: one byte for 1 and two for 300.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"talents", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options = global::ProtoBuf.MemberSerializationOptions.Packed)]
        public global::System.Collections.Generic.List<uint> talents
        {
            get { return _talents; }
        }
        
        private uint? _respecFinishesAt;
        /// <summary>
        /// Optional, tag 5, with the same Specified, ShouldSerialize and Reset scheme as
        /// training_finishes_at.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"respec_finishes_at", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint respec_finishes_at
        {
            get { return _respecFinishesAt ?? default(uint); }
            set { _respecFinishesAt = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        public bool respec_finishes_atSpecified
        {
            get { return _respecFinishesAt != null; }
            set { if (value == (_respecFinishesAt == null)) _respecFinishesAt = value ? this.respec_finishes_at : (uint?)null; }
        }
        private bool ShouldSerializerespec_finishes_at() { return respec_finishes_atSpecified; }
        private void Resetrespec_finishes_at() { respec_finishes_atSpecified = false; }

        private readonly global::System.Collections.Generic.List<uint> _respecTalents = new global::System.Collections.Generic.List<uint>();
        /// <summary>
        /// Second packed uint list, tag 6. It is separate from talents and independent of it:
        /// either list may be empty while the other is not.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name=@"respec_talents", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options = global::ProtoBuf.MemberSerializationOptions.Packed)]
        public global::System.Collections.Generic.List<uint> respec_talents
        {
            get { return _respecTalents; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    }

    /// <summary>
    /// Message with two required varints, a crew member id and finishes_at, under opcode 148. Both
    /// are written even when 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"CrewTraining")]
    [global::System.Serializable]
    public class CrewTraining : global::ProtoBuf.IExtensible
    {
        private uint _crewMemberId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"crew_member_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint crew_member_id
        {
            get { return _crewMemberId; }
            set { _crewMemberId = value; }
        }

        private uint _finishesAt;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"finishes_at", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint finishes_at
        {
            get { return _finishesAt; }
            set { _finishesAt = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        [global::ProtoBuf.ProtoContract(Name=@"Opcode")]
        public enum Opcode
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"OPCODE", Value=148)]
            OPCODE = 148
        }
    }

    /// <summary>
    /// Message with no declared fields, under opcode 214. A serialized instance is empty unless
    /// extension data was kept from an earlier read.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"DailyQuestRerollAvailable")]
    [global::System.Serializable]
    public class DailyQuestRerollAvailable : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        [global::ProtoBuf.ProtoContract(Name=@"Opcode")]
        public enum Opcode
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"OPCODE", Value=214)]
            OPCODE = 214
        }

    }

    /// <summary>
    /// Message grouping a list of daily QuestState entries, an optional weekly entry and three
    /// required scalars, with opcode 201.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"DailyQuestState")]
    [global::System.Serializable]
    public class DailyQuestState : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Readonly, never-null list of sub-messages under tag 1. Each entry is its own
        /// length-delimited field, and reading appends to the existing contents.
        /// </summary>
        private readonly global::System.Collections.Generic.List<QuestState> _dailies = new global::System.Collections.Generic.List<QuestState>();
        [global::ProtoBuf.ProtoMember(1, Name=@"dailies", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<QuestState> dailies
        {
            get { return _dailies; }
        }

        private QuestState _weekly;
        /// <summary>
        /// Optional single sub-message, tag 2. With DefaultValue(null), a null weekly is left out
        /// of the output.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"weekly", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QuestState weekly
        {
            get { return _weekly; }
            set { _weekly = value; }
        }

        private bool _freeRerollAvailable;
        /// <summary>
        /// Required bool, tag 3. It is always written, so false appears on the wire explicitly.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"free_reroll_available", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool free_reroll_available
        {
            get { return _freeRerollAvailable; }
            set { _freeRerollAvailable = value; }
        }

        private uint _nextQuestFrame;
        /// <summary>
        /// Required varints, tags 4 and 5. They are written even at 0 and are unsigned, so they
        /// cannot carry negative values.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"next_quest_frame", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint next_quest_frame
        {
            get { return _nextQuestFrame; }
            set { _nextQuestFrame = value; }
        }

        private uint _nextWeeklyQuestFrame;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"next_weekly_quest_frame", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint next_weekly_quest_frame
        {
            get { return _nextWeeklyQuestFrame; }
            set { _nextWeeklyQuestFrame = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        [global::ProtoBuf.ProtoContract(Name=@"Opcode")]
        public enum Opcode
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"OPCODE", Value=201)]
            OPCODE = 201
        }
    }

    /// <summary>
    /// Message with two optional unsigned counts and no required fields, under opcode 174. An
    /// instance with neither count set serializes to an empty body.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"DatabaseInfo")]
    [global::System.Serializable]
    public class DatabaseInfo : global::ProtoBuf.IExtensible
    {
        private uint? _openConnections;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"open_connections", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint open_connections
        {
            // Reads 0 when absent. open_connectionsSpecified tells a reported count of 0 apart
            // from one that was never sent.
            get { return _openConnections ?? default(uint); }
            set { _openConnections = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        public bool open_connectionsSpecified
        {
            get { return _openConnections != null; }
            // Same toggle rule as the other Specified setters: true on an absent field stores 0,
            // and false clears it.
            set { if (value == (_openConnections == null)) _openConnections = value ? this.open_connections : (uint?)null; }
        }
        private bool ShouldSerializeopen_connections() { return open_connectionsSpecified; }
        private void Resetopen_connections() { open_connectionsSpecified = false; }

        private uint? _targetOpenConnections;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"target_open_connections", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint target_open_connections
        {
            get { return _targetOpenConnections ?? default(uint); }
            set { _targetOpenConnections = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        public bool target_open_connectionsSpecified
        {
            get { return _targetOpenConnections != null; }
            // Tag 2 is independent of tag 1, so a message may carry either count alone.
            set { if (value == (_targetOpenConnections == null)) _targetOpenConnections = value ? this.target_open_connections : (uint?)null; }
        }
        private bool ShouldSerializetarget_open_connections() { return target_open_connectionsSpecified; }
        private void Resettarget_open_connections() { target_open_connectionsSpecified = false; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        [global::ProtoBuf.ProtoContract(Name=@"Opcode")]
        public enum Opcode
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"OPCODE", Value=174)]
            OPCODE = 174
        }
    }

    /// <summary>
    /// Message with a required uint id and a required ulong amount, under opcode 10024.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"DebugAddAchievementProgress")]
    [global::System.Serializable]
    public class DebugAddAchievementProgress : global::ProtoBuf.IExtensible
    {
        private uint _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }

        private ulong _prog;
        /// <summary>
        /// A ulong varint takes one to ten bytes depending on size. 127 fits in one byte, while the
        /// maximum value takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"prog", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong prog
        {
            get { return _prog; }
            set { _prog = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        [global::ProtoBuf.ProtoContract(Name=@"Opcode")]
        public enum Opcode
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"OPCODE", Value=10024)]
            OPCODE = 10024
        }
    }

    /// <summary>
    /// Message with three required varints (quest, objective and amount) under opcode 10052. All
    /// three are written even at 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"DebugAddQuestProgress")]
    [global::System.Serializable]
    public class DebugAddQuestProgress : global::ProtoBuf.IExtensible
    {
        private uint _quest;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"quest", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint quest
        {
            get { return _quest; }
            set { _quest = value; }
        }

        private uint _objective;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"objective", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint objective
        {
            get { return _objective; }
            set { _objective = value; }
        }

        private uint _amount;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint amount
        {
            get { return _amount; }
            set { _amount = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        [global::ProtoBuf.ProtoContract(Name=@"Opcode")]
        public enum Opcode
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"OPCODE", Value=10052)]
            OPCODE = 10052
        }
    }

    /// <summary>
    /// Message with one required string, tag 1, under opcode 10034.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"DebugAdInfo")]
    [global::System.Serializable]
    public class DebugAdInfo : global::ProtoBuf.IExtensible
    {
        private string _name;
        /// <summary>
        /// Strings are written as length-prefixed UTF-8 under tag 1. The field is marked required,
        /// so the other side expects it in every message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        [global::ProtoBuf.ProtoContract(Name=@"Opcode")]
        public enum Opcode
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"OPCODE", Value=10034)]
            OPCODE = 10034
        }
    }

    /// <summary>
    /// Message with a single signed int under opcode 10031.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"DebugAdjustServerTimeOffset")]
    [global::System.Serializable]
    public class DebugAdjustServerTimeOffset : global::ProtoBuf.IExtensible
    {
        private int _offset;
        /// <summary>
        /// Uses tag 2 and leaves tag 1 unused, so the tag must stay 2 to match peers.
        /// TwosComplement on a negative int writes a ten-byte varint, so -1 takes ten bytes while 1
        /// takes one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"offset", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int offset
        {
            get { return _offset; }
            set { _offset = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        [global::ProtoBuf.ProtoContract(Name=@"Opcode")]
        public enum Opcode
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"OPCODE", Value=10031)]
            OPCODE = 10031
        }
    }

    /// <summary>
    /// Same shape as DebugAdInfo, with a required string name under tag 1, but under opcode 10032.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"DebugAdPlacement")]
    [global::System.Serializable]
    public class DebugAdPlacement : global::ProtoBuf.IExtensible
    {
        private string _name;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        [global::ProtoBuf.ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {

            [global::ProtoBuf.ProtoEnum(Name = @"OPCODE", Value = 10032)]
            OPCODE = 10032
        }
    }

    /// <summary>
    /// Another single-string message, tag 1, under opcode 10033. Its wire layout is the same as
    /// DebugAdInfo and DebugAdPlacement, so only the opcode tells them apart.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"DebugAdShow")]
    [global::System.Serializable]
    public class DebugAdShow : global::ProtoBuf.IExtensible
    {
        private string _name;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        [global::ProtoBuf.ProtoContract(Name=@"Opcode")]
        public enum Opcode
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"OPCODE", Value=10033)]
            OPCODE = 10033
        }
    }

    /// <summary>
    /// Message with no declared fields, under opcode 10041. Its serialized body is empty apart from
    /// any kept extension data.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"DebugAllItems")]
    [global::System.Serializable]
    public class DebugAllItems : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        [global::ProtoBuf.ProtoContract(Name=@"Opcode")]
        public enum Opcode
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"OPCODE", Value=10041)]
            OPCODE = 10041
        }
    }

    /// <summary>
    /// Message with one required string, type, under tag 1 and opcode 10036.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"DebugAnalyticsEvent")]
    [global::System.Serializable]
    public class DebugAnalyticsEvent : global::ProtoBuf.IExtensible
    {
        private string _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string type
        {
            get { return _type; }
            set { _type = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        [global::ProtoBuf.ProtoContract(Name=@"Opcode")]
        public enum Opcode
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"OPCODE", Value=10036)]
            OPCODE = 10036
        }
    }

    /// <summary>
    /// Message with no declared fields, under opcode 10039. Like DebugAllItems, it carries meaning
    /// only through its type and opcode.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"DebugAssert")]
    [global::System.Serializable]
    public class DebugAssert : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        [global::ProtoBuf.ProtoContract(Name=@"Opcode")]
        public enum Opcode
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"OPCODE", Value=10039)]
            OPCODE = 10039
        }
    }
}
