/*
 * Defines a protobuf-net message that carries one optional user_name string under tag 1, plus
 * extension storage.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"CheckUserNameAvailability")]
    [Serializable]
    public class CheckUserNameAvailability : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 12)]
            OPCODE = 12,
        }

        private string _userName;

        /// <summary>
        /// The getter returns the raw field, so it yields null when the name is unset; a null name
        /// is left out of the output and is read back as null.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"user_name", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public string user_name
        {
            get { return _userName; }
            set { _userName = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
