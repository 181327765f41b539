using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"Resource")]
    [Serializable]
    public class Resource : IExtensible
    {
        private Ocean.Data.ResourceType.Type _type;
        private uint _amount;

        /// <summary>
        /// The enum is written as a varint of its numeric value; because the field is required, a
        /// type with value 0 is still written.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        public Ocean.Data.ResourceType.Type type
        {
            get { return _type; }
            set { _type = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"amount", DataFormat = DataFormat.TwosComplement)]
        public uint amount
        {
            get { return _amount; }
            set { _amount = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
