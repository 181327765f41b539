/*
 * Defines a protobuf-net message that describes a channel through a required reliability mode, a
 * required semantic id and two optional nested State messages for the send and receive sides.
 * State holds four required 32-bit counters that are written in fixed-size form. Reliability and
 * Semantic are separate enums, so member names that appear in both carry different numbers.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"Channel")]
    [Serializable]
    public class Channel : IExtensible
    {
        /// <summary>
        /// Encoded as a varint under tag 1 of Channel; only the values 0 and 1 have names.
        /// </summary>
        [ProtoContract(Name = @"Reliability")]
        public enum Reliability
        {
            [ProtoEnum(Name = @"Reliable", Value = 0)]
            Reliable = 0,
            [ProtoEnum(Name = @"Unreliable", Value = 1)]
            Unreliable = 1,
        }

        /// <summary>
        /// Semantic.Reliable is 4 and Semantic.Unreliable is 5, while Reliability.Reliable is 0 and
        /// Reliability.Unreliable is 1, so casting a value by number from one enum to the other
        /// changes its meaning.
        /// </summary>
        [ProtoContract(Name = @"Semantic")]
        public enum Semantic
        {
            [ProtoEnum(Name = @"Base", Value = 0)]
            Base = 0,
            [ProtoEnum(Name = @"Chat", Value = 1)]
            Chat = 1,
            [ProtoEnum(Name = @"Clock", Value = 2)]
            Clock = 2,
            [ProtoEnum(Name = @"Stream", Value = 3)]
            Stream = 3,
            [ProtoEnum(Name = @"Reliable", Value = 4)]
            Reliable = 4,
            [ProtoEnum(Name = @"Unreliable", Value = 5)]
            Unreliable = 5,
            [ProtoEnum(Name = @"RELIABLE_ORDERED", Value = 6)]
            RELIABLE_ORDERED = 6,
            [ProtoEnum(Name = @"SEMANTIC_BROADCAST", Value = 7)]
            SEMANTIC_BROADCAST = 7,
        }

        /// <summary>
        /// Holds the per-direction counters that sendState and recvState use.
        /// </summary>
        [ProtoContract(Name = @"State")]
        [Serializable]
        public class State : IExtensible
        {
            private uint _lowSequence;
            private uint _epoch;
            private uint _ackCounter;
            private uint _window;

            /// <summary>
            /// FixedSize makes each of the four members a fixed32, which is always four bytes plus
            /// its tag. A lowSequence of 1 therefore costs four bytes where a varint would cost
            /// one, but a value near uint.MaxValue costs four bytes instead of five.
            /// </summary>
            [ProtoMember(1, IsRequired = true, Name = @"lowSequence", DataFormat = DataFormat.FixedSize)]
            public uint lowSequence
            {
                get { return _lowSequence; }
                set { _lowSequence = value; }
            }

            [ProtoMember(2, IsRequired = true, Name = @"epoch", DataFormat = DataFormat.FixedSize)]
            public uint epoch
            {
                get { return _epoch; }
                set { _epoch = value; }
            }

            [ProtoMember(3, IsRequired = true, Name = @"ackCounter", DataFormat = DataFormat.FixedSize)]
            public uint ackCounter
            {
                get { return _ackCounter; }
                set { _ackCounter = value; }
            }

            [ProtoMember(4, IsRequired = true, Name = @"window", DataFormat = DataFormat.FixedSize)]
            public uint window
            {
                get { return _window; }
                set { _window = value; }
            }

            private IExtension extensionObject;

            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }

        private Channel.Reliability _mode;
        private Channel.Semantic _id;
        private Channel.State _sendState;
        private Channel.State _recvState;

        /// <summary>
        /// Enum values are written as varints, and because this member is required, a mode of
        /// Reliable (0) is still sent.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"mode", DataFormat = DataFormat.TwosComplement)]
        public Channel.Reliability mode
        {
            get { return _mode; }
            set { _mode = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public Channel.Semantic id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Optional under tag 3; it is null by default and is not written while null, so a reader
        /// gets null when the sender left it unset.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"sendState", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Channel.State sendState
        {
            get { return _sendState; }
            set { _sendState = value; }
        }

        /// <summary>
        /// Follows the same rules as sendState under tag 4.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"recvState", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Channel.State recvState
        {
            get { return _recvState; }
            set { _recvState = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
