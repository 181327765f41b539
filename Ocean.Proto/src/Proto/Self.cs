/*
 * Holds a client id, an optional username, a signed clock offset, optional infamy, and xp, team
 * and country numbers as a protobuf-net message with opcode 8. Every field except username and
 * infamy is required and written even when zero. infamy keeps a nullable backing field: reading it
 * unset gives 0, and infamySpecified tells absence from a real 0.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"Self")]
    [Serializable]
    public class Self : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 8)]
            OPCODE = 8,
        }

        private uint _clientId;
        private string _username;
        private long _clockOffset;
        private uint? _infamy;
        private uint _xp;
        private uint _team;
        private uint _country;

        /// <summary>
        /// Field numbers such as 1 here are the wire tags; renumbering breaks reading of messages
        /// written before.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"client_id", DataFormat = DataFormat.TwosComplement)]
        public uint client_id
        {
            get { return _clientId; }
            set { _clientId = value; }
        }

        /// <summary>
        /// Optional, with null as its absent value, so a null name is left out and a message
        /// without field 2 reads back with username null.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"username", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public string username
        {
            get { return _username; }
            set { _username = value; }
        }

        /// <summary>
        /// Signed 64-bit varint: a negative offset such as -5 takes ten bytes, since TwosComplement
        /// does not zigzag-encode.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = @"clock_offset", DataFormat = DataFormat.TwosComplement)]
        public long clock_offset
        {
            get { return _clockOffset; }
            set { _clockOffset = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = @"infamy", DataFormat = DataFormat.TwosComplement)]
        public uint infamy
        {
            get { return _infamy ?? default(uint); }
            set { _infamy = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool infamySpecified
        {
            get { return _infamy != null; }
            // Only a change of state does anything: setting true while unset keeps 0 as the value
            // to send; setting false drops any stored infamy.
            set { if (value == (_infamy == null)) _infamy = value ? this.infamy : (uint?) null; }
        }

        private bool ShouldSerializeinfamy() { return infamySpecified; }
        private void Resetinfamy() { infamySpecified = false; }

        [ProtoMember(5, IsRequired = true, Name = @"xp", DataFormat = DataFormat.TwosComplement)]
        public uint xp
        {
            get { return _xp; }
            set { _xp = value; }
        }

        [ProtoMember(6, IsRequired = true, Name = @"team", DataFormat = DataFormat.TwosComplement)]
        public uint team
        {
            get { return _team; }
            set { _team = value; }
        }

        [ProtoMember(7, IsRequired = true, Name = @"country", DataFormat = DataFormat.TwosComplement)]
        public uint country
        {
            get { return _country; }
            set { _country = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
