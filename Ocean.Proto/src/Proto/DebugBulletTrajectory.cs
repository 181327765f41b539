/*
 * Defines a protobuf-net message with an optional line member, a required unsigned colour and an
 * optional float duration whose presence is tracked separately from its value.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"DebugBulletTrajectory")]
    [Serializable]
    public class DebugBulletTrajectory : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 10037)]
            OPCODE = 10037,
        }

        private Line3 _line;
        private uint _colour;
        private float? _duration;

        /// <summary>
        /// Optional under tag 1 and null by default; a null line is left out of the output.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"line", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Line3 line
        {
            get { return _line; }
            set { _line = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"colour", DataFormat = DataFormat.TwosComplement)]
        public uint colour
        {
            get { return _colour; }
            set { _colour = value; }
        }

        /// <summary>
        /// The float is stored as a nullable so that an unset duration differs from 0. The getter
        /// returns 0 when the duration is unset, and FixedSize writes a present value as four
        /// bytes.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"duration", DataFormat = DataFormat.FixedSize)]
        public float duration
        {
            get { return _duration ?? default(float); }
            set { _duration = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool durationSpecified
        {
            get { return _duration != null; }
            // Setting true on an unset duration stores 0, so the value gets written; setting false
            // clears it, and any other call changes nothing.
            set { if (value == (_duration == null)) _duration = value ? this.duration : (float?) null; }
        }

        private bool ShouldSerializeduration() { return durationSpecified; }
        private void Resetduration() { durationSpecified = false; }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
