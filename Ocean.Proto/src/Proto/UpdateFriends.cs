/*
 * A protobuf-net message carrying a repeated list of Friend messages under field 1, with the
 * Opcode enum value 145.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"UpdateFriends")]
    [Serializable]
    public class UpdateFriends : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 145)]
            OPCODE = 145,
        }

        /// <summary>
        /// Created with the instance and given no setter, so it is never null and deserialization
        /// appends into it.
        /// </summary>
        private readonly List<Friend> _friends = new List<Friend>();

        [ProtoMember(1, Name = @"friends", DataFormat = DataFormat.Default)]
        public List<Friend> friends
        {
            get { return _friends; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
