/*
 * Describes one user entry: a required user id, a required Status value and an optional name. It
 * has no opcode of its own and appears as an element inside other messages such as Friends.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"Friend")]
    [Serializable]
    public class Friend : IExtensible
    {
        /// <summary>
        /// Members are numbered 1 to 4, and those numbers are what goes on the wire.
        /// </summary>
        [ProtoContract(Name = @"Status")]
        public enum Status
        {
            [ProtoEnum(Name = @"InRoom", Value = 1)]
            InRoom = 1,
            [ProtoEnum(Name = @"InMatchmaking", Value = 2)]
            InMatchmaking = 2,
            [ProtoEnum(Name = @"InGarden", Value = 3)]
            InGarden = 3,
            [ProtoEnum(Name = @"Online", Value = 4)]
            Online = 4,
        }

        private uint _userId;
        /// <summary>
        /// A new Friend holds 0 here, which matches none of the named Status members.
        /// </summary>
        private Friend.Status _status;
        private string _name;

        [ProtoMember(1, IsRequired = true, Name = @"user_id", DataFormat = DataFormat.TwosComplement)]
        public uint user_id
        {
            get { return _userId; }
            set { _userId = value; }
        }

        /// <summary>
        /// Because the field is required, the status is always written as the varint of its enum
        /// number, for example 4 for Online.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"status", DataFormat = DataFormat.TwosComplement)]
        public Friend.Status status
        {
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// The optional flag and DefaultValue(null) let protobuf-net omit the name when it is null.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
