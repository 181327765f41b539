/*
 * Carries one required unsigned frame number in a protobuf message, tagged by a nested opcode
 * constant.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"DebugWaterSnapshot")]
    [Serializable]
    public class DebugWaterSnapshot : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 10038)]
            OPCODE = 10038,
        }

        private uint _frame;

        /// <summary>
        /// Because the field is required, frame 0 is still written. It is encoded as a plain
        /// unsigned varint.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"frame", DataFormat = DataFormat.TwosComplement)]
        public uint frame
        {
            get { return _frame; }
            set { _frame = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
