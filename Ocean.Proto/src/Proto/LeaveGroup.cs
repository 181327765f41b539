/*
 * Describes a protobuf-net message whose single required field is a group type enum from
 * Ocean.Data.Group. It also has a nested enum holding 167 and an extension store for unmapped
 * fields.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"LeaveGroup")]
    [Serializable]
    public class LeaveGroup : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 167)]
            OPCODE = 167,
        }

        private Ocean.Data.Group.Type _groupType;

        /// <summary>
        /// The enum is written as a varint of its underlying value, and it is present even when it
        /// is the zero member.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"group_type", DataFormat = DataFormat.TwosComplement)]
        public Ocean.Data.Group.Type group_type
        {
            get { return _groupType; }
            set { _groupType = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
