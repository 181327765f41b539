/*
 * Defines the failure reply for a profile request under opcode 187. It carries only the requested
 * user's id as a required varint, and unknown incoming fields are kept in the extension object for
 * re-serialization.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    /// <summary>
    ///     PlayerProfileGetFailed: Response sent to a client which requested a PlayerProfile which was unavailable.
    /// </summary>
    [ProtoContract(Name = @"PlayerProfileGetFailed")]
    [Serializable]
    public class PlayerProfileGetFailed : IExtensible
    {
		[ProtoContract(Name = @"Opcode")]
		public enum Opcode
		{				
            [ProtoEnum(Name = @"OPCODE", Value = 187)]
			OPCODE = 187,
		}

        /// <summary>
        /// Always written, so a user id of 0 is still sent under tag 1.
        /// </summary>
        private uint _userId;

        [ProtoMember(1, IsRequired = true, Name = @"user_id", DataFormat = DataFormat.TwosComplement)]
        public uint user_id
        {
            get { return _userId; }
            set { _userId = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
