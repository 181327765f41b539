using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"NewDailyQuest")]
    [Serializable]
    public class NewDailyQuest : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 208)]
            OPCODE = 208,
        }

        private QuestState _daily;
        private uint? _nextQuestFrame;

        [ProtoMember(1, IsRequired = false, Name = @"daily", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QuestState daily
        {
            get { return _daily; }
            set { _daily = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"next_quest_frame", DataFormat = DataFormat.TwosComplement)]
        public uint next_quest_frame
        {
            // Returns 0 when unset; next_quest_frameSpecified separates that from a stored 0.
            get { return _nextQuestFrame ?? default(uint); }
            set { _nextQuestFrame = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool next_quest_frameSpecified
        {
            get { return _nextQuestFrame != null; }
            // Turning presence on while unset stores 0; turning it off while set clears the value.
            set { if (value == (_nextQuestFrame == null)) _nextQuestFrame = value ? this.next_quest_frame : (uint?) null; }
        }

        private bool ShouldSerializenext_quest_frame() { return next_quest_frameSpecified; }
        private void Resetnext_quest_frame() { next_quest_frameSpecified = false; }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
