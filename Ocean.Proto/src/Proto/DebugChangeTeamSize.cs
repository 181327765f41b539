/*
 * Protobuf-net contract for a message that carries one required unsigned team size. The nested
 * Opcode enum holds the message's numeric identifier, and any unknown fields read from the wire
 * are kept in the extension object.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"DebugChangeTeamSize")]
    [Serializable]
    public class DebugChangeTeamSize : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 10026)]
            OPCODE = 10026,
        }

        private uint _teamSize;

        /// <summary>
        /// Required, so protobuf-net writes this field even when it is zero. A message whose size
        /// was never set therefore sends 0.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"team_size", DataFormat = DataFormat.TwosComplement)]
        public uint team_size
        {
            get { return _teamSize; }
            set { _teamSize = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
