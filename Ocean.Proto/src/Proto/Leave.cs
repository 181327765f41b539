/*
 * Describes a protobuf-net message whose only field is an unsigned client id. It also has a nested
 * one-value enum holding 7 and an extension store for fields the contract does not map.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"Leave")]
    [Serializable]
    public class Leave : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 7)]
            OPCODE = 7,
        }

        private uint _clientId;

        /// <summary>
        /// IsRequired means the id is written even when it is 0.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"client_id", DataFormat = DataFormat.TwosComplement)]
        public uint client_id
        {
            get { return _clientId; }
            set { _clientId = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
