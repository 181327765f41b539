/*
 * Protobuf-net message describing an arena's participants: a list of teams, each holding a list of
 * players, plus an optional maximum game length. Player has required numeric fields and two
 * optional strings that are written only when not null. The nested types have no opcode of their
 * own and are reached through ArenaInfo. Each level keeps its own extension store for unknown
 * fields.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"ArenaInfo")]
    [Serializable]
    public class ArenaInfo : IExtensible
    {
        [ProtoContract(Name = @"Player")]
        [Serializable]
        public class Player : IExtensible
        {
            private uint _userId;
            private uint _ship;
            /// <summary>
            /// _name and _guild stay null when absent on the wire. DefaultValue(null) makes
            /// protobuf-net skip them while they are null, but an empty string differs from that
            /// default and is still sent.
            /// </summary>
            private string _name;
            private uint _captainLevel;
            private string _guild;
            private uint _country;
            private uint _infamy;

            [ProtoMember(1, IsRequired = true, Name = @"user_id", DataFormat = DataFormat.TwosComplement)]
            public uint user_id
            {
                get { return _userId; }
                set { _userId = value; }
            }

            [ProtoMember(2, IsRequired = true, Name = @"ship", DataFormat = DataFormat.TwosComplement)]
            public uint ship
            {
                get { return _ship; }
                set { _ship = value; }
            }

            [ProtoMember(3, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(null)]
            public string name
            {
                get { return _name; }
                set { _name = value; }
            }

            [ProtoMember(4, IsRequired = true, Name = @"captain_level", DataFormat = DataFormat.TwosComplement)]
            public uint captain_level
            {
                get { return _captainLevel; }
                set { _captainLevel = value; }
            }

            [ProtoMember(5, IsRequired = false, Name = @"guild", DataFormat = DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(null)]
            public string guild
            {
                get { return _guild; }
                set { _guild = value; }
            }

            [ProtoMember(6, IsRequired = true, Name = @"country", DataFormat = DataFormat.TwosComplement)]
            public uint country
            {
                get { return _country; }
                set { _country = value; }
            }

            /// <summary>
            /// country and infamy are required, so 0 is written explicitly for either.
            /// </summary>
            [ProtoMember(7, IsRequired = true, Name = @"infamy", DataFormat = DataFormat.TwosComplement)]
            public uint infamy
            {
                get { return _infamy; }
                set { _infamy = value; }
            }

            private IExtension extensionObject;

            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }

        [ProtoContract(Name = @"Team")]
        [Serializable]
        public class Team : IExtensible
        {
            /// <summary>
            /// Tag 7 here belongs only to Team. Tag numbers are scoped per message, so it does not
            /// clash with Player's tag 7, infamy.
            /// </summary>
            private readonly List<ArenaInfo.Player> _players = new List<ArenaInfo.Player>();

            [ProtoMember(7, Name = @"players", DataFormat = DataFormat.Default)]
            public List<ArenaInfo.Player> players
            {
                get { return _players; }
            }

            private IExtension extensionObject;

            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }

        /// <summary>
        /// Teams are kept in the order received, and each Team's players stay in their own order.
        /// </summary>
        private readonly List<ArenaInfo.Team> _teams = new List<ArenaInfo.Team>();
        private float? _maxGameLength;

        [ProtoMember(1, Name = @"teams", DataFormat = DataFormat.Default)]
        public List<ArenaInfo.Team> teams
        {
            get { return _teams; }
        }

        /// <summary>
        /// A FixedSize float is always four bytes on the wire. The getter returns 0 when the value
        /// is absent, so check max_game_lengthSpecified to tell a real 0 from no value.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"max_game_length", DataFormat = DataFormat.FixedSize)]
        public float max_game_length
        {
            get { return _maxGameLength ?? default(float); }
            set { _maxGameLength = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool max_game_lengthSpecified
        {
            get { return _maxGameLength != null; }
            // Flipping to true on a null value stores 0f, and flipping to false discards the
            // stored length. Repeating the current state does nothing.
            set { if (value == (_maxGameLength == null)) _maxGameLength = value ? this.max_game_length : (float?) null; }
        }

        /// <summary>
        /// protobuf-net checks this before writing tag 3, so the length is left out until a value
        /// has been assigned.
        /// </summary>
        private bool ShouldSerializemax_game_length() { return max_game_lengthSpecified; }
        private void Resetmax_game_length() { max_game_lengthSpecified = false; }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
