/*
 * Protobuf-net contract for a message with four optional fields: response_count, initial_delay and
 * interval as unsigned integers, and a byte array payload. Each unsigned field lives in a nullable
 * uint whose public getter maps null to 0. Its Specified property reports presence, and its
 * by-name ShouldSerialize and Reset methods let protobuf-net write only what was set. The payload
 * uses null alone to mark absence.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"DebugPing")]
    [Serializable]
    public class DebugPing : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 10045)]
            OPCODE = 10045,
        }

        /// <summary>
        /// Null means not sent. A missing count reads as 0, which cannot be told from an explicit 0
        /// without response_countSpecified.
        /// </summary>
        private uint? _responseCount;
        private uint? _initialDelay;
        private uint? _interval;
        private byte[] _payload;

        [ProtoMember(1, IsRequired = false, Name = @"response_count", DataFormat = DataFormat.TwosComplement)]
        public uint response_count
        {
            get { return _responseCount ?? default(uint); }
            set { _responseCount = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool response_countSpecified
        {
            get { return _responseCount != null; }
            // Example: on a new message, setting response_countSpecified = true stores 0, and the
            // field is written as varint 0. Setting response_countSpecified = false afterwards
            // restores null.
            set { if (value == (_responseCount == null)) _responseCount = value ? this.response_count : (uint?) null; }
        }

        private bool ShouldSerializeresponse_count() { return response_countSpecified; }
        private void Resetresponse_count() { response_countSpecified = false; }

        [ProtoMember(2, IsRequired = false, Name = @"initial_delay", DataFormat = DataFormat.TwosComplement)]
        public uint initial_delay
        {
            get { return _initialDelay ?? default(uint); }
            set { _initialDelay = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool initial_delaySpecified
        {
            get { return _initialDelay != null; }
            // Setting true on an unset delay stores 0 so it is sent; setting false clears it.
            set { if (value == (_initialDelay == null)) _initialDelay = value ? this.initial_delay : (uint?) null; }
        }

        private bool ShouldSerializeinitial_delay() { return initial_delaySpecified; }
        private void Resetinitial_delay() { initial_delaySpecified = false; }

        [ProtoMember(3, IsRequired = false, Name = @"interval", DataFormat = DataFormat.TwosComplement)]
        public uint interval
        {
            get { return _interval ?? default(uint); }
            set { _interval = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool intervalSpecified
        {
            get { return _interval != null; }
            // Same flip rule: true when unset stores 0, and false when set restores null.
            set { if (value == (_interval == null)) _interval = value ? this.interval : (uint?) null; }
        }

        private bool ShouldSerializeinterval() { return intervalSpecified; }
        private void Resetinterval() { intervalSpecified = false; }

        /// <summary>
        /// Written as a length-delimited field whenever non-null, including a zero-length array.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"payload", DataFormat = DataFormat.Default)]
        public byte[] payload
        {
            get { return _payload; }
            set { _payload = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool payloadSpecified
        {
            get { return _payload != null; }
            // Presence means the array is non-null; setting false drops the array.
            set { if (value == (_payload == null)) _payload = value ? this.payload : null; }
        }

        private bool ShouldSerializepayload() { return payloadSpecified; }
        private void Resetpayload() { payloadSpecified = false; }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
