/*
 * A protobuf-net message with one optional string, name, and the Opcode enum value 200.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"UserNameSuggestion")]
    [Serializable]
    public class UserNameSuggestion : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 200)]
            OPCODE = 200,
        }

        private string _name;

        /// <summary>
        /// Null is its declared default, so an unset name is not written, and a message read
        /// without field 1 leaves it null.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
