/*
 * Defines the quest-step completion notice under opcode 202, with one required quest id varint. It
 * carries no step index. Unknown incoming fields survive in the extension object and are written
 * back on re-encode.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    /// <summary>
    ///     QuestStepComplete: Informs the client that the player has completed a Quest step.
    /// </summary>
    [ProtoContract(Name = @"QuestStepComplete")]
    [Serializable]
    public class QuestStepComplete : IExtensible
    {
		[ProtoContract(Name = @"Opcode")]
		public enum Opcode
		{				
            [ProtoEnum(Name = @"OPCODE", Value = 202)]
			OPCODE = 202,
		}

        /// <summary>
        /// Always written under tag 1, even when 0.
        /// </summary>
        private uint _questId;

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
