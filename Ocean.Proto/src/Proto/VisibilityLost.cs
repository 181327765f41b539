/*
 * A protobuf-net message with two required unsigned varints, a ship id and a timestamp, plus the
 * Opcode enum value 52 and the store for unknown fields.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"VisibilityLost")]
    [Serializable]
    public class VisibilityLost : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 52)]
            OPCODE = 52,
        }

        private uint _shipId;
        private uint _timestamp;

        [ProtoMember(1, IsRequired = true, Name = @"ship_id", DataFormat = DataFormat.TwosComplement)]
        public uint ship_id
        {
            get { return _shipId; }
            set { _shipId = value; }
        }

        /// <summary>
        /// Required, so it is written even when 0. No unit or clock is fixed here, only the uint
        /// range up to 4294967295.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"timestamp", DataFormat = DataFormat.TwosComplement)]
        public uint timestamp
        {
            get { return _timestamp; }
            set { _timestamp = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
