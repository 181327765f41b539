/*
 * Applies an impulse to one object at a given frame. It carries a required object_id and frame as
 * varints and a required float strength.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"Impulse")]
    [Serializable]
    public class Impulse : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 83)]
            OPCODE = 83,
        }

        private uint _objectId;
        private uint _frame;
        private float _strength;

        /// <summary>
        /// Every field is required, so an impulse of strength 0 on object 0 at frame 0 is still
        /// fully written.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"object_id", DataFormat = DataFormat.TwosComplement)]
        public uint object_id
        {
            get { return _objectId; }
            set { _objectId = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"frame", DataFormat = DataFormat.TwosComplement)]
        public uint frame
        {
            get { return _frame; }
            set { _frame = value; }
        }

        /// <summary>
        /// A FixedSize float always takes 4 bytes on the wire. A 32-bit float keeps about seven
        /// significant digits, so 1.23456789 arrives as roughly 1.234568.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = @"strength", DataFormat = DataFormat.FixedSize)]
        public float strength
        {
            get { return _strength; }
            set { _strength = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
