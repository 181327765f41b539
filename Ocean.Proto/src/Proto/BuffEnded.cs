/*
 * Protobuf-net message, opcode 171, with a required buff id and an optional end time. The end time
 * uses the nullable field plus Specified pattern.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"BuffEnded")]
    [Serializable]
    public class BuffEnded : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 171)]
            OPCODE = 171,
        }

        private uint _id;
        private uint? _endTime;

        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Unlike in BuffDurationChanged, end_time is optional here. The getter returns 0 when it
        /// is absent, so read end_timeSpecified to tell 0 from no value.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"end_time", DataFormat = DataFormat.TwosComplement)]
        public uint end_time
        {
            get { return _endTime ?? default(uint); }
            set { _endTime = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool end_timeSpecified
        {
            get { return _endTime != null; }
            // Only a change of state acts: true on a null field stores 0, and false on a set field
            // clears it to null.
            set { if (value == (_endTime == null)) _endTime = value ? this.end_time : (uint?) null; }
        }

        private bool ShouldSerializeend_time() { return end_timeSpecified; }
        private void Resetend_time() { end_timeSpecified = false; }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
