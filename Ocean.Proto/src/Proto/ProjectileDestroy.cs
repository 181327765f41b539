/*
 * Defines the destroy notice for a projectile under opcode 46, with a required id, reason,
 * position and timestamp and an optional ship id. The nested Reason enum lists the ways a
 * projectile ends, numbered 1 to 9, and is written as a varint. ship_id pairs a nullable field
 * with a Specified flag and ShouldSerialize and Reset methods found by name, so it appears on the
 * wire only when assigned. Nothing in this class ties it to a particular reason.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    /// <summary>
    ///     ProjectileDestroy: Response sent to a client which is requested to destroy a projectile.
    /// </summary>
    [ProtoContract(Name = @"ProjectileDestroy")]
    [Serializable]
    public class ProjectileDestroy : IExtensible
    {
		[ProtoContract(Name = @"Opcode")]
		public enum Opcode
		{				
            [ProtoEnum(Name = @"OPCODE", Value = 46)]
			OPCODE = 46,
		}
		/// <summary>
		/// Values start at 1, so the reason field's default of 0 on a new instance names no reason
		/// until one is assigned.
		/// </summary>
		[ProtoContract(Name = @"Reason")]
		public enum Reason
		{				
            [ProtoEnum(Name = @"HIT_WATER", Value = 1)]
			HIT_WATER = 1,
            [ProtoEnum(Name = @"HIT_TERRAIN", Value = 2)]
			HIT_TERRAIN = 2,
            [ProtoEnum(Name = @"HIT_PLAYER", Value = 3)]
			HIT_PLAYER = 3,
            [ProtoEnum(Name = @"TIMEOUT", Value = 4)]
			TIMEOUT = 4,
            [ProtoEnum(Name = @"OUT_OF_BOUNDS", Value = 5)]
			OUT_OF_BOUNDS = 5,
            [ProtoEnum(Name = @"HIT_SHIELD", Value = 6)]
			HIT_SHIELD = 6,
            [ProtoEnum(Name = @"OWNER_DESTROYED", Value = 7)]
			OWNER_DESTROYED = 7,
            [ProtoEnum(Name = @"HEALTH", Value = 8)]
			HEALTH = 8,
            [ProtoEnum(Name = @"NEUTRALISED", Value = 9)]
			NEUTRALISED = 9,
		}

        private uint _id;
        private ProjectileDestroy.Reason _reason;
        private Vector3 _position;
        private uint _timestamp;
        /// <summary>
        /// Null means absent, and ship_id then reads as 0; ship_idSpecified tells that apart from
        /// an explicit 0.
        /// </summary>
        private uint? _shipId;

        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// The enum is sent as its integer value; for example, HIT_SHIELD goes out as varint 6.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"reason", DataFormat = DataFormat.TwosComplement)]
        public ProjectileDestroy.Reason reason
        {
            get { return _reason; }
            set { _reason = value; }
        }

        [ProtoMember(3, IsRequired = true, Name = @"position", DataFormat = DataFormat.Default)]
        public Vector3 position
        {
            get { return _position; }
            set { _position = value; }
        }

        [ProtoMember(4, IsRequired = true, Name = @"timestamp", DataFormat = DataFormat.TwosComplement)]
        public uint timestamp
        {
            get { return _timestamp; }
            set { _timestamp = value; }
        }

        /// <summary>
        ///     set when reason == HIT_PLAYER
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name = @"ship_id", DataFormat = DataFormat.TwosComplement)]
        public uint ship_id
        {
            get { return _shipId ?? default(uint); }
            set { _shipId = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool ship_idSpecified
        {
            get { return _shipId != null; }
            set
            {
                // Acts only on a change: true on an absent ship id stores 0 and causes tag 5 to be
                // written, and false discards the value.
                if (value == (_shipId == null))
                    _shipId = value ? this.ship_id : (uint?) null;
            }
        }

        /// <summary>
        /// protobuf-net calls this by name before writing tag 5.
        /// </summary>
        private bool ShouldSerializeship_id()
        {
            return ship_idSpecified;
        }

        private void Resetship_id()
        {
            ship_idSpecified = false;
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
