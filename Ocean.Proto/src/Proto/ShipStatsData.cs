/*
 * Holds stats for one ship id as a protobuf-net message with opcode 41: speed, agility, hit points
 * and two turret angular velocities. Every field is required, so each one is written even at 0.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"ShipStatsData")]
    [Serializable]
    public class ShipStatsData : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 41)]
            OPCODE = 41,
        }

        private uint _id;
        private float _speed;
        private float _agility;
        private uint _hp;
        private float _turretAngularVelocity;
        private float _maxTurretAngularVelocity;

        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Floats use FixedSize, four bytes each, so the four float stats always cost 16 bytes plus
        /// their one-byte tags, next to the id and hp varints.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"speed", DataFormat = DataFormat.FixedSize)]
        public float speed
        {
            get { return _speed; }
            set { _speed = value; }
        }

        [ProtoMember(3, IsRequired = true, Name = @"agility", DataFormat = DataFormat.FixedSize)]
        public float agility
        {
            get { return _agility; }
            set { _agility = value; }
        }

        /// <summary>
        /// hp is a whole-number varint, unlike the float stats; a value of 300 takes two bytes.
        /// </summary>
        [ProtoMember(4, IsRequired = true, Name = @"hp", DataFormat = DataFormat.TwosComplement)]
        public uint hp
        {
            get { return _hp; }
            set { _hp = value; }
        }

        [ProtoMember(5, IsRequired = true, Name = @"turret_angular_velocity", DataFormat = DataFormat.FixedSize)]
        public float turret_angular_velocity
        {
            get { return _turretAngularVelocity; }
            set { _turretAngularVelocity = value; }
        }

        [ProtoMember(6, IsRequired = true, Name = @"max_turret_angular_velocity", DataFormat = DataFormat.FixedSize)]
        public float max_turret_angular_velocity
        {
            get { return _maxTurretAngularVelocity; }
            set { _maxTurretAngularVelocity = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
