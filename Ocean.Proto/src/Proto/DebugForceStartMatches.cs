/*
 * Protobuf-net contract for a message with one optional flag, fill_with_bots. The flag is stored
 * as a nullable bool so the message can tell "not sent" apart from false.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"DebugForceStartMatches")]
    [Serializable]
    public class DebugForceStartMatches : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 10009)]
            OPCODE = 10009,
        }

        /// <summary>
        /// Null until set; reads as false through the public property.
        /// </summary>
        private bool? _fillWithBots;

        [ProtoMember(1, IsRequired = false, Name = @"fill_with_bots", DataFormat = DataFormat.Default)]
        public bool fill_with_bots
        {
            get { return _fillWithBots ?? default(bool); }
            set { _fillWithBots = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool fill_with_botsSpecified
        {
            get { return _fillWithBots != null; }
            // Setting true on an unset flag stores false explicitly, so the field will be written.
            // Setting false drops the value, so the field is omitted.
            set { if (value == (_fillWithBots == null)) _fillWithBots = value ? this.fill_with_bots : (bool?) null; }
        }

        /// <summary>
        /// Protobuf-net locates both methods by name: the first gates writing the field, and the
        /// second clears it.
        /// </summary>
        private bool ShouldSerializefill_with_bots() { return fill_with_botsSpecified; }
        private void Resetfill_with_bots() { fill_with_botsSpecified = false; }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
