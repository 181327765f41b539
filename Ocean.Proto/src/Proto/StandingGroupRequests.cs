/*
 * Defines a protobuf-net message holding two repeated lists of the nested Request type, one under
 * field 1 and one under field 2. Each Request pairs a required 64-bit group value with an optional
 * properties value. The lists are created with the instance and have no setters, so reading a
 * message adds the decoded entries into the existing lists, and callers change them only by adding
 * or removing items.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"StandingGroupRequests")]
    [Serializable]
    public class StandingGroupRequests : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 197)]
            OPCODE = 197,
        }

        [ProtoContract(Name = @"Request")]
        [Serializable]
        public class Request : IExtensible
        {
            private ulong _group;
            private Ocean.Data.Group.Properties _properties;

            /// <summary>
            /// FixedSize writes the ulong as eight raw bytes, whatever its value.
            /// </summary>
            [ProtoMember(1, IsRequired = true, Name = @"Group", DataFormat = DataFormat.FixedSize)]
            public ulong Group
            {
                get { return _group; }
                set { _group = value; }
            }

            /// <summary>
            /// Null is its declared default, so an unset properties value is not written.
            /// </summary>
            [ProtoMember(2, IsRequired = false, Name = @"properties", DataFormat = DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(null)]
            public Ocean.Data.Group.Properties properties
            {
                get { return _properties; }
                set { _properties = value; }
            }

            private IExtension extensionObject;

            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }

        /// <summary>
        /// Readonly, so the list is never null and never replaced; each entry is written as its own
        /// field 1 record.
        /// </summary>
        private readonly List<StandingGroupRequests.Request> _receivedInvites = new List<StandingGroupRequests.Request>();
        private readonly List<StandingGroupRequests.Request> _sentJoinRequests = new List<StandingGroupRequests.Request>();

        [ProtoMember(1, Name = @"received_invites", DataFormat = DataFormat.Default)]
        public List<StandingGroupRequests.Request> received_invites
        {
            get { return _receivedInvites; }
        }

        [ProtoMember(2, Name = @"sent_join_requests", DataFormat = DataFormat.Default)]
        public List<StandingGroupRequests.Request> sent_join_requests
        {
            get { return _sentJoinRequests; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
