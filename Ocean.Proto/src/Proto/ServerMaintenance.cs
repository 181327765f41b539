/*
 * A protobuf-net message contract with a required scope and two required unsigned frame ids, plus
 * an optional message id string and an optional downtime. The nested Opcode enum carries a single
 * value, 177. The downtime is held as a nullable field, so "absent" and 0 stay distinct.
 * protobuf-net finds the private ShouldSerialize and Reset methods by name and uses them to decide
 * whether field 5 is written. Unknown fields read from the wire are kept in the extension object.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"ServerMaintenance")]
    [Serializable]
    public class ServerMaintenance : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 177)]
            OPCODE = 177,
        }

        [ProtoContract(Name = @"Scope")]
        public enum Scope
        {
            [ProtoEnum(Name = @"Region", Value = 0)]
            Region = 0,
            [ProtoEnum(Name = @"Datacenter", Value = 1)]
            Datacenter = 1,
            [ProtoEnum(Name = @"Restart", Value = 2)]
            Restart = 2,
            [ProtoEnum(Name = @"Lockdown", Value = 3)]
            Lockdown = 3,
        }

        private ServerMaintenance.Scope _scope;
        private uint _lockdownFrameId;
        private uint _shutdownFrameId;
        private string _messageId;
        private uint? _estimatedDowntime;

        /// <summary>
        /// Required fields are written even at their default value, so an unset scope goes out as
        /// Region (0).
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"scope", DataFormat = DataFormat.TwosComplement)]
        public ServerMaintenance.Scope scope
        {
            get { return _scope; }
            set { _scope = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"lockdown_frame_id", DataFormat = DataFormat.TwosComplement)]
        public uint lockdown_frame_id
        {
            get { return _lockdownFrameId; }
            set { _lockdownFrameId = value; }
        }

        [ProtoMember(3, IsRequired = true, Name = @"shutdown_frame_id", DataFormat = DataFormat.TwosComplement)]
        public uint shutdown_frame_id
        {
            get { return _shutdownFrameId; }
            set { _shutdownFrameId = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = @"message_id", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public string message_id
        {
            get { return _messageId; }
            set { _messageId = value; }
        }

        [ProtoMember(5, IsRequired = false, Name = @"estimated_downtime", DataFormat = DataFormat.TwosComplement)]
        public uint estimated_downtime
        {
            // Reads 0 when the field is absent, so only estimated_downtimeSpecified tells 0 apart
            // from missing.
            get { return _estimatedDowntime ?? default(uint); }
            set { _estimatedDowntime = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool estimated_downtimeSpecified
        {
            get { return _estimatedDowntime != null; }
            // Acts only when the flag would change. Setting true while null stores 0, and setting
            // false while set clears it. Setting true while already set leaves the value alone.
            set { if (value == (_estimatedDowntime == null)) _estimatedDowntime = value ? this.estimated_downtime : (uint?) null; }
        }

        private bool ShouldSerializeestimated_downtime() { return estimated_downtimeSpecified; }
        private void Resetestimated_downtime() { estimated_downtimeSpecified = false; }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
