/*
 * Carries two required unsigned numbers, user_data and activation_sequence, and an optional
 * activation_time whose presence is tracked by a nullable field.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"ItemActivationSequence")]
    [Serializable]
    public class ItemActivationSequence : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 224)]
            OPCODE = 224,
        }

        /// <summary>
        /// The required pair is written even as 0, so a reader always sees both values.
        /// </summary>
        private uint _userData;
        private uint _activationSequence;
        private uint? _activationTime;

        [ProtoMember(1, IsRequired = true, Name = @"user_data", DataFormat = DataFormat.TwosComplement)]
        public uint user_data
        {
            get { return _userData; }
            set { _userData = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"activation_sequence", DataFormat = DataFormat.TwosComplement)]
        public uint activation_sequence
        {
            get { return _activationSequence; }
            set { _activationSequence = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"activation_time", DataFormat = DataFormat.TwosComplement)]
        public uint activation_time
        {
            // When activation_time was never set or read this returns 0; activation_timeSpecified
            // reports whether that 0 is real.
            get { return _activationTime ?? default(uint); }
            set { _activationTime = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool activation_timeSpecified
        {
            get { return _activationTime != null; }
            // Clearing presence drops the stored time, e.g. 1200 becomes absent and reads as 0,
            // and ShouldSerialize then keeps it off the wire.
            set { if (value == (_activationTime == null)) _activationTime = value ? this.activation_time : (uint?) null; }
        }

        private bool ShouldSerializeactivation_time() { return activation_timeSpecified; }
        private void Resetactivation_time() { activation_timeSpecified = false; }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // Passes the field by ref, so a holder created on first request stays in
            // extensionObject for later calls.
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
