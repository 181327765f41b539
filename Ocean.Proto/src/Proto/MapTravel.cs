/*
 * Describes a protobuf-net message whose single field is an unsigned map id, with a nested enum
 * holding 35 and an extension store for unmapped fields.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"MapTravel")]
    [Serializable]
    public class MapTravel : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 35)]
            OPCODE = 35,
        }

        private uint _mapId;

        /// <summary>
        /// Required, so a map id of 0 is still written, as a one-byte varint.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"map_id", DataFormat = DataFormat.TwosComplement)]
        public uint map_id
        {
            get { return _mapId; }
            set { _mapId = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
