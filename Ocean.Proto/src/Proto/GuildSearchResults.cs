/*
 * Returns a guild search as a required status in field 1 and a repeated list of nested Guild
 * entries in field 2. Each Guild carries a fixed 64-bit address, optional group properties, and
 * required varint member_count, capacity and rating. Every type here keeps unknown fields in its
 * own extension object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"GuildSearchResults")]
    [Serializable]
    public class GuildSearchResults : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 38)]
            OPCODE = 38,
        }

        /// <summary>
        /// The members start at 1, so a fresh instance holds 0 in status, which names no member,
        /// until status is set.
        /// </summary>
        [ProtoContract(Name = @"SearchStatus")]
        public enum SearchStatus
        {
            [ProtoEnum(Name = @"Launched", Value = 1)]
            Launched = 1,
            [ProtoEnum(Name = @"Comprehensive", Value = 2)]
            Comprehensive = 2,
        }

        /// <summary>
        /// Nested message for one search hit. It has counts but no member lists, unlike GroupInfo.
        /// </summary>
        [ProtoContract(Name = @"Guild")]
        [Serializable]
        public class Guild : IExtensible
        {
            private ulong _address;
            private Ocean.Data.Group.Properties _properties;
            private uint _memberCount;
            private uint _capacity;
            private uint _rating;

            /// <summary>
            /// Takes a fixed 8 bytes for every address value.
            /// </summary>
            [ProtoMember(1, IsRequired = true, Name = @"address", DataFormat = DataFormat.FixedSize)]
            public ulong address
            {
                get { return _address; }
                set { _address = value; }
            }

            [ProtoMember(2, IsRequired = false, Name = @"properties", DataFormat = DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(null)]
            public Ocean.Data.Group.Properties properties
            {
                get { return _properties; }
                set { _properties = value; }
            }

            /// <summary>
            /// Required, so each count goes on the wire even when it is 0. Nothing here checks
            /// member_count against capacity.
            /// </summary>
            [ProtoMember(3, IsRequired = true, Name = @"member_count", DataFormat = DataFormat.TwosComplement)]
            public uint member_count
            {
                get { return _memberCount; }
                set { _memberCount = value; }
            }

            [ProtoMember(4, IsRequired = true, Name = @"capacity", DataFormat = DataFormat.TwosComplement)]
            public uint capacity
            {
                get { return _capacity; }
                set { _capacity = value; }
            }

            [ProtoMember(5, IsRequired = true, Name = @"rating", DataFormat = DataFormat.TwosComplement)]
            public uint rating
            {
                get { return _rating; }
                set { _rating = value; }
            }

            private IExtension extensionObject;

            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }

        private GuildSearchResults.SearchStatus _status;
        /// <summary>
        /// Created once and reached only through the getter. Deserialization adds Guild entries to
        /// it in wire order, and an empty list writes nothing.
        /// </summary>
        private readonly List<GuildSearchResults.Guild> _guilds = new List<GuildSearchResults.Guild>();

        /// <summary>
        /// Required, and written as a varint of the enum's number: Launched goes out as 1 and
        /// Comprehensive as 2.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"status", DataFormat = DataFormat.TwosComplement)]
        public GuildSearchResults.SearchStatus status
        {
            get { return _status; }
            set { _status = value; }
        }

        [ProtoMember(2, Name = @"guilds", DataFormat = DataFormat.Default)]
        public List<GuildSearchResults.Guild> guilds
        {
            get { return _guilds; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
