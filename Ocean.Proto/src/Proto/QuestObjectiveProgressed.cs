/*
 * Defines a progress notice for one quest objective under opcode 203, with three required varints:
 * the quest id, the objective's index and the amount of progress. Because delta is unsigned, it
 * can only express zero or positive progress.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"QuestObjectiveProgressed")]
    [Serializable]
    public class QuestObjectiveProgressed : IExtensible
    {
		[ProtoContract(Name = @"Opcode")]
		public enum Opcode
		{				
            [ProtoEnum(Name = @"OPCODE", Value = 203)]
			OPCODE = 203,
		}

        private uint _questId;
        /// <summary>
        /// Not range-checked here against any objective count.
        /// </summary>
        private uint _objectiveIndex;
        private uint _delta;

        [ProtoMember(1, IsRequired = true, Name = @"quest_id", DataFormat = DataFormat.TwosComplement)]
        public uint quest_id
        {
            get { return _questId; }
            set { _questId = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"objective_index", DataFormat = DataFormat.TwosComplement)]
        public uint objective_index
        {
            get { return _objectiveIndex; }
            set { _objectiveIndex = value; }
        }

        /// <summary>
        /// Unsigned varint, so values below 128 take one byte; for example, a delta of 5 is sent as
        /// 0x05 after its key 0x18.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = @"delta", DataFormat = DataFormat.TwosComplement)]
        public uint delta
        {
            get { return _delta; }
            set { _delta = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
