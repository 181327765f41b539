/*
 * Defines a protobuf-net message for one input update: two repeated float lists, two optional
 * signed offsets, a required turret orientation and pitch, and optional turret rates. Optional
 * scalars sit in nullable fields so that absence stays distinct from zero. Each public getter
 * turns null into the type default, and the Specified property reports or toggles presence. The
 * private ShouldSerialize and Reset methods let protobuf-net leave absent values out and clear
 * them. The numbers in ProtoMember identify each field on the wire, so a property may be renamed
 * but its number must stay.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"InputUpdate")]
    [Serializable]
    public class InputUpdate : IExtensible
    {
        /// <summary>
        /// The enum's single member holds this message's fixed opcode constant; as a nested type,
        /// every message class carries its own value under the same name.
        /// </summary>
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 63)]
            OPCODE = 63,
        }

        /// <summary>
        /// Repeated fields use read-only lists created up front, so the getters never return null
        /// and deserialization appends to the existing list; an empty list writes nothing.
        /// </summary>
        private readonly List<float> _throttle = new List<float>();
        private readonly List<float> _turning = new List<float>();
        private int? _throttleOffset;
        private int? _turningOffset;
        private float _turretOrientation;
        private float? _turretAngularVelocity;
        private float _turretPitch;
        private float? _turretPitchVelocity;

        /// <summary>
        /// FixedSize writes each float as four bytes, and since IsPacked is not set each element
        /// gets its own tag, e.g. three values cost three tags plus twelve bytes.
        /// </summary>
        [ProtoMember(1, Name = @"throttle", DataFormat = DataFormat.FixedSize)]
        public List<float> throttle
        {
            get { return _throttle; }
        }

        [ProtoMember(2, Name = @"turning", DataFormat = DataFormat.FixedSize)]
        public List<float> turning
        {
            get { return _turning; }
        }

        /// <summary>
        /// TwosComplement writes a plain varint, so a negative offset such as -1 takes ten bytes,
        /// unlike a ZigZag field.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"throttle_offset", DataFormat = DataFormat.TwosComplement)]
        public int throttle_offset
        {
            get { return _throttleOffset ?? default(int); }
            set { _throttleOffset = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool throttle_offsetSpecified
        {
            get { return _throttleOffset != null; }
            // Acts only when the requested state differs from the current one: true on an absent
            // value stores 0 and marks it present, false drops the value, and true on a present
            // value keeps the stored number.
            set { if (value == (_throttleOffset == null)) _throttleOffset = value ? this.throttle_offset : (int?) null; }
        }

        private bool ShouldSerializethrottle_offset() { return throttle_offsetSpecified; }
        private void Resetthrottle_offset() { throttle_offsetSpecified = false; }

        [ProtoMember(4, IsRequired = false, Name = @"turning_offset", DataFormat = DataFormat.TwosComplement)]
        public int turning_offset
        {
            get { return _turningOffset ?? default(int); }
            set { _turningOffset = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool turning_offsetSpecified
        {
            get { return _turningOffset != null; }
            set { if (value == (_turningOffset == null)) _turningOffset = value ? this.turning_offset : (int?) null; }
        }

        private bool ShouldSerializeturning_offset() { return turning_offsetSpecified; }
        private void Resetturning_offset() { turning_offsetSpecified = false; }

        /// <summary>
        /// IsRequired makes protobuf-net write this value on every serialization, including 0.0, so
        /// it needs no nullable backing field or Specified pair.
        /// </summary>
        [ProtoMember(9, IsRequired = true, Name = @"turret_orientation", DataFormat = DataFormat.FixedSize)]
        public float turret_orientation
        {
            get { return _turretOrientation; }
            set { _turretOrientation = value; }
        }

        [ProtoMember(10, IsRequired = false, Name = @"turret_angular_velocity", DataFormat = DataFormat.FixedSize)]
        public float turret_angular_velocity
        {
            get { return _turretAngularVelocity ?? default(float); }
            set { _turretAngularVelocity = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool turret_angular_velocitySpecified
        {
            get { return _turretAngularVelocity != null; }
            set { if (value == (_turretAngularVelocity == null)) _turretAngularVelocity = value ? this.turret_angular_velocity : (float?) null; }
        }

        private bool ShouldSerializeturret_angular_velocity() { return turret_angular_velocitySpecified; }
        private void Resetturret_angular_velocity() { turret_angular_velocitySpecified = false; }

        [ProtoMember(11, IsRequired = true, Name = @"turret_pitch", DataFormat = DataFormat.FixedSize)]
        public float turret_pitch
        {
            get { return _turretPitch; }
            set { _turretPitch = value; }
        }

        [ProtoMember(12, IsRequired = false, Name = @"turret_pitch_velocity", DataFormat = DataFormat.FixedSize)]
        public float turret_pitch_velocity
        {
            get { return _turretPitchVelocity ?? default(float); }
            set { _turretPitchVelocity = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool turret_pitch_velocitySpecified
        {
            get { return _turretPitchVelocity != null; }
            set { if (value == (_turretPitchVelocity == null)) _turretPitchVelocity = value ? this.turret_pitch_velocity : (float?) null; }
        }

        private bool ShouldSerializeturret_pitch_velocity() { return turret_pitch_velocitySpecified; }
        private void Resetturret_pitch_velocity() { turret_pitch_velocitySpecified = false; }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
