/*
 * Describes a protobuf-net record for one group member: a required unsigned id, an optional name,
 * and four optional values, which are a MemberFlags enum from Ocean.Data.Group, infamy, country
 * and captain level. Each optional value type keeps a nullable backing field with a Specified flag
 * plus ShouldSerialize and Reset hooks that protobuf-net finds by name. Because of this, only
 * assigned values are written, and an unset one reads as 0 or the enum's zero value. It has no
 * opcode enum, and an extension store keeps fields the contract does not map.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"MemberInfo")]
    [Serializable]
    public class MemberInfo : IExtensible
    {
        private uint _id;
        private string _name;
        private Ocean.Data.Group.MemberFlags? _flags;
        private uint? _infamy;
        private uint? _country;
        private uint? _captainLevel;

        /// <summary>
        /// Required, so the id is written even when it is 0.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// This is a reference type, so it has no Specified flag: null means absent and is not
        /// written.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// An unset field reads as default(MemberFlags), the value cast from 0, and flagsSpecified
        /// tells it apart from an assigned zero.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"flags", DataFormat = DataFormat.TwosComplement)]
        public Ocean.Data.Group.MemberFlags flags
        {
            get { return _flags ?? default(Ocean.Data.Group.MemberFlags); }
            set { _flags = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool flagsSpecified
        {
            get { return _flags != null; }
            // Turning the flag on for unset flags stores the zero value, and turning it off clears
            // any value; a flag equal to the current state is ignored.
            set { if (value == (_flags == null)) _flags = value ? this.flags : (Ocean.Data.Group.MemberFlags?) null; }
        }

        private bool ShouldSerializeflags() { return flagsSpecified; }
        private void Resetflags() { flagsSpecified = false; }

        /// <summary>
        /// infamy, country and captain_level repeat the same optional pattern, each written as a
        /// varint only when assigned.
        /// </summary>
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
            set { if (value == (_infamy == null)) _infamy = value ? this.infamy : (uint?) null; }
        }

        private bool ShouldSerializeinfamy() { return infamySpecified; }
        private void Resetinfamy() { infamySpecified = false; }

        [ProtoMember(5, IsRequired = false, Name = @"country", DataFormat = DataFormat.TwosComplement)]
        public uint country
        {
            get { return _country ?? default(uint); }
            set { _country = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool countrySpecified
        {
            get { return _country != null; }
            set { if (value == (_country == null)) _country = value ? this.country : (uint?) null; }
        }

        private bool ShouldSerializecountry() { return countrySpecified; }
        private void Resetcountry() { countrySpecified = false; }

        [ProtoMember(6, IsRequired = false, Name = @"captain_level", DataFormat = DataFormat.TwosComplement)]
        public uint captain_level
        {
            get { return _captainLevel ?? default(uint); }
            set { _captainLevel = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool captain_levelSpecified
        {
            get { return _captainLevel != null; }
            set { if (value == (_captainLevel == null)) _captainLevel = value ? this.captain_level : (uint?) null; }
        }

        private bool ShouldSerializecaptain_level() { return captain_levelSpecified; }
        private void Resetcaptain_level() { captain_levelSpecified = false; }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
