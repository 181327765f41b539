/*
 * Protobuf-net contract for a message with an optional unsigned quest_type_id. The value lives in
 * a nullable field, so a missing id is distinct from 0.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"DebugGiveDailyQuest")]
    [Serializable]
    public class DebugGiveDailyQuest : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 10055)]
            OPCODE = 10055,
        }

        private uint? _questTypeId;

        [ProtoMember(1, IsRequired = false, Name = @"quest_type_id", DataFormat = DataFormat.TwosComplement)]
        public uint quest_type_id
        {
            // An unset id reads as 0, so check quest_type_idSpecified to tell a real 0 from a
            // missing id.
            get { return _questTypeId ?? default(uint); }
            set { _questTypeId = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool quest_type_idSpecified
        {
            get { return _questTypeId != null; }
            // Example: on a fresh message, setting quest_type_idSpecified = true stores 0 and
            // makes the field serialize. Setting it back to false restores null, and the field is
            // omitted again.
            set { if (value == (_questTypeId == null)) _questTypeId = value ? this.quest_type_id : (uint?) null; }
        }

        private bool ShouldSerializequest_type_id() { return quest_type_idSpecified; }
        private void Resetquest_type_id() { quest_type_idSpecified = false; }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
