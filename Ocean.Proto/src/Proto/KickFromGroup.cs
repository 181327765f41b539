/*
 * Has the same layout as InviteToGroup, a required group kind and a required user number, under
 * its own opcode constant.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"KickFromGroup")]
    [Serializable]
    public class KickFromGroup : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 166)]
            OPCODE = 166,
        }

        private Ocean.Data.Group.Type _groupType;
        private uint _user;

        /// <summary>
        /// group_type is written as the numeric value of the enum member.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"group_type", DataFormat = DataFormat.TwosComplement)]
        public Ocean.Data.Group.Type group_type
        {
            get { return _groupType; }
            set { _groupType = value; }
        }

        /// <summary>
        /// user is a required varint, and 0 is still written, so a reader cannot tell an unset user
        /// from user 0.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"user", DataFormat = DataFormat.TwosComplement)]
        public uint user
        {
            get { return _user; }
            set { _user = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
