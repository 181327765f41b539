using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"ScheduleServerMaintenance")]
    [Serializable]
    public class ScheduleServerMaintenance : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            /// <summary>
            /// The nested enum holds the single constant 64 as OPCODE.
            /// </summary>
            [ProtoEnum(Name = @"OPCODE", Value = 64)]
            OPCODE = 64,
        }

        private ServerMaintenance.Scope _scope;
        private uint _lockdownAfterSeconds;
        private uint _shutdownAfterSeconds;
        private string _messageId;
        private uint? _realtimeId;
        private uint? _estimatedDowntime;
        private bool? _restart;

        /// <summary>
        /// The scope enum is written as a varint of its numeric value, and as a required field even
        /// when that value is 0.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"scope", DataFormat = DataFormat.TwosComplement)]
        public ServerMaintenance.Scope scope
        {
            get { return _scope; }
            set { _scope = value; }
        }

        /// <summary>
        /// Required unsigned varints: a delay of 600 is written as two bytes after its tag.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"lockdown_after_seconds", DataFormat = DataFormat.TwosComplement)]
        public uint lockdown_after_seconds
        {
            get { return _lockdownAfterSeconds; }
            set { _lockdownAfterSeconds = value; }
        }

        [ProtoMember(3, IsRequired = true, Name = @"shutdown_after_seconds", DataFormat = DataFormat.TwosComplement)]
        public uint shutdown_after_seconds
        {
            get { return _shutdownAfterSeconds; }
            set { _shutdownAfterSeconds = value; }
        }

        /// <summary>
        /// Written as length-prefixed UTF-8; because it is required, an empty string is still sent
        /// as tag 4 with length 0.
        /// </summary>
        [ProtoMember(4, IsRequired = true, Name = @"message_id", DataFormat = DataFormat.Default)]
        public string message_id
        {
            get { return _messageId; }
            set { _messageId = value; }
        }

        [ProtoMember(5, IsRequired = false, Name = @"realtime_id", DataFormat = DataFormat.TwosComplement)]
        public uint realtime_id
        {
            // Returns 0 when unset; realtime_idSpecified separates that from a sent 0, and the
            // same holds for estimated_downtime.
            get { return _realtimeId ?? default(uint); }
            set { _realtimeId = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool realtime_idSpecified
        {
            get { return _realtimeId != null; }
            // Acts only on a change of state: true while unset stores 0, false while set clears
            // the value, and the current state again does nothing.
            set { if (value == (_realtimeId == null)) _realtimeId = value ? this.realtime_id : (uint?) null; }
        }

        private bool ShouldSerializerealtime_id() { return realtime_idSpecified; }
        private void Resetrealtime_id() { realtime_idSpecified = false; }

        [ProtoMember(6, IsRequired = false, Name = @"estimated_downtime", DataFormat = DataFormat.TwosComplement)]
        public uint estimated_downtime
        {
            get { return _estimatedDowntime ?? default(uint); }
            set { _estimatedDowntime = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool estimated_downtimeSpecified
        {
            get { return _estimatedDowntime != null; }
            set { if (value == (_estimatedDowntime == null)) _estimatedDowntime = value ? this.estimated_downtime : (uint?) null; }
        }

        private bool ShouldSerializeestimated_downtime() { return estimated_downtimeSpecified; }
        private void Resetestimated_downtime() { estimated_downtimeSpecified = false; }

        [ProtoMember(7, IsRequired = false, Name = @"restart", DataFormat = DataFormat.Default)]
        public bool restart
        {
            // Unset reads false, the same as an explicit false; only restartSpecified tells them
            // apart.
            get { return _restart ?? default(bool); }
            set { _restart = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool restartSpecified
        {
            get { return _restart != null; }
            // On a fresh instance, setting restartSpecified true stores false, so tag 7 is written
            // with a single 0 byte; setting it false again clears the value.
            set { if (value == (_restart == null)) _restart = value ? this.restart : (bool?) null; }
        }

        private bool ShouldSerializerestart() { return restartSpecified; }
        private void Resetrestart() { restartSpecified = false; }

        /// <summary>
        /// Keeps unknown tags read from the wire so they are written back out on re-serialization.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
