/*
 * Pairs a required 64-bit address with an optional begin and end bound in a protobuf message,
 * tagged by a nested opcode constant. Each bound has its own nullable backing field and Specified
 * flag, and protobuf-net writes a bound only when its ShouldSerialize method reports it set.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"DownloadMessages")]
    [Serializable]
    public class DownloadMessages : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 39)]
            OPCODE = 39,
        }

        /// <summary>
        /// Null in a bound means it was not given. Its getter then returns 0, so begin and end read
        /// as 0 whether absent or explicit.
        /// </summary>
        private ulong _address;
        private uint? _begin;
        private uint? _end;

        /// <summary>
        /// FixedSize writes the address as eight raw bytes every time, unlike the varint bounds.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"address", DataFormat = DataFormat.FixedSize)]
        public ulong address
        {
            get { return _address; }
            set { _address = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"begin", DataFormat = DataFormat.TwosComplement)]
        public uint begin
        {
            // Nothing here checks that begin is at most end. Each bound is stored exactly as
            // assigned.
            get { return _begin ?? default(uint); }
            set { _begin = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool beginSpecified
        {
            get { return _begin != null; }
            // Setting true while unset stores 0 explicitly. Setting false while set clears it to
            // null.
            set { if (value == (_begin == null)) _begin = value ? this.begin : (uint?) null; }
        }

        private bool ShouldSerializebegin() { return beginSpecified; }
        private void Resetbegin() { beginSpecified = false; }

        /// <summary>
        /// Works like begin, with its own nullable field, and is written as field 3 only when set.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"end", DataFormat = DataFormat.TwosComplement)]
        public uint end
        {
            get { return _end ?? default(uint); }
            set { _end = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool endSpecified
        {
            get { return _end != null; }
            set { if (value == (_end == null)) _end = value ? this.end : (uint?) null; }
        }

        private bool ShouldSerializeend() { return endSpecified; }
        private void Resetend() { endSpecified = false; }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
