/*
 * A protobuf-net message with two required unsigned varint fields, a crew member id and a
 * finishes_at value, plus the Opcode enum value 172.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"TalentsRespeccing")]
    [Serializable]
    public class TalentsRespeccing : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 172)]
            OPCODE = 172,
        }

        private uint _crewMemberId;
        private uint _finishesAt;

        [ProtoMember(1, IsRequired = true, Name = @"crew_member_id", DataFormat = DataFormat.TwosComplement)]
        public uint crew_member_id
        {
            get { return _crewMemberId; }
            set { _crewMemberId = value; }
        }

        /// <summary>
        /// Kept as a plain uint with no unit attached here. Being required, it is written even when
        /// 0, and values of 2^28 or more take five varint bytes.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"finishes_at", DataFormat = DataFormat.TwosComplement)]
        public uint finishes_at
        {
            get { return _finishesAt; }
            set { _finishesAt = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
