/*
 * Declares a protobuf message with no data fields, so it carries only its type and opcode
 * constant. The extension object keeps unknown wire fields so they survive a round trip.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"DebugWipeAccount")]
    [Serializable]
    public class DebugWipeAccount : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 10042)]
            OPCODE = 10042,
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
