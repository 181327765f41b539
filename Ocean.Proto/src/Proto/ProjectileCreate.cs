/*
 * Defines the creation notice for a projectile under opcode 45. It has a required id, a required
 * nested ProjectileState (position, velocity, timestamp), two optional varints and a required
 * effect id. Each optional field keeps a nullable backing store and a Specified flag. protobuf-net
 * consults ShouldSerializeuserdata and ShouldSerializeactivation_sequence by name before writing
 * tags 3 and 4, and calls the Reset methods to mark them absent.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    /// <summary>
    ///     ProjectileCreate: Response sent to a client at creation of a shell.
    /// </summary>
    [ProtoContract(Name = @"ProjectileCreate")]
    [Serializable]
    public class ProjectileCreate : IExtensible
    {
		[ProtoContract(Name = @"Opcode")]
		public enum Opcode
		{				
            [ProtoEnum(Name = @"OPCODE", Value = 45)]
			OPCODE = 45,
		}

        private uint _id;
        /// <summary>
        /// Null until assigned; it is written as a nested message holding position, velocity and
        /// timestamp.
        /// </summary>
        private ProjectileState _state;
        /// <summary>
        /// Nullable so that a userdata of 0 can be told apart from no userdata, although the getter
        /// returns 0 for both.
        /// </summary>
        private uint? _userdata;
        private uint? _activationSequence;
        private uint _effectId;

        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"state", DataFormat = DataFormat.Default)]
        public ProjectileState state
        {
            get { return _state; }
            set { _state = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"userdata", DataFormat = DataFormat.TwosComplement)]
        public uint userdata
        {
            get { return _userdata ?? default(uint); }
            set { _userdata = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool userdataSpecified
        {
            get { return _userdata != null; }
            set
            {
                // Toggles only on a change. For example, userdataSpecified = true on a new message
                // sets _userdata to 0, and tag 3 is then written with value 0.
                if (value == (_userdata == null))
                    _userdata = value ? this.userdata : (uint?) null;
            }
        }

        private bool ShouldSerializeuserdata()
        {
            return userdataSpecified;
        }

        private void Resetuserdata()
        {
            userdataSpecified = false;
        }

        [ProtoMember(4, IsRequired = false, Name = @"activation_sequence", DataFormat = DataFormat.TwosComplement)]
        public uint activation_sequence
        {
            get { return _activationSequence ?? default(uint); }
            set { _activationSequence = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool activation_sequenceSpecified
        {
            get { return _activationSequence != null; }
            set
            {
                // Same toggle as userdataSpecified, applied to tag 4.
                if (value == (_activationSequence == null))
                    _activationSequence = value ? this.activation_sequence : (uint?) null;
            }
        }

        private bool ShouldSerializeactivation_sequence()
        {
            return activation_sequenceSpecified;
        }

        private void Resetactivation_sequence()
        {
            activation_sequenceSpecified = false;
        }

        /// <summary>
        /// Required, so always written, unlike the optional tags 3 and 4 before it.
        /// </summary>
        [ProtoMember(5, IsRequired = true, Name = @"effect_id", DataFormat = DataFormat.TwosComplement)]
        public uint effect_id
        {
            get { return _effectId; }
            set { _effectId = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
