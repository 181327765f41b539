/*
 * Protobuf-net message, opcode 54, reporting how an arena match ended: a required outcome, lists
 * of resource changes and bonus resource changes, and per-team player statistics. Resource pairs
 * an id with a signed difference, and both resource lists use it. Team wraps a list of Player
 * records, each with required combat and infamy figures. Every repeated field is a readonly list
 * created up front, so none is ever null and deserialization appends to them.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"ArenaResult")]
    [Serializable]
    public class ArenaResult : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 54)]
            OPCODE = 54,
        }

        /// <summary>
        /// VICTORY is 0, which is also the value a new instance holds. A fresh message therefore
        /// reads as a victory until result is set, and because the field is required that 0 is
        /// written too.
        /// </summary>
        [ProtoContract(Name = @"Result")]
        public enum Result
        {
            [ProtoEnum(Name = @"VICTORY", Value = 0)]
            VICTORY = 0,
            [ProtoEnum(Name = @"LOSS", Value = 1)]
            LOSS = 1,
            [ProtoEnum(Name = @"DRAW", Value = 2)]
            DRAW = 2,
        }

        [ProtoContract(Name = @"Player")]
        [Serializable]
        public class Player : IExtensible
        {
            private uint _userId;
            /// <summary>
            /// health is signed. With TwosComplement a negative value such as -1 takes ten bytes on
            /// the wire, while 0 to 127 take one.
            /// </summary>
            private int _health;
            private uint _kills;
            private uint _damageDone;
            private uint _oldInfamy;
            /// <summary>
            /// Old and new infamy are separate uints. If they are subtracted as uint in unchecked
            /// code, a fall such as 100 to 90 wraps to 4294967286, so cast to a signed type first.
            /// </summary>
            private uint _newInfamy;
            private uint _tokens;

            [ProtoMember(1, IsRequired = true, Name = @"user_id", DataFormat = DataFormat.TwosComplement)]
            public uint user_id
            {
                get { return _userId; }
                set { _userId = value; }
            }

            [ProtoMember(2, IsRequired = true, Name = @"health", DataFormat = DataFormat.TwosComplement)]
            public int health
            {
                get { return _health; }
                set { _health = value; }
            }

            [ProtoMember(3, IsRequired = true, Name = @"kills", DataFormat = DataFormat.TwosComplement)]
            public uint kills
            {
                get { return _kills; }
                set { _kills = value; }
            }

            [ProtoMember(4, IsRequired = true, Name = @"damage_done", DataFormat = DataFormat.TwosComplement)]
            public uint damage_done
            {
                get { return _damageDone; }
                set { _damageDone = value; }
            }

            [ProtoMember(5, IsRequired = true, Name = @"old_infamy", DataFormat = DataFormat.TwosComplement)]
            public uint old_infamy
            {
                get { return _oldInfamy; }
                set { _oldInfamy = value; }
            }

            [ProtoMember(6, IsRequired = true, Name = @"new_infamy", DataFormat = DataFormat.TwosComplement)]
            public uint new_infamy
            {
                get { return _newInfamy; }
                set { _newInfamy = value; }
            }

            [ProtoMember(7, IsRequired = true, Name = @"tokens", DataFormat = DataFormat.TwosComplement)]
            public uint tokens
            {
                get { return _tokens; }
                set { _tokens = value; }
            }

            private IExtension extensionObject;

            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }

        [ProtoContract(Name = @"Resource")]
        [Serializable]
        public class Resource : IExtensible
        {
            private uint _id;
            /// <summary>
            /// diff is signed so a resource can go down. -5 is sent as a ten-byte two's-complement
            /// varint and +5 as one byte.
            /// </summary>
            private int _diff;

            [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
            public uint id
            {
                get { return _id; }
                set { _id = value; }
            }

            [ProtoMember(2, IsRequired = true, Name = @"diff", DataFormat = DataFormat.TwosComplement)]
            public int diff
            {
                get { return _diff; }
                set { _diff = value; }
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
            /// Readonly list of this team's players; deserialization appends each tag-1 Player.
            /// </summary>
            private readonly List<ArenaResult.Player> _players = new List<ArenaResult.Player>();

            [ProtoMember(1, Name = @"players", DataFormat = DataFormat.Default)]
            public List<ArenaResult.Player> players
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
        /// resources and bonus_resources share the Resource type and differ only by tag, 1 versus
        /// 8.
        /// </summary>
        private readonly List<ArenaResult.Resource> _resources = new List<ArenaResult.Resource>();
        private ArenaResult.Result _result;
        private readonly List<ArenaResult.Resource> _bonusResources = new List<ArenaResult.Resource>();
        /// <summary>
        /// Teams use tag 12, and each entry expands to a Team holding its Player list.
        /// </summary>
        private readonly List<ArenaResult.Team> _teams = new List<ArenaResult.Team>();

        [ProtoMember(1, Name = @"resources", DataFormat = DataFormat.Default)]
        public List<ArenaResult.Resource> resources
        {
            get { return _resources; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        public ArenaResult.Result result
        {
            get { return _result; }
            set { _result = value; }
        }

        [ProtoMember(8, Name = @"bonus_resources", DataFormat = DataFormat.Default)]
        public List<ArenaResult.Resource> bonus_resources
        {
            get { return _bonusResources; }
        }

        [ProtoMember(12, Name = @"teams", DataFormat = DataFormat.Default)]
        public List<ArenaResult.Team> teams
        {
            get { return _teams; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
