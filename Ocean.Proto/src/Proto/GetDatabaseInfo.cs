/*
 * Empty protobuf message whose one-value Opcode enum ties it to the number 5000. Because it has no
 * fields, only unknown fields kept in its extension object are ever written back out.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"GetDatabaseInfo")]
    [Serializable]
    public class GetDatabaseInfo : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 5000)]
            OPCODE = 5000,
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
