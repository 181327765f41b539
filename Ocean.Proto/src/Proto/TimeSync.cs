/*
 * A protobuf-net contract with opcode value 26, a required signed 64-bit sent_at and an optional
 * reply_at. The optional field is nullable and exposed through reply_atSpecified and the
 * ShouldSerialize/Reset pair. TwosComplement writes plain varints, so a negative value takes ten
 * bytes on the wire.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"TimeSync")]
    [Serializable]
    public class TimeSync : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 26)]
            OPCODE = 26,
        }

        private long _sentAt;
        private long? _replyAt;

        [ProtoMember(1, IsRequired = true, Name = @"sent_at", DataFormat = DataFormat.TwosComplement)]
        public long sent_at
        {
            get { return _sentAt; }
            set { _sentAt = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"reply_at", DataFormat = DataFormat.TwosComplement)]
        public long reply_at
        {
            get { return _replyAt ?? default(long); }
            set { _replyAt = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool reply_atSpecified
        {
            get { return _replyAt != null; }
            // Setting true on an absent reply_at stores 0, and setting false clears it. Any other
            // assignment leaves the field as it is.
            set { if (value == (_replyAt == null)) _replyAt = value ? this.reply_at : (long?) null; }
        }

        private bool ShouldSerializereply_at() { return reply_atSpecified; }
        private void Resetreply_at() { reply_atSpecified = false; }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
