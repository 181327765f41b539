/*
 * Carries an optional millisecond count in a protobuf message, tagged by a nested opcode constant.
 * A nullable backing field records presence, and protobuf-net writes field 1 only when
 * ShouldSerializemsec reports it is set.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"DebugStallPersist")]
    [Serializable]
    public class DebugStallPersist : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 10051)]
            OPCODE = 10051,
        }

        /// <summary>
        /// Null means no value. Reading msec then returns 0, which looks the same as an explicit 0
        /// unless msecSpecified is checked.
        /// </summary>
        private uint? _msec;

        [ProtoMember(1, IsRequired = false, Name = @"msec", DataFormat = DataFormat.TwosComplement)]
        public uint msec
        {
            get { return _msec ?? default(uint); }
            set { _msec = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool msecSpecified
        {
            get { return _msec != null; }
            // Setting true while unset stores 0 as an explicit value. Setting false while set
            // clears it back to null. Other calls change nothing.
            set { if (value == (_msec == null)) _msec = value ? this.msec : (uint?) null; }
        }

        private bool ShouldSerializemsec() { return msecSpecified; }
        private void Resetmsec() { msecSpecified = false; }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
