/*
 * Defines a protobuf-net message with three required unsigned fields, two optional byte arrays and
 * extension storage for undeclared fields. The three uint members are always written, and the two
 * arrays are written only when they are set.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"ChangeServer")]
    [Serializable]
    public class ChangeServer : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 3)]
            OPCODE = 3,
        }

        private uint _serverIp;
        private uint _serverPort;
        private uint _sessionId;
        private byte[] _serverSecret;
        private byte[] _clientSecret;

        /// <summary>
        /// Tags 1 to 3 are required varints, so each of them appears on the wire even when its
        /// value is 0.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"server_ip", DataFormat = DataFormat.TwosComplement)]
        public uint server_ip
        {
            get { return _serverIp; }
            set { _serverIp = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"server_port", DataFormat = DataFormat.TwosComplement)]
        public uint server_port
        {
            get { return _serverPort; }
            set { _serverPort = value; }
        }

        [ProtoMember(3, IsRequired = true, Name = @"session_id", DataFormat = DataFormat.TwosComplement)]
        public uint session_id
        {
            get { return _sessionId; }
            set { _sessionId = value; }
        }

        /// <summary>
        /// An optional length-delimited byte field under tag 4; it is null by default and is left
        /// out of the output while it is null.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"server_secret", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] server_secret
        {
            get { return _serverSecret; }
            set { _serverSecret = value; }
        }

        /// <summary>
        /// Follows the same rules as server_secret under tag 5; the two arrays are set
        /// independently, so either one may be null.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name = @"client_secret", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] client_secret
        {
            get { return _clientSecret; }
            set { _clientSecret = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
