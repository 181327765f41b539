#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Ocean.Proto
{

    /// <summary>
    /// Two required nested Vector3 messages, fields 1 and 2, written with the default format for
    /// embedded messages, which is length-prefixed.
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"AABB3")]
    public class AABB3 : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Starts as null until set or read, because Vector3 is held by reference here and has no
        /// initializer.
        /// </summary>
        private Vector3 _centre;
        /// <summary>
        /// IsRequired makes protobuf-net always emit this field, even when the value equals its
        /// default, instead of skipping it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"centre", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Vector3 centre
        {
            get => _centre;
            set => _centre = value;
        }
        private Vector3 _extent;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"extent", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Vector3 extent
        {
            get => _extent;
            set => _extent = value;
        }
        /// <summary>
        /// Holds fields whose numbers this contract does not declare, so they are written back
        /// unchanged instead of being dropped.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Called by protobuf-net; with createIfMissing false it can return null when nothing was
        /// stored, and with true it allocates the store on first use.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Has no Opcode of its own and is only seen here as the element type of
    /// AchievementData.achievements.
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"Achievement")]
    public class Achievement : global::ProtoBuf.IExtensible
    {
        private uint _id;
        /// <summary>
        /// TwosComplement writes a plain varint with no zigzag step, for example 300 becomes the
        /// two bytes 0xAC 0x02, and a uint takes at most five bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint id
        {
            get => _id;
            set => _id = value;
        }
        private uint _achievedTier;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"achieved_tier", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint achieved_tier
        {
            get => _achievedTier;
            set => _achievedTier = value;
        }
        private uint _rewardsClaimed;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"rewards_claimed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint rewards_claimed
        {
            get => _rewardsClaimed;
            set => _rewardsClaimed = value;
        }
        /// <summary>
        /// A ulong varint can take up to ten bytes, so large progress values cost more space than
        /// the uint fields.
        /// </summary>
        private ulong _progress;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"progress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong progress
        {
            get => _progress;
            set => _progress = value;
        }
        private uint _level;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint level
        {
            get => _level;
            set => _level = value;
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Wraps a repeated list of Achievement entries under field 1, with opcode 92.
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"AchievementData")]
    public class AchievementData : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// Readonly and never null, so protobuf-net adds decoded items into this same instance, and
        /// reading into an existing object appends to entries already present.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Achievement> _achievements = new global::System.Collections.Generic.List<Achievement>();
        /// <summary>
        /// Not marked required, so an empty list writes no bytes, and each element is emitted as
        /// its own field 1 entry.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"achievements", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Achievement> achievements => _achievements;
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        /// <summary>
        /// A one-value enum nested per message, so each contract carries its number as a
        /// compile-time constant, here 92.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"Opcode")]
        public enum Opcode
        {
            [global::ProtoBuf.ProtoEnum(Name=@"OPCODE", Value=92)]
            OPCODE = 92,
        }
        
    }

    /// <summary>
    /// Pairs an achievement id with a 64-bit progress count, both required varints, opcode 180.
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"AchievementProgress")]
    public class AchievementProgress : global::ProtoBuf.IExtensible
    {
        private uint _achievementId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"achievement_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint achievement_id
        {
            get => _achievementId;
            set => _achievementId = value;
        }
        private ulong _progress;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"progress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong progress
        {
            get => _progress;
            set => _progress = value;
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [global::ProtoBuf.ProtoContract(Name=@"Opcode")]
        public enum Opcode
        {
            [global::ProtoBuf.ProtoEnum(Name=@"OPCODE", Value=180)]
            OPCODE = 180,
        }
        
    }

    /// <summary>
    /// Carries a required id and tier as varints, opcode 89.
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"AchievementUnlocked")]
    public class AchievementUnlocked : global::ProtoBuf.IExtensible
    {
        private uint _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint id
        {
            get => _id;
            set => _id = value;
        }
        private uint _tier;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"tier", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint tier
        {
            get => _tier;
            set => _tier = value;
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [global::ProtoBuf.ProtoContract(Name=@"Opcode")]
        public enum Opcode
        {
            [global::ProtoBuf.ProtoEnum(Name=@"OPCODE", Value=89)]
            OPCODE = 89,
        }
        
    }

    /// <summary>
    /// Declares no data fields, so its encoded body is empty unless the extension store holds
    /// unknown fields, opcode 1.
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"Ack")]
    public class Ack : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [global::ProtoBuf.ProtoContract(Name=@"Opcode")]
        public enum Opcode
        {
            [global::ProtoBuf.ProtoEnum(Name=@"OPCODE", Value=1)]
            OPCODE = 1,
        }
        
    }

    /// <summary>
    /// Carries a single required frame number as a varint, opcode 182.
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"AckSyncPhys")]
    public class AckSyncPhys : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Defaults to 0, and being required, a 0 is still written as an explicit field rather than
        /// omitted.
        /// </summary>
        private uint _frame;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"frame", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint frame
        {
            get => _frame;
            set => _frame = value;
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [global::ProtoBuf.ProtoContract(Name=@"Opcode")]
        public enum Opcode
        {
            [global::ProtoBuf.ProtoEnum(Name=@"OPCODE", Value=182)]
            OPCODE = 182,
        }
        
    }

}
