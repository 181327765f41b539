/*
 * Protobuf-net message pairing a required opcode number with an opaque byte payload; it declares
 * no Opcode enum of its own.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"BundledMessage")]
    [Serializable]
    public class BundledMessage : IExtensible
    {
        private uint _opcode;
        private byte[] _data;

        [ProtoMember(1, IsRequired = true, Name = @"opcode", DataFormat = DataFormat.TwosComplement)]
        public uint opcode
        {
            get { return _opcode; }
            set { _opcode = value; }
        }

        /// <summary>
        /// The bytes are written as a length-prefixed field and are not parsed here. Null leaves
        /// tag 2 out, while an empty array is still sent with length 0. The wire name Data is
        /// capitalized, unlike the other field names.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"Data", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] Data
        {
            get { return _data; }
            set { _data = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
