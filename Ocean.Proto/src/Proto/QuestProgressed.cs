/*
 * Defines a quest-progress notice under opcode 210, with three required varints: quest id,
 * progress and objective index. Its fields overlap QuestObjectiveProgressed but use a different
 * tag order, with objective index as tag 3 here and tag 2 there. The two classes share no code, so
 * each must be encoded and decoded with its own contract.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    /// <summary>
    ///     QuestProgressed: Informs the client that the player has progressed through quest steps.
    /// </summary>
    [ProtoContract(Name = @"QuestProgressed")]
    [Serializable]
    public class QuestProgressed : IExtensible
    {
		[ProtoContract(Name = @"Opcode")]
		public enum Opcode
		{				
            [ProtoEnum(Name = @"OPCODE", Value = 210)]
			OPCODE = 210,
		}

        private uint _questId;
        private uint _progress;
        private uint _objectiveIndex;

        [ProtoMember(1, IsRequired = true, Name = @"quest_id", DataFormat = DataFormat.TwosComplement)]
        public uint quest_id
        {
            get { return _questId; }
            set { _questId = value; }
        }

        /// <summary>
        /// Required and unsigned, so a progress of 0 is still written, costing two bytes with its
        /// key.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"progress", DataFormat = DataFormat.TwosComplement)]
        public uint progress
        {
            get { return _progress; }
            set { _progress = value; }
        }

        [ProtoMember(3, IsRequired = true, Name = @"objective_index", DataFormat = DataFormat.TwosComplement)]
        public uint objective_index
        {
            get { return _objectiveIndex; }
            set { _objectiveIndex = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
