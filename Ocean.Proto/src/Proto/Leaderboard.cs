/*
 * Describes a leaderboard: a required board type from the nested Type enum, a repeated list of
 * nested Entry messages and an optional geo number. Each Entry holds a required rank and points,
 * plus an optional id, name, country, guild id, guild name, guild tag and captain level. The
 * optional fields are tracked through nullable or reference backing fields with Specified,
 * ShouldSerialize and Reset members. An absent string reads as an empty string and an absent
 * number reads as 0, so only the Specified properties tell absence apart from empty or zero.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"Leaderboard")]
    [Serializable]
    public class Leaderboard : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 129)]
            OPCODE = 129,
        }

        /// <summary>
        /// Type members start at 1, so the default 0 held by a new Leaderboard's type names none of
        /// them.
        /// </summary>
        [ProtoContract(Name = @"Type")]
        public enum Type
        {
            [ProtoEnum(Name = @"Points", Value = 1)]
            Points = 1,
            [ProtoEnum(Name = @"Trophies", Value = 2)]
            Trophies = 2,
            [ProtoEnum(Name = @"Skulls", Value = 3)]
            Skulls = 3,
            [ProtoEnum(Name = @"Retirement", Value = 4)]
            Retirement = 4,
        }

        /// <summary>
        /// Entry is a nested message, serialized as a length-delimited submessage inside entries.
        /// </summary>
        [ProtoContract(Name = @"Entry")]
        [Serializable]
        public class Entry : IExtensible
        {
            /// <summary>
            /// Required rank and points are plain fields; the optional ones are nullable or
            /// reference fields where null means absent.
            /// </summary>
            private uint _rank;
            private uint? _id;
            private string _name;
            private uint _points;
            private uint? _country;
            private ulong? _guildId;
            private string _guildName;
            private string _guildTag;
            private uint? _captainLevel;

            [ProtoMember(1, IsRequired = true, Name = @"rank", DataFormat = DataFormat.TwosComplement)]
            public uint rank
            {
                get { return _rank; }
                set { _rank = value; }
            }

            /// <summary>
            /// id reads as 0 when absent; check idSpecified before using 0 as a real id.
            /// </summary>
            [ProtoMember(2, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
            public uint id
            {
                get { return _id ?? default(uint); }
                set { _id = value; }
            }

            [global::System.ComponentModel.Browsable(false)]
            public bool idSpecified
            {
                get { return _id != null; }
                set { if (value == (_id == null)) _id = value ? this.id : (uint?) null; }
            }

            private bool ShouldSerializeid() { return idSpecified; }
            private void Resetid() { idSpecified = false; }

            [ProtoMember(3, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
            public string name
            {
                // Falls back to an empty string when no name was set or read, so this getter never
                // returns null.
                get { return _name ?? ""; }
                set { _name = value; }
            }

            [global::System.ComponentModel.Browsable(false)]
            public bool nameSpecified
            {
                get { return _name != null; }
                // Turning presence on from absent stores the empty string as a real name, which is
                // then written as a zero-length string; turning it off stores null.
                set { if (value == (_name == null)) _name = value ? this.name : null; }
            }

            private bool ShouldSerializename() { return nameSpecified; }
            private void Resetname() { nameSpecified = false; }

            /// <summary>
            /// points is written even when it is 0.
            /// </summary>
            [ProtoMember(4, IsRequired = true, Name = @"points", DataFormat = DataFormat.TwosComplement)]
            public uint points
            {
                get { return _points; }
                set { _points = value; }
            }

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

            /// <summary>
            /// guild_id is a 64-bit varint: values up to 127 take one byte, and the largest ulong
            /// takes ten.
            /// </summary>
            [ProtoMember(6, IsRequired = false, Name = @"guild_id", DataFormat = DataFormat.TwosComplement)]
            public ulong guild_id
            {
                get { return _guildId ?? default(ulong); }
                set { _guildId = value; }
            }

            [global::System.ComponentModel.Browsable(false)]
            public bool guild_idSpecified
            {
                get { return _guildId != null; }
                set { if (value == (_guildId == null)) _guildId = value ? this.guild_id : (ulong?) null; }
            }

            private bool ShouldSerializeguild_id() { return guild_idSpecified; }
            private void Resetguild_id() { guild_idSpecified = false; }

            [ProtoMember(7, IsRequired = false, Name = @"guild_name", DataFormat = DataFormat.Default)]
            public string guild_name
            {
                // guild_name falls back to an empty string like name does; guild_nameSpecified
                // tells whether a value was set or read.
                get { return _guildName ?? ""; }
                set { _guildName = value; }
            }

            [global::System.ComponentModel.Browsable(false)]
            public bool guild_nameSpecified
            {
                get { return _guildName != null; }
                set { if (value == (_guildName == null)) _guildName = value ? this.guild_name : null; }
            }

            private bool ShouldSerializeguild_name() { return guild_nameSpecified; }
            private void Resetguild_name() { guild_nameSpecified = false; }

            [ProtoMember(8, IsRequired = false, Name = @"guild_tag", DataFormat = DataFormat.Default)]
            public string guild_tag
            {
                // guild_tag follows the same rule, so an unset tag and an empty one read the same
                // through this getter.
                get { return _guildTag ?? ""; }
                set { _guildTag = value; }
            }

            [global::System.ComponentModel.Browsable(false)]
            public bool guild_tagSpecified
            {
                get { return _guildTag != null; }
                // Setting false on a present tag drops it to null, after which
                // ShouldSerializeguild_tag returns false and the tag is not written.
                set { if (value == (_guildTag == null)) _guildTag = value ? this.guild_tag : null; }
            }

            private bool ShouldSerializeguild_tag() { return guild_tagSpecified; }
            private void Resetguild_tag() { guild_tagSpecified = false; }

            [ProtoMember(9, IsRequired = false, Name = @"captain_level", DataFormat = DataFormat.TwosComplement)]
            public uint captain_level
            {
                // captain_level reads as 0 when absent; captain_levelSpecified separates that case
                // from level 0.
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

        private Leaderboard.Type _type;
        /// <summary>
        /// entries is created empty and never replaced, so a read appends parsed Entry objects to
        /// it and callers add to it instead of assigning a new list.
        /// </summary>
        private readonly List<Leaderboard.Entry> _entries = new List<Leaderboard.Entry>();
        private uint? _geo;

        [ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        public Leaderboard.Type type
        {
            get { return _type; }
            set { _type = value; }
        }

        [ProtoMember(2, Name = @"entries", DataFormat = DataFormat.Default)]
        public List<Leaderboard.Entry> entries
        {
            get { return _entries; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"geo", DataFormat = DataFormat.TwosComplement)]
        public uint geo
        {
            // geo reads as 0 when absent; geoSpecified reports whether a number was set or read.
            get { return _geo ?? default(uint); }
            set { _geo = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool geoSpecified
        {
            get { return _geo != null; }
            // Enabling presence from absent stores 0, so geo = 0 is then written.
            set { if (value == (_geo == null)) _geo = value ? this.geo : (uint?) null; }
        }

        private bool ShouldSerializegeo() { return geoSpecified; }
        private void Resetgeo() { geoSpecified = false; }

        private IExtension extensionObject;

        /// <summary>
        /// The outer message keeps its own extension holder, separate from the one in each Entry.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
