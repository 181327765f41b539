/*
 * Protobuf-net message, opcode 95, with no fields of its own; any fields a sender adds are kept in
 * the extension store.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"AdWatched")]
    [Serializable]
    public class AdWatched : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 95)]
            OPCODE = 95,
        }

        /// <summary>
        /// Holds unknown fields from deserialization; it stays null until GetExtensionObject is
        /// asked to create it.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
