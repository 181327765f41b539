/*
 * Switches a simulation mode between Start and Stop from a given frame, as a protobuf-net message
 * with opcode 70 whose two fields are both required.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"SimulationMode")]
    [Serializable]
    public class SimulationMode : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 70)]
            OPCODE = 70,
        }

        /// <summary>
        /// Start is 0, so a new instance already holds Start; since mode is required, that 0 is
        /// still written rather than left out.
        /// </summary>
        [ProtoContract(Name = @"SimMode")]
        public enum SimMode
        {
            [ProtoEnum(Name = @"Start", Value = 0)]
            Start = 0,
            [ProtoEnum(Name = @"Stop", Value = 1)]
            Stop = 1,
        }

        private SimulationMode.SimMode _mode;
        private uint _fromFrame;

        [ProtoMember(1, IsRequired = true, Name = @"mode", DataFormat = DataFormat.TwosComplement)]
        public SimulationMode.SimMode mode
        {
            get { return _mode; }
            set { _mode = value; }
        }

        /// <summary>
        /// from_frame is a uint varint; being required, frame 0 is still sent.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"from_frame", DataFormat = DataFormat.TwosComplement)]
        public uint from_frame
        {
            get { return _fromFrame; }
            set { _fromFrame = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
