/*
 * Defines a quest's full state as a nested message with no opcode. It holds a required quest id,
 * type id and step index, a repeated list of progress values, a repeated list of Reward messages
 * and a required State enum. The two lists are get-only and created at construction, so decoding
 * appends into them and callers edit them in place. Empty lists add nothing to the encoded form.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    /// <summary>
    ///     represents state of a quest:
    /// </summary>
    [ProtoContract(Name = @"QuestState")]
    [Serializable]
    public class QuestState : IExtensible
    {
		/// <summary>
		/// States are numbered 1 to 3, so a new QuestState holds 0, which names no member, until
		/// state is set. Because the field is required, that 0 is still written.
		/// </summary>
		[ProtoContract(Name = @"State")]
		public enum State
		{				
            [ProtoEnum(Name = @"NEW", Value = 1)]
			NEW = 1,
            [ProtoEnum(Name = @"IN_PROGRESS", Value = 2)]
			IN_PROGRESS = 2,
            [ProtoEnum(Name = @"CLAIMED", Value = 3)]
			CLAIMED = 3,
		}

        private uint _questId;
        private uint _questTypeId;
        private uint _stepIndex;
        private readonly List<uint> _progress = new List<uint>();
        private readonly List<Reward> _reward = new List<Reward>();
        private QuestState.State _state;

        [ProtoMember(1, IsRequired = true, Name = @"quest_id", DataFormat = DataFormat.TwosComplement)]
        public uint quest_id
        {
            get { return _questId; }
            set { _questId = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"quest_type_id", DataFormat = DataFormat.TwosComplement)]
        public uint quest_type_id
        {
            get { return _questTypeId; }
            set { _questTypeId = value; }
        }

        [ProtoMember(3, IsRequired = true, Name = @"step_index", DataFormat = DataFormat.TwosComplement)]
        public uint step_index
        {
            get { return _stepIndex; }
            set { _stepIndex = value; }
        }

        /// <summary>
        /// Each element is written as its own varint under tag 4, since the member requests no
        /// packed encoding.
        /// </summary>
        [ProtoMember(4, Name = @"progress", DataFormat = DataFormat.TwosComplement)]
        public List<uint> progress
        {
            get { return _progress; }
        }

        [ProtoMember(5, Name = @"reward", DataFormat = DataFormat.Default)]
        public List<Reward> reward
        {
            get { return _reward; }
        }

        [ProtoMember(6, IsRequired = true, Name = @"state", DataFormat = DataFormat.TwosComplement)]
        public QuestState.State state
        {
            get { return _state; }
            set { _state = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
