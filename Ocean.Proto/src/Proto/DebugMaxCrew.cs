/*
 * Protobuf-net contract for a message with an optional unsigned max_level, held in a nullable
 * field so that an absent value can be detected.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"DebugMaxCrew")]
    [Serializable]
    public class DebugMaxCrew : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 10040)]
            OPCODE = 10040,
        }

        private uint? _maxLevel;

        [ProtoMember(1, IsRequired = false, Name = @"max_level", DataFormat = DataFormat.TwosComplement)]
        public uint max_level
        {
            // Reads 0 when unset; max_levelSpecified is the only way to tell that from an explicit
            // 0.
            get { return _maxLevel ?? default(uint); }
            set { _maxLevel = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool max_levelSpecified
        {
            get { return _maxLevel != null; }
            // Setting true on an unset value stores 0, so the field serializes. Setting false
            // returns it to null, so the field is omitted.
            set { if (value == (_maxLevel == null)) _maxLevel = value ? this.max_level : (uint?) null; }
        }

        private bool ShouldSerializemax_level() { return max_levelSpecified; }
        private void Resetmax_level() { max_levelSpecified = false; }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
