/*
 * A protobuf-net message pairing an optional opaque byte array with a required frame number, plus
 * the Opcode enum value 181.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"SyncPhys")]
    [Serializable]
    public class SyncPhys : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 181)]
            OPCODE = 181,
        }

        private byte[] _shipPhysUpdate;
        private uint _frame;

        /// <summary>
        /// Written as a length-delimited bytes field only when the array is not null; its contents
        /// pass through as they are, with no parsing here.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"ship_phys_update", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] ship_phys_update
        {
            get { return _shipPhysUpdate; }
            set { _shipPhysUpdate = value; }
        }

        /// <summary>
        /// Required, so it is written even when 0.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"frame", DataFormat = DataFormat.TwosComplement)]
        public uint frame
        {
            get { return _frame; }
            set { _frame = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
