/*
 * Defines a protobuf-net message with a required effect id and three optional floats. Each
 * optional float is stored as a nullable field, so a missing value can be told apart from a zero.
 * Its Specified flag and its ShouldSerialize and Reset hooks all read or clear that same field, so
 * assigning a value through the property also marks it present.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"SkillEffect")]
    [Serializable]
    public class SkillEffect : IExtensible
    {
        private uint _effectId;
        /// <summary>
        /// Null means the rate was never set or was cleared; the getter then returns 0.
        /// </summary>
        private float? _procRate;
        private float? _value;
        private float? _duration;

        [ProtoMember(1, IsRequired = true, Name = @"effect_id", DataFormat = DataFormat.TwosComplement)]
        public uint effect_id
        {
            get { return _effectId; }
            set { _effectId = value; }
        }

        /// <summary>
        /// FixedSize writes the float as four raw bytes rather than as a varint.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"proc_rate", DataFormat = DataFormat.FixedSize)]
        public float proc_rate
        {
            get { return _procRate ?? default(float); }
            set { _procRate = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool proc_rateSpecified
        {
            get { return _procRate != null; }
            // Acts only when the flag would change. Clearing a set rate nulls it, and setting true
            // on an unset one stores the getter's 0.
            set { if (value == (_procRate == null)) _procRate = value ? this.proc_rate : (float?) null; }
        }

        /// <summary>
        /// protobuf-net asks this before writing field 2, so an unset rate is left out of the
        /// message.
        /// </summary>
        private bool ShouldSerializeproc_rate() { return proc_rateSpecified; }
        private void Resetproc_rate() { proc_rateSpecified = false; }

        [ProtoMember(3, IsRequired = false, Name = @"value", DataFormat = DataFormat.FixedSize)]
        public float value
        {
            get { return _value ?? default(float); }
            set { _value = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool valueSpecified
        {
            get { return _value != null; }
            set { if (value == (_value == null)) _value = value ? this.value : (float?) null; }
        }

        private bool ShouldSerializevalue() { return valueSpecified; }
        private void Resetvalue() { valueSpecified = false; }

        [ProtoMember(4, IsRequired = false, Name = @"duration", DataFormat = DataFormat.FixedSize)]
        public float duration
        {
            get { return _duration ?? default(float); }
            set { _duration = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool durationSpecified
        {
            get { return _duration != null; }
            set { if (value == (_duration == null)) _duration = value ? this.duration : (float?) null; }
        }

        private bool ShouldSerializeduration() { return durationSpecified; }
        private void Resetduration() { durationSpecified = false; }

        private IExtension extensionObject;

        /// <summary>
        /// Builds the store for unknown fields only when createIfMissing asks for it.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
