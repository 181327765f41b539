/*
 * Carries one required unsigned target id in a protobuf message, tagged by a nested opcode
 * constant.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"DebugTeleport")]
    [Serializable]
    public class DebugTeleport : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 10007)]
            OPCODE = 10007,
        }

        private uint _targetId;

        /// <summary>
        /// Because the field is required, the id is written even when it is 0. It is encoded as a
        /// plain unsigned varint.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"target_id", DataFormat = DataFormat.TwosComplement)]
        public uint target_id
        {
            get { return _targetId; }
            set { _targetId = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
