/*
 * Describes a protobuf-net message with no data fields, only its nested enum constant 13 and an
 * extension store, so its encoded body is empty unless unknown fields were kept.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"LeaveMatch")]
    [Serializable]
    public class LeaveMatch : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 13)]
            OPCODE = 13,
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
