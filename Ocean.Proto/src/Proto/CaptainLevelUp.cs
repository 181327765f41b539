/*
 * Defines a protobuf-net message that holds one required unsigned level value and keeps any
 * undeclared fields it reads so that later writes include them.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"CaptainLevelUp")]
    [Serializable]
    public class CaptainLevelUp : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 93)]
            OPCODE = 93,
        }

        private uint _level;

        /// <summary>
        /// Written under tag 1 as a varint, so a level of 5 takes one byte and values from 128
        /// upward take two or more.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"level", DataFormat = DataFormat.TwosComplement)]
        public uint level
        {
            get { return _level; }
            set { _level = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
