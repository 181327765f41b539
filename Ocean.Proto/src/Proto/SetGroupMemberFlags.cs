/*
 * Sets flags for one user within a group of a given type, as a protobuf-net message with opcode
 * 169; all three fields are required and written in the TwosComplement format even when zero.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"SetGroupMemberFlags")]
    [Serializable]
    public class SetGroupMemberFlags : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 169)]
            OPCODE = 169,
        }

        /// <summary>
        /// Group type, user and flags are fields 1 to 3 in this order; those numbers are the wire
        /// tags, so renumbering breaks reading of messages already written.
        /// </summary>
        private Ocean.Data.Group.Type _groupType;
        private uint _user;
        private Ocean.Data.Group.MemberFlags _flags;

        [ProtoMember(1, IsRequired = true, Name = @"group_type", DataFormat = DataFormat.TwosComplement)]
        public Ocean.Data.Group.Type group_type
        {
            get { return _groupType; }
            set { _groupType = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"user", DataFormat = DataFormat.TwosComplement)]
        public uint user
        {
            get { return _user; }
            set { _user = value; }
        }

        [ProtoMember(3, IsRequired = true, Name = @"flags", DataFormat = DataFormat.TwosComplement)]
        public Ocean.Data.Group.MemberFlags flags
        {
            get { return _flags; }
            set { _flags = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
