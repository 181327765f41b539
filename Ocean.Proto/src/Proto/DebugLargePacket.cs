/*
 * Protobuf-net contract for a message with a required pattern, a required payload_size and an
 * optional byte array payload. The two required fields are always sent, while the payload goes out
 * only when an array is held.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"DebugLargePacket")]
    [Serializable]
    public class DebugLargePacket : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 10029)]
            OPCODE = 10029,
        }

        private uint _pattern;
        /// <summary>
        /// Set independently of the payload array; the class does not derive one from the other.
        /// </summary>
        private uint _payloadSize;
        private byte[] _payload;

        [ProtoMember(1, IsRequired = true, Name = @"pattern", DataFormat = DataFormat.TwosComplement)]
        public uint pattern
        {
            get { return _pattern; }
            set { _pattern = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"payload_size", DataFormat = DataFormat.TwosComplement)]
        public uint payload_size
        {
            get { return _payloadSize; }
            set { _payloadSize = value; }
        }

        /// <summary>
        /// Written as a length-delimited bytes field only when the array is non-null. An empty
        /// array is still written, with length 0.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"payload", DataFormat = DataFormat.Default)]
        public byte[] payload
        {
            get { return _payload; }
            set { _payload = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool payloadSpecified
        {
            get { return _payload != null; }
            // Presence simply means the array is non-null. Setting this to false drops the array,
            // so nothing is written.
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
