/*
 * Defines a protobuf-net message with a required fixed 64-bit Group and a required varint
 * messagesequence, plus storage for fields it does not declare.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"ClaimOfferFailed")]
    [Serializable]
    public class ClaimOfferFailed : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 18)]
            OPCODE = 18,
        }

        private ulong _group;
        private uint _messagesequence;

        /// <summary>
        /// Written as a fixed64 under tag 1, so every Group costs eight bytes plus one tag byte,
        /// nine bytes in all.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"Group", DataFormat = DataFormat.FixedSize)]
        public ulong Group
        {
            get { return _group; }
            set { _group = value; }
        }

        /// <summary>
        /// The member is required, so a sequence of 0 is written rather than skipped.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"messagesequence", DataFormat = DataFormat.TwosComplement)]
        public uint messagesequence
        {
            get { return _messagesequence; }
            set { _messagesequence = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
