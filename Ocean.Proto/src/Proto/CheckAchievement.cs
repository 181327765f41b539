/*
 * Defines a protobuf-net message with a single required unsigned achievement_id under tag 1, plus
 * extension storage for fields it does not declare.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"CheckAchievement")]
    [Serializable]
    public class CheckAchievement : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 9)]
            OPCODE = 9,
        }

        private uint _achievementId;

        /// <summary>
        /// The field is a required varint, so the id is written even when it is 0 and is always
        /// present when the message is read.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"achievement_id", DataFormat = DataFormat.TwosComplement)]
        public uint achievement_id
        {
            get { return _achievementId; }
            set { _achievementId = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
