/*
 * Has no fields of its own, so a serialized instance is empty unless unknown fields were kept from
 * a read; its opcode constant is the only thing that tells it apart.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"JoinMatchmaking")]
    [Serializable]
    public class JoinMatchmaking : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 10)]
            OPCODE = 10,
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
