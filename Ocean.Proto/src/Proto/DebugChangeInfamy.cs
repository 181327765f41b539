/*
 * Defines a protobuf-net message with two optional signed integers, absolute_value and delta, each
 * with nullable storage and a Specified flag so that an unset member is left out of the output.
 * Each member is tracked independently, so a message may carry either, both or neither.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"DebugChangeInfamy")]
    [Serializable]
    public class DebugChangeInfamy : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 10035)]
            OPCODE = 10035,
        }

        private int? _absoluteValue;
        private int? _delta;

        /// <summary>
        /// TwosComplement writes an int as a plain varint, so a negative value such as -5 takes ten
        /// bytes on the wire, while 5 takes one.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"absolute_value", DataFormat = DataFormat.TwosComplement)]
        public int absolute_value
        {
            get { return _absoluteValue ?? default(int); }
            set { _absoluteValue = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool absolute_valueSpecified
        {
            get { return _absoluteValue != null; }
            set { if (value == (_absoluteValue == null)) _absoluteValue = value ? this.absolute_value : (int?) null; }
        }

        private bool ShouldSerializeabsolute_value() { return absolute_valueSpecified; }
        private void Resetabsolute_value() { absolute_valueSpecified = false; }

        [ProtoMember(2, IsRequired = false, Name = @"delta", DataFormat = DataFormat.TwosComplement)]
        public int delta
        {
            // Returns 0 when unset; deltaSpecified tells that case apart from an explicit delta of
            // 0, which is written.
            get { return _delta ?? default(int); }
            set { _delta = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool deltaSpecified
        {
            get { return _delta != null; }
            // Clearing the flag makes delta null, and setting it on an unset delta stores 0.
            set { if (value == (_delta == null)) _delta = value ? this.delta : (int?) null; }
        }

        private bool ShouldSerializedelta() { return deltaSpecified; }
        private void Resetdelta() { deltaSpecified = false; }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
