/*
 * Carries one required group number, written as a fixed eight-byte value.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"JoinGroup")]
    [Serializable]
    public class JoinGroup : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 168)]
            OPCODE = 168,
        }

        private ulong _group;

        /// <summary>
        /// FixedSize on a ulong writes all eight bytes whatever the value, so 0 and the maximum
        /// each cost nine bytes with the tag.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"Group", DataFormat = DataFormat.FixedSize)]
        public ulong Group
        {
            get { return _group; }
            set { _group = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
