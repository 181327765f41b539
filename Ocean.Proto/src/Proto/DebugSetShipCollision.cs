/*
 * Carries one required on/off flag in a protobuf message, tagged by a nested opcode constant.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"DebugSetShipCollision")]
    [Serializable]
    public class DebugSetShipCollision : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 10023)]
            OPCODE = 10023,
        }

        private bool _enabled;

        /// <summary>
        /// Because the field is required, a false value still reaches the wire as an explicit field
        /// rather than being dropped as a default.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"enabled", DataFormat = DataFormat.Default)]
        public bool enabled
        {
            get { return _enabled; }
            set { _enabled = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
