/*
 * Protobuf-net message, opcode 96, with one required success flag.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"AdBonusResult")]
    [Serializable]
    public class AdBonusResult : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 96)]
            OPCODE = 96,
        }

        private bool _success;

        /// <summary>
        /// Required, so false is written as a one-byte varint 0 instead of being skipped as a
        /// default value.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"success", DataFormat = DataFormat.Default)]
        public bool success
        {
            get { return _success; }
            set { _success = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
