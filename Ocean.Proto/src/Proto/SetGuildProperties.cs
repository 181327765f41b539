/*
 * Sends one group properties object as the only field of a protobuf-net message tagged with opcode
 * 161.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"SetGuildProperties")]
    [Serializable]
    public class SetGuildProperties : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 161)]
            OPCODE = 161,
        }

        private Ocean.Data.Group.Properties _properties;

        /// <summary>
        /// Optional with null as its absent value: a null properties is left out, and a message
        /// without field 1 reads back with properties null.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"properties", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Ocean.Data.Group.Properties properties
        {
            get { return _properties; }
            set { _properties = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
