/*
 * Defines a protobuf-net message with one required unsigned field, user, and a store for unknown
 * fields so that data this class does not declare survives a read and rewrite.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"CancelGuildInvite")]
    [Serializable]
    public class CancelGuildInvite : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 192)]
            OPCODE = 192,
        }

        private uint _user;

        /// <summary>
        /// Written as a varint under tag 1, and because the member is required it is written even
        /// when it is 0.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"user", DataFormat = DataFormat.TwosComplement)]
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
