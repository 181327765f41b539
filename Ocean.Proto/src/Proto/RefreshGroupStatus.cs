using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    /// <summary>
    /// Has no fields, so it serializes to an empty body apart from any retained unknown fields.
    /// </summary>
    [ProtoContract(Name = @"RefreshGroupStatus")]
    [Serializable]
    public class RefreshGroupStatus : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 211)]
            OPCODE = 211,
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
