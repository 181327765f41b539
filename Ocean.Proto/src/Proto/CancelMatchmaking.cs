/*
 * Defines a protobuf-net message with no data fields, so an instance writes no bytes unless
 * unknown fields were kept in extensionObject.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"CancelMatchmaking")]
    [Serializable]
    public class CancelMatchmaking : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 58)]
            OPCODE = 58,
        }

        /// <summary>
        /// Stays null until an unknown field is read or the object is requested with
        /// createIfMissing set to true.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
