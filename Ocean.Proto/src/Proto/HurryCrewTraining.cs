/*
 * Names one crew member by a required crew_member_id in field 1, written as a varint. Unknown
 * fields are kept in the extension object.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"HurryCrewTraining")]
    [Serializable]
    public class HurryCrewTraining : IExtensible
    {
        /// <summary>
        /// One-value enum tying the number 149 to this message. HurryRespec uses the same field
        /// layout under 158.
        /// </summary>
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 149)]
            OPCODE = 149,
        }

        private uint _crewMemberId;

        [ProtoMember(1, IsRequired = true, Name = @"crew_member_id", DataFormat = DataFormat.TwosComplement)]
        public uint crew_member_id
        {
            get { return _crewMemberId; }
            set { _crewMemberId = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
