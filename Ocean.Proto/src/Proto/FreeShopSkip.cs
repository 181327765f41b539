/*
 * Declares a protobuf message with no data fields, so it carries only its type and opcode
 * constant. Unknown wire fields are kept in the extension object.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"FreeShopSkip")]
    [Serializable]
    public class FreeShopSkip : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 160)]
            OPCODE = 160,
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
