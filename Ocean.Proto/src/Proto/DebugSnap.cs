/*
 * Carries one optional float in a protobuf message, tagged by a nested opcode constant. A nullable
 * backing field tracks whether the float was set, and protobuf-net calls ShouldSerializerange to
 * decide whether to write field 1.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"DebugSnap")]
    [Serializable]
    public class DebugSnap : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 10010)]
            OPCODE = 10010,
        }

        /// <summary>
        /// Null means the range was never set or was reset. The public getter hides this by
        /// returning 0.
        /// </summary>
        private float? _range;

        /// <summary>
        /// FixedSize writes the float as four raw bytes whatever its value.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"range", DataFormat = DataFormat.FixedSize)]
        public float range
        {
            get { return _range ?? default(float); }
            set { _range = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool rangeSpecified
        {
            get { return _range != null; }
            // Acts only on a change of state. Setting true on an unset range stores the getter's
            // 0, so field 1 then serializes as 0.0. Setting false on a held value clears it.
            set { if (value == (_range == null)) _range = value ? this.range : (float?) null; }
        }

        private bool ShouldSerializerange() { return rangeSpecified; }
        private void Resetrange() { rangeSpecified = false; }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
