/*
 * Declares opcode 179 and an Encoding enum whose only member, TYPE, is 1, but no fields, so the
 * message body carries only unknown fields kept in the extension object.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"ShipPhysUpdate")]
    [Serializable]
    public class ShipPhysUpdate : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 179)]
            OPCODE = 179,
        }

        [ProtoContract(Name = @"Encoding")]
        public enum Encoding
        {
            [ProtoEnum(Name = @"TYPE", Value = 1)]
            TYPE = 1,
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
