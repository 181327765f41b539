/*
 * Gives the reason a session ended as a protobuf-net message with opcode 164 and one required
 * field, written as the varint of the enum value.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"SessionEnded")]
    [Serializable]
    public class SessionEnded : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 164)]
            OPCODE = 164,
        }

        /// <summary>
        /// Values 1 to 8 are the numbers sent on the wire, so renumbering a member changes how
        /// existing messages decode; no member uses 0.
        /// </summary>
        [ProtoContract(Name = @"Reason")]
        public enum Reason
        {
            [ProtoEnum(Name = @"Ended", Value = 1)]
            Ended = 1,
            [ProtoEnum(Name = @"Merge", Value = 2)]
            Merge = 2,
            [ProtoEnum(Name = @"Respawn", Value = 3)]
            Respawn = 3,
            [ProtoEnum(Name = @"Quit_Game", Value = 4)]
            Quit_Game = 4,
            [ProtoEnum(Name = @"Reboot", Value = 5)]
            Reboot = 5,
            [ProtoEnum(Name = @"Kick", Value = 6)]
            Kick = 6,
            [ProtoEnum(Name = @"Ban", Value = 7)]
            Ban = 7,
            [ProtoEnum(Name = @"Shutdown", Value = 8)]
            Shutdown = 8,
        }

        /// <summary>
        /// A new instance holds (Reason)0, which names no member, so set reason before sending.
        /// </summary>
        private SessionEnded.Reason _reason;

        [ProtoMember(1, IsRequired = true, Name = @"reason", DataFormat = DataFormat.TwosComplement)]
        public SessionEnded.Reason reason
        {
            get { return _reason; }
            set { _reason = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
