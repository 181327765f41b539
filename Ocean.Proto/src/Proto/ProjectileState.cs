/*
 * Defines the nested message for a projectile's motion: required position and velocity, each a
 * nested Vector3, and a required timestamp varint. It has no opcode of its own and travels inside
 * other messages such as ProjectileCreate.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    /// <summary>
    ///     controlled entity status (position + velocity);
    /// </summary>
    [ProtoContract(Name = @"ProjectileState")]
    [Serializable]
    public class ProjectileState : IExtensible
    {
        private Vector3 _position;
        private Vector3 _velocity;
        private uint _timestamp;

        [ProtoMember(1, IsRequired = true, Name = @"position", DataFormat = DataFormat.Default)]
        public Vector3 position
        {
            get { return _position; }
            set { _position = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"velocity", DataFormat = DataFormat.Default)]
        public Vector3 velocity
        {
            get { return _velocity; }
            set { _velocity = value; }
        }

        /// <summary>
        /// Tags go 1, 2, 4, so incoming data under tag 3 has no member here and is kept in the
        /// extension object.
        /// </summary>
        [ProtoMember(4, IsRequired = true, Name = @"timestamp", DataFormat = DataFormat.TwosComplement)]
        public uint timestamp
        {
            get { return _timestamp; }
            set { _timestamp = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
