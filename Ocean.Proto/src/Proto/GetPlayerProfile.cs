/*
 * Carries one required user_id in field 1, written as a varint, plus the usual extension object
 * for unknown fields.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"GetPlayerProfile")]
    [Serializable]
    public class GetPlayerProfile : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 185)]
            OPCODE = 185,
        }

        private uint _userId;

        /// <summary>
        /// Required, so a user_id of 0 still goes on the wire.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"user_id", DataFormat = DataFormat.TwosComplement)]
        public uint user_id
        {
            get { return _userId; }
            set { _userId = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
