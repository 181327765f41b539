/*
 * Describes one group as a protobuf message. It holds a fixed 64-bit Group id, optional
 * Ocean.Data.Group.Properties, and varint counters for capacity, rating, latest_message_sequence,
 * total_invites and total_join_requests. Three repeated MemberInfo lists hold members, invites and
 * join requests, and these are filled in place on read. GroupMembership wraps this type as its
 * optional info field.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"GroupInfo")]
    [Serializable]
    public class GroupInfo : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 114)]
            OPCODE = 114,
        }

        private ulong _group;
        private readonly List<MemberInfo> _members = new List<MemberInfo>();
        /// <summary>
        /// Optional and null by default; a null value is not written.
        /// </summary>
        private Ocean.Data.Group.Properties _properties;
        private uint _capacity;
        private uint _rating;
        /// <summary>
        /// These lists are kept apart from the totals below. Nothing here ties total_invites to
        /// invites.Count, so the two can differ, and each is sent as given.
        /// </summary>
        private readonly List<MemberInfo> _invites = new List<MemberInfo>();
        private readonly List<MemberInfo> _joinRequests = new List<MemberInfo>();
        private uint _latestMessageSequence;
        private uint _totalInvites;
        private uint _totalJoinRequests;

        /// <summary>
        /// Takes eight bytes on the wire for every id, whatever its value.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"Group", DataFormat = DataFormat.FixedSize)]
        public ulong Group
        {
            get { return _group; }
            set { _group = value; }
        }

        /// <summary>
        /// Each MemberInfo is written as its own field-2 entry, in list order. An empty list adds
        /// no bytes.
        /// </summary>
        [ProtoMember(2, Name = @"members", DataFormat = DataFormat.Default)]
        public List<MemberInfo> members
        {
            get { return _members; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"properties", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Ocean.Data.Group.Properties properties
        {
            get { return _properties; }
            set { _properties = value; }
        }

        /// <summary>
        /// Required varints: each one is written even when it is 0.
        /// </summary>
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

        /// <summary>
        /// Field 6, with the same in-place list handling as members.
        /// </summary>
        [ProtoMember(6, Name = @"invites", DataFormat = DataFormat.Default)]
        public List<MemberInfo> invites
        {
            get { return _invites; }
        }

        [ProtoMember(7, Name = @"join_requests", DataFormat = DataFormat.Default)]
        public List<MemberInfo> join_requests
        {
            get { return _joinRequests; }
        }

        /// <summary>
        /// Also required, so a sequence of 0 is still sent.
        /// </summary>
        [ProtoMember(8, IsRequired = true, Name = @"latest_message_sequence", DataFormat = DataFormat.TwosComplement)]
        public uint latest_message_sequence
        {
            get { return _latestMessageSequence; }
            set { _latestMessageSequence = value; }
        }

        [ProtoMember(9, IsRequired = true, Name = @"total_invites", DataFormat = DataFormat.TwosComplement)]
        public uint total_invites
        {
            get { return _totalInvites; }
            set { _totalInvites = value; }
        }

        [ProtoMember(10, IsRequired = true, Name = @"total_join_requests", DataFormat = DataFormat.TwosComplement)]
        public uint total_join_requests
        {
            get { return _totalJoinRequests; }
            set { _totalJoinRequests = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
