/*
 * Names one quest by its unsigned id in required field 1 of a protobuf message, tagged by a nested
 * opcode constant.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"DebugRerollDailyQuest")]
    [Serializable]
    public class DebugRerollDailyQuest : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 10053)]
            OPCODE = 10053,
        }

        private uint _questId;

        /// <summary>
        /// Because the field is required, protobuf-net writes it even when the id is 0.
        /// TwosComplement encodes the id as a plain varint, so 300 takes two bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"quest_id", DataFormat = DataFormat.TwosComplement)]
        public uint quest_id
        {
            get { return _questId; }
            set { _questId = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
