/*
 * Holds an optional raw byte payload as a protobuf-net message contract, tagged by a nested opcode
 * constant. The payloadSpecified flag and the ShouldSerialize/Reset pair let protobuf-net leave
 * field 1 out when no bytes are held.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"DebugPong")]
    [Serializable]
    public class DebugPong : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 10046)]
            OPCODE = 10046,
        }

        private byte[] _payload;

        [ProtoMember(1, IsRequired = false, Name = @"payload", DataFormat = DataFormat.Default)]
        public byte[] payload
        {
            get { return _payload; }
            set { _payload = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool payloadSpecified
        {
            get { return _payload != null; }
            // Acts only when the requested state differs from the current one. Passing false while
            // bytes are held sets the field to null. Passing true reassigns the current value, so
            // a null field stays null.
            set { if (value == (_payload == null)) _payload = value ? this.payload : null; }
        }

        /// <summary>
        /// protobuf-net finds this and Resetpayload by name, so renaming the property means
        /// renaming both.
        /// </summary>
        private bool ShouldSerializepayload() { return payloadSpecified; }
        private void Resetpayload() { payloadSpecified = false; }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
