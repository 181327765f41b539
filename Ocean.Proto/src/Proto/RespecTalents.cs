using System;
using System.Collections.Generic;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"RespecTalents")]
    [Serializable]
    public class RespecTalents : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 51)]
            OPCODE = 51,
        }

        private uint _crewMemberId;
        private readonly List<uint> _talentIndexes = new List<uint>();

        [ProtoMember(1, IsRequired = true, Name = @"crew_member_id", DataFormat = DataFormat.TwosComplement)]
        public uint crew_member_id
        {
            get { return _crewMemberId; }
            set { _crewMemberId = value; }
        }

        /// <summary>
        /// Readonly, so the list is never null; each index is written with its own tag, and an
        /// empty list sends only crew_member_id.
        /// </summary>
        [ProtoMember(2, Name = @"talent_indexes", DataFormat = DataFormat.TwosComplement)]
        public List<uint> talent_indexes
        {
            get { return _talentIndexes; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
