/*
 * Defines the quest-completion notice under opcode 204, carrying one required quest id varint.
 * Fields with unknown tags are kept in the extension object so that a re-encode keeps them.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    /// <summary>
    ///     QuestComplete: Informs the client that the player has completed a Quest.
    /// </summary>
    [ProtoContract(Name = @"QuestComplete")]
    [Serializable]
    public class QuestComplete : IExtensible
    {
		[ProtoContract(Name = @"Opcode")]
		public enum Opcode
		{				
            [ProtoEnum(Name = @"OPCODE", Value = 204)]
			OPCODE = 204,
		}

        /// <summary>
        /// Required, so an id of 0 is still written under tag 1.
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
