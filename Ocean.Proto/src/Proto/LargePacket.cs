/*
 * Carries a required remaining count, an optional nested opcode number and an optional byte array;
 * the array is stored and written as raw bytes and is not parsed here.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"LargePacket")]
    [Serializable]
    public class LargePacket : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 107)]
            OPCODE = 107,
        }

        private uint _remaining;
        /// <summary>
        /// nested_opcode keeps presence in a nullable field, while nested_data uses null for
        /// absence.
        /// </summary>
        private uint? _nestedOpcode;
        private byte[] _nestedData;

        /// <summary>
        /// remaining is written even when it is 0.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"remaining", DataFormat = DataFormat.TwosComplement)]
        public uint remaining
        {
            get { return _remaining; }
            set { _remaining = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"nested_opcode", DataFormat = DataFormat.TwosComplement)]
        public uint nested_opcode
        {
            get { return _nestedOpcode ?? default(uint); }
            set { _nestedOpcode = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool nested_opcodeSpecified
        {
            get { return _nestedOpcode != null; }
            // Turning presence on from absent stores 0 as a real opcode number, which is then
            // written.
            set { if (value == (_nestedOpcode == null)) _nestedOpcode = value ? this.nested_opcode : (uint?) null; }
        }

        private bool ShouldSerializenested_opcode() { return nested_opcodeSpecified; }
        private void Resetnested_opcode() { nested_opcodeSpecified = false; }

        /// <summary>
        /// The byte array goes out as one length-delimited field, and a null array is left off the
        /// wire.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"nested_data", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] nested_data
        {
            get { return _nestedData; }
            set { _nestedData = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
