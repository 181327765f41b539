/*
 * Defines the protobuf-net contract for a projectile activation event under opcode 175. It has
 * five required fields (id, Vector3 position, effect, owner and skill ids) and an optional
 * expiration frame. The optional field has a nullable backing field, a Specified flag, and
 * ShouldSerialize and Reset methods that protobuf-net locates by name, so the frame is written
 * only once it has been assigned.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    /// <summary>
    ///     Projectile: activation event for a shell.
    /// </summary>
    [ProtoContract(Name = @"Projectile")]
    [Serializable]
    public class Projectile : IExtensible
    {
		[ProtoContract(Name = @"Opcode")]
		public enum Opcode
		{				
            [ProtoEnum(Name = @"OPCODE", Value = 175)]
			OPCODE = 175,
		}

        private uint _id;
        /// <summary>
        /// Reference type, null until assigned; with DataFormat.Default the Vector3 is encoded as a
        /// nested message under tag 2.
        /// </summary>
        private Vector3 _position;
        private uint _effectId;
        private uint _ownerId;
        private uint _skillId;
        /// <summary>
        /// Null means no expiration frame was sent, and reading expiration_frame then yields 0.
        /// </summary>
        private uint? _expirationFrame;

        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"position", DataFormat = DataFormat.Default)]
        public Vector3 position
        {
            get { return _position; }
            set { _position = value; }
        }

        [ProtoMember(3, IsRequired = true, Name = @"effect_id", DataFormat = DataFormat.TwosComplement)]
        public uint effect_id
        {
            get { return _effectId; }
            set { _effectId = value; }
        }

        [ProtoMember(4, IsRequired = true, Name = @"owner_id", DataFormat = DataFormat.TwosComplement)]
        public uint owner_id
        {
            get { return _ownerId; }
            set { _ownerId = value; }
        }

        [ProtoMember(5, IsRequired = true, Name = @"skill_id", DataFormat = DataFormat.TwosComplement)]
        public uint skill_id
        {
            get { return _skillId; }
            set { _skillId = value; }
        }

        [ProtoMember(6, IsRequired = false, Name = @"expiration_frame", DataFormat = DataFormat.TwosComplement)]
        public uint expiration_frame
        {
            get { return _expirationFrame ?? default(uint); }
            set { _expirationFrame = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool expiration_frameSpecified
        {
            get { return _expirationFrame != null; }
            set
            {
                // Acts only on a change of state: true on an absent frame stores 0, and false
                // drops any value. Assigning expiration_frame directly also marks it specified.
                if (value == (_expirationFrame == null))
                    _expirationFrame = value ? this.expiration_frame : (uint?) null;
            }
        }

        /// <summary>
        /// protobuf-net finds this by its name and uses it to decide whether tag 6 is written.
        /// </summary>
        private bool ShouldSerializeexpiration_frame()
        {
            return expiration_frameSpecified;
        }

        private void Resetexpiration_frame()
        {
            expiration_frameSpecified = false;
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
