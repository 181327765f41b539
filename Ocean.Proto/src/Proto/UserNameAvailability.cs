/*
 * A protobuf-net message holding one required bool, is_available, written as a varint 0 or 1 even
 * when false. It also has the Opcode enum value 190 and the store for unknown fields.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"UserNameAvailability")]
    [Serializable]
    public class UserNameAvailability : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 190)]
            OPCODE = 190,
        }

        private bool _isAvailable;

        [ProtoMember(1, IsRequired = true, Name = @"is_available", DataFormat = DataFormat.Default)]
        public bool is_available
        {
            get { return _isAvailable; }
            set { _isAvailable = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
