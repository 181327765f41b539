/*
 * Defines a protobuf-net message that holds a required id and a required tier, both unsigned
 * varints, with extension storage for undeclared fields.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"ClaimAchievementReward")]
    [Serializable]
    public class ClaimAchievementReward : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 17)]
            OPCODE = 17,
        }

        private uint _id;
        private uint _tier;

        /// <summary>
        /// Required under tag 1, so an id of 0 is still written.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Tag 2 follows the same rule, so a tier of 0 is still sent and every serialized instance
        /// carries both numbers.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"tier", DataFormat = DataFormat.TwosComplement)]
        public uint tier
        {
            get { return _tier; }
            set { _tier = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
