using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    /// <summary>
    /// Declares a protobuf message with no data fields, so it carries only its type and opcode
    /// constant. Unknown fields read from the wire are kept in the extension object.
    /// </summary>
    [ProtoContract(Name = @"DebugView")]
    [Serializable]
    public class DebugView : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 10013)]
            OPCODE = 10013,
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
