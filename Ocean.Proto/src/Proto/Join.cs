/*
 * Carries a join with required client_id, xp and team numbers, an optional username string and an
 * optional infamy number with a presence flag.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"Join")]
    [Serializable]
    public class Join : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 6)]
            OPCODE = 6,
        }

        private uint _clientId;
        /// <summary>
        /// username has no Specified pair: null means absent, and DefaultValue(null) keeps a null
        /// name off the wire.
        /// </summary>
        private string _username;
        private uint? _infamy;
        private uint _xp;
        private uint _team;

        [ProtoMember(1, IsRequired = true, Name = @"client_id", DataFormat = DataFormat.TwosComplement)]
        public uint client_id
        {
            get { return _clientId; }
            set { _clientId = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"username", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public string username
        {
            // Unlike the string fields in Leaderboard.Entry, this getter returns null, not an
            // empty string, when no name was set.
            get { return _username; }
            set { _username = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"infamy", DataFormat = DataFormat.TwosComplement)]
        public uint infamy
        {
            // infamy reads as 0 when absent; infamySpecified tells an explicit 0 from a missing
            // value.
            get { return _infamy ?? default(uint); }
            set { _infamy = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool infamySpecified
        {
            get { return _infamy != null; }
            // Setting true on an absent infamy stores 0 as present, so ShouldSerializeinfamy then
            // returns true and 0 is written.
            set { if (value == (_infamy == null)) _infamy = value ? this.infamy : (uint?) null; }
        }

        private bool ShouldSerializeinfamy() { return infamySpecified; }
        private void Resetinfamy() { infamySpecified = false; }

        /// <summary>
        /// xp and team are required and written even when 0.
        /// </summary>
        [ProtoMember(4, IsRequired = true, Name = @"xp", DataFormat = DataFormat.TwosComplement)]
        public uint xp
        {
            get { return _xp; }
            set { _xp = value; }
        }

        [ProtoMember(5, IsRequired = true, Name = @"team", DataFormat = DataFormat.TwosComplement)]
        public uint team
        {
            get { return _team; }
            set { _team = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
