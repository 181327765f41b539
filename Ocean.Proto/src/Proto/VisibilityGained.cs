/*
 * A protobuf-net message with a required ship id and timestamp, both unsigned varints, and an
 * optional byte array, plus the Opcode enum value 53. Whether the array is present is told by
 * null, not by a separate flag. The ship_phys_updateSpecified property and the ShouldSerialize and
 * Reset hooks all read or clear that one array field.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"VisibilityGained")]
    [Serializable]
    public class VisibilityGained : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 53)]
            OPCODE = 53,
        }

        private uint _shipId;
        private uint _timestamp;
        private byte[] _shipPhysUpdate;

        [ProtoMember(1, IsRequired = true, Name = @"ship_id", DataFormat = DataFormat.TwosComplement)]
        public uint ship_id
        {
            get { return _shipId; }
            set { _shipId = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"timestamp", DataFormat = DataFormat.TwosComplement)]
        public uint timestamp
        {
            get { return _timestamp; }
            set { _timestamp = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"ship_phys_update", DataFormat = DataFormat.Default)]
        public byte[] ship_phys_update
        {
            get { return _shipPhysUpdate; }
            set { _shipPhysUpdate = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool ship_phys_updateSpecified
        {
            // True exactly when the array is non-null, so an empty array still counts as present
            // and is written as a zero-length field.
            get { return _shipPhysUpdate != null; }
            set { if (value == (_shipPhysUpdate == null)) _shipPhysUpdate = value ? this.ship_phys_update : null; }
        }

        private bool ShouldSerializeship_phys_update() { return ship_phys_updateSpecified; }
        /// <summary>
        /// Reset clears the array by setting the flag to false, which nulls the field.
        /// </summary>
        private void Resetship_phys_update() { ship_phys_updateSpecified = false; }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
