/*
 * Carries one required signed integer offset in a protobuf message, tagged by a nested opcode
 * constant.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"DebugServerTimeOffset")]
    [Serializable]
    public class DebugServerTimeOffset : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 10030)]
            OPCODE = 10030,
        }

        private int _offset;

        /// <summary>
        /// The value is encoded as a plain varint, not zigzag. A negative offset such as -1
        /// therefore takes ten bytes on the wire, while 1 takes one.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"offset", DataFormat = DataFormat.TwosComplement)]
        public int offset
        {
            get { return _offset; }
            set { _offset = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
