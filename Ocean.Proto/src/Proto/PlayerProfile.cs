/*
 * Defines the protobuf-net contract for a player profile reply. It holds required scalar stats,
 * three repeated lists and two optional guild fields, plus a nested Achievement message carried in
 * the achievements list. Required members are always written, even when zero. Each optional member
 * has a nullable or null-able backing field and a Specified flag, and protobuf-net finds its
 * ShouldSerialize and Reset methods by name, so only values that were set reach the wire. Fields
 * read from the wire whose tags match no member are kept in the extension object and written back
 * on re-serialization.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    /// <summary>
    ///     PlayerProfile: Response sent to a client which requested a PlayerProfile.
    /// </summary>
    [ProtoContract(Name = @"PlayerProfile")]
    [Serializable]
    public class PlayerProfile : IExtensible
    {
		/// <summary>
		/// Nested enum whose single value, 186, is the opcode for this message.
		/// </summary>
		[ProtoContract(Name = @"Opcode")]
		public enum Opcode
		{				
            [ProtoEnum(Name = @"OPCODE", Value = 186)]
			OPCODE = 186,
		}

        /// <summary>
        /// Entry of the achievements list, made of an id and a count. Both are required varints, so
        /// each entry is written with both fields even when they are zero.
        /// </summary>
        [ProtoContract(Name = @"Achievement")]
        [Serializable]
        public class Achievement : IExtensible
        {
            private uint _id;
            private uint _count;

            [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
            public uint id
            {
                get { return _id; }
                set { _id = value; }
            }

            [ProtoMember(2, IsRequired = true, Name = @"count", DataFormat = DataFormat.TwosComplement)]
            public uint count
            {
                get { return _count; }
                set { _count = value; }
            }

            private IExtension extensionObject;

            /// <summary>
            /// Hands protobuf-net the lazily created store for unrecognised fields; with
            /// createIfMissing false it can return null when none were read.
            /// </summary>
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }

        private uint _userId;
        private string _name;
        private uint _captainLevel;
        private uint _infamy;
        private uint _battleCount;
        private uint _winCount;
        private uint _kills;
        /// <summary>
        /// Repeated fields have no setter. Each list is created once here and protobuf-net adds
        /// decoded items to it, so callers fill or clear it in place. An empty list writes nothing
        /// for tag 8 or 9.
        /// </summary>
        private readonly List<uint> _favouriteShips = new List<uint>();
        private readonly List<uint> _favouriteItems = new List<uint>();
        private float _winRate30d;
        private readonly List<PlayerProfile.Achievement> _achievements = new List<PlayerProfile.Achievement>();
        private uint _country;
        /// <summary>
        /// Null means guild_name is absent, and the explicit default makes that the starting state.
        /// </summary>
        private string _guildName = default(string);
        /// <summary>
        /// Nullable so that an absent guild id can be told apart from a guild id of 0.
        /// </summary>
        private uint? _guildId;
        private uint _topInfamy;

        [ProtoMember(1, IsRequired = true, Name = @"user_id", DataFormat = DataFormat.TwosComplement)]
        public uint user_id
        {
            get { return _userId; }
            set { _userId = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"name", DataFormat = DataFormat.Default)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        [ProtoMember(3, IsRequired = true, Name = @"captain_level", DataFormat = DataFormat.TwosComplement)]
        public uint captain_level
        {
            get { return _captainLevel; }
            set { _captainLevel = value; }
        }

        [ProtoMember(4, IsRequired = true, Name = @"infamy", DataFormat = DataFormat.TwosComplement)]
        public uint infamy
        {
            get { return _infamy; }
            set { _infamy = value; }
        }

        [ProtoMember(5, IsRequired = true, Name = @"battle_count", DataFormat = DataFormat.TwosComplement)]
        public uint battle_count
        {
            get { return _battleCount; }
            set { _battleCount = value; }
        }

        [ProtoMember(6, IsRequired = true, Name = @"win_count", DataFormat = DataFormat.TwosComplement)]
        public uint win_count
        {
            get { return _winCount; }
            set { _winCount = value; }
        }

        [ProtoMember(7, IsRequired = true, Name = @"kills", DataFormat = DataFormat.TwosComplement)]
        public uint kills
        {
            get { return _kills; }
            set { _kills = value; }
        }

        [ProtoMember(8, Name = @"favourite_ships", DataFormat = DataFormat.TwosComplement)]
        public List<uint> favourite_ships
        {
            get { return _favouriteShips; }
        }

        [ProtoMember(9, Name = @"favourite_items", DataFormat = DataFormat.TwosComplement)]
        public List<uint> favourite_items
        {
            get { return _favouriteItems; }
        }

        /// <summary>
        /// Written as a fixed 32-bit float under tag 10, so it always takes 4 bytes plus a one-byte
        /// key, whatever its value.
        /// </summary>
        [ProtoMember(10, IsRequired = true, Name = @"win_rate_30d", DataFormat = DataFormat.FixedSize)]
        public float win_rate_30d
        {
            get { return _winRate30d; }
            set { _winRate30d = value; }
        }

        [ProtoMember(11, Name = @"achievements", DataFormat = DataFormat.Default)]
        public List<PlayerProfile.Achievement> achievements
        {
            get { return _achievements; }
        }

        [ProtoMember(12, IsRequired = true, Name = @"country", DataFormat = DataFormat.TwosComplement)]
        public uint country
        {
            get { return _country; }
            set { _country = value; }
        }

        [ProtoMember(13, IsRequired = false, Name = @"guild_name", DataFormat = DataFormat.Default)]
        public string guild_name
        {
            // Reads of an absent name give the empty string, so callers must check
            // guild_nameSpecified to tell absent from empty.
            get { return _guildName ?? String.Empty; }
            set { _guildName = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool guild_nameSpecified
        {
            get { return _guildName != null; }
            set
            {
                // Acts only when the flag changes. Setting true while null stores the current
                // getter value (the empty string), and setting false while set drops the value to
                // null. For example, true on a new profile makes _guildName "" and that empty name
                // is then written.
                if (value == (_guildName == null))
                    _guildName = value ? this.guild_name : (string) null;
            }
        }

        /// <summary>
        /// protobuf-net calls this by naming convention before writing tag 13, so the field is sent
        /// only when specified.
        /// </summary>
        private bool ShouldSerializeguild_name()
        {
            return guild_nameSpecified;
        }

        /// <summary>
        /// Called by protobuf-net by naming convention to clear the field back to absent.
        /// </summary>
        private void Resetguild_name()
        {
            guild_nameSpecified = false;
        }

        [ProtoMember(14, IsRequired = false, Name = @"guild_id", DataFormat = DataFormat.TwosComplement)]
        public uint guild_id
        {
            // An absent guild id reads as 0.
            get { return _guildId ?? default(uint); }
            set { _guildId = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool guild_idSpecified
        {
            get { return _guildId != null; }
            set
            {
                // Same toggle as guild_nameSpecified: true on an absent id stores 0, so an
                // explicit 0 is then written under tag 14.
                if (value == (_guildId == null))
                    _guildId = value ? this.guild_id : (uint?) null;
            }
        }

        private bool ShouldSerializeguild_id()
        {
            return guild_idSpecified;
        }

        private void Resetguild_id()
        {
            guild_idSpecified = false;
        }

        /// <summary>
        /// Required, so it is written even when 0, unlike the optional tags 13 and 14 before it.
        /// </summary>
        [ProtoMember(15, IsRequired = true, Name = @"top_infamy", DataFormat = DataFormat.TwosComplement)]
        public uint top_infamy
        {
            get { return _topInfamy; }
            set { _topInfamy = value; }
        }

        /// <summary>
        /// Holds fields read from the wire whose tags have no member here, so they survive a decode
        /// and re-encode.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
