using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"RerollDailyQuest")]
    [Serializable]
    public class RerollDailyQuest : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 206)]
            OPCODE = 206,
        }

        private uint _questId;

        /// <summary>
        /// Required unsigned varint, so an id of 0 is still written, as one tag byte and one value
        /// byte.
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
