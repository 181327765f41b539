/*
 * Carries one open_connections count in a protobuf-net message tagged with opcode 5001.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"SetOpenDatabaseConnections")]
    [Serializable]
    public class SetOpenDatabaseConnections : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 5001)]
            OPCODE = 5001,
        }

        private uint _openConnections;

        /// <summary>
        /// Required varint: written even when 0, and any uint from 0 to 4294967295 fits, taking one
        /// to five bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"open_connections", DataFormat = DataFormat.TwosComplement)]
        public uint open_connections
        {
            get { return _openConnections; }
            set { _openConnections = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
