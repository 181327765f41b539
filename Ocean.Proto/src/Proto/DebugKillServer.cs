/*
 * Protobuf-net contract for a message with two independent optional unsigned fields, server_type
 * and server_id. Each is held as a nullable uint whose getter maps null to 0, and whose Specified
 * property reports presence. Protobuf-net calls the private ShouldSerialize and Reset methods by
 * name to decide which fields to write.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"DebugKillServer")]
    [Serializable]
    public class DebugKillServer : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 10017)]
            OPCODE = 10017,
        }

        /// <summary>
        /// Either field, both or neither may be set; nothing in the class ties one to the other.
        /// </summary>
        private uint? _serverType;
        private uint? _serverId;

        [ProtoMember(1, IsRequired = false, Name = @"server_type", DataFormat = DataFormat.TwosComplement)]
        public uint server_type
        {
            get { return _serverType ?? default(uint); }
            set { _serverType = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool server_typeSpecified
        {
            get { return _serverType != null; }
            // This setter only flips state. True on an unset field stores 0, and false on a set
            // field restores null.
            set { if (value == (_serverType == null)) _serverType = value ? this.server_type : (uint?) null; }
        }

        private bool ShouldSerializeserver_type() { return server_typeSpecified; }
        private void Resetserver_type() { server_typeSpecified = false; }

        [ProtoMember(2, IsRequired = false, Name = @"server_id", DataFormat = DataFormat.TwosComplement)]
        public uint server_id
        {
            // Reads 0 when absent; use server_idSpecified to tell that from a real 0.
            get { return _serverId ?? default(uint); }
            set { _serverId = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool server_idSpecified
        {
            get { return _serverId != null; }
            set { if (value == (_serverId == null)) _serverId = value ? this.server_id : (uint?) null; }
        }

        private bool ShouldSerializeserver_id() { return server_idSpecified; }
        private void Resetserver_id() { server_idSpecified = false; }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
