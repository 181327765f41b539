using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"RemoveBoat")]
    [Serializable]
    public class RemoveBoat : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 22)]
            OPCODE = 22,
        }

        private uint _objectId;

        /// <summary>
        /// Required unsigned varint, so an id of 0 is still written, as one tag byte and one value
        /// byte.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"object_id", DataFormat = DataFormat.TwosComplement)]
        public uint object_id
        {
            get { return _objectId; }
            set { _objectId = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
