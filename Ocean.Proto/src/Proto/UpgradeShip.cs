/*
 * A protobuf-net message with one required field, a transient id written as an unsigned varint
 * even when it is 0, plus the Opcode enum value 108 and the store for unknown fields.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"UpgradeShip")]
    [Serializable]
    public class UpgradeShip : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 108)]
            OPCODE = 108,
        }

        private uint _transientId;

        [ProtoMember(1, IsRequired = true, Name = @"transient_id", DataFormat = DataFormat.TwosComplement)]
        public uint transient_id
        {
            get { return _transientId; }
            set { _transientId = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
