/*
 * Describes a protobuf-net message of three optional statistics: players and fleets in queue as
 * unsigned integers, and an average wait time as a float. Each uses a nullable backing field with
 * a Specified flag and ShouldSerialize and Reset hooks, so only assigned values are written and an
 * unset one reads as 0. A nested enum holds 42, and an extension store keeps unmapped fields.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"MatchmakingStats")]
    [Serializable]
    public class MatchmakingStats : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 42)]
            OPCODE = 42,
        }

        private uint? _playersInQueue;
        private uint? _fleetsInQueue;
        private float? _averageWaitTime;

        /// <summary>
        /// An assigned count of 0 is still written, while an unset count is left out; both read
        /// back as 0 through this getter, so only the Specified flag tells them apart.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"players_in_queue", DataFormat = DataFormat.TwosComplement)]
        public uint players_in_queue
        {
            get { return _playersInQueue ?? default(uint); }
            set { _playersInQueue = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool players_in_queueSpecified
        {
            get { return _playersInQueue != null; }
            // Setting true on an unset count stores 0, and setting false drops the value; other
            // calls change nothing.
            set { if (value == (_playersInQueue == null)) _playersInQueue = value ? this.players_in_queue : (uint?) null; }
        }

        private bool ShouldSerializeplayers_in_queue() { return players_in_queueSpecified; }
        private void Resetplayers_in_queue() { players_in_queueSpecified = false; }

        [ProtoMember(2, IsRequired = false, Name = @"fleets_in_queue", DataFormat = DataFormat.TwosComplement)]
        public uint fleets_in_queue
        {
            get { return _fleetsInQueue ?? default(uint); }
            set { _fleetsInQueue = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool fleets_in_queueSpecified
        {
            get { return _fleetsInQueue != null; }
            set { if (value == (_fleetsInQueue == null)) _fleetsInQueue = value ? this.fleets_in_queue : (uint?) null; }
        }

        private bool ShouldSerializefleets_in_queue() { return fleets_in_queueSpecified; }
        private void Resetfleets_in_queue() { fleets_in_queueSpecified = false; }

        /// <summary>
        /// Written as a four-byte float when set.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"average_wait_time", DataFormat = DataFormat.FixedSize)]
        public float average_wait_time
        {
            get { return _averageWaitTime ?? default(float); }
            set { _averageWaitTime = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool average_wait_timeSpecified
        {
            get { return _averageWaitTime != null; }
            set { if (value == (_averageWaitTime == null)) _averageWaitTime = value ? this.average_wait_time : (float?) null; }
        }

        private bool ShouldSerializeaverage_wait_time() { return average_wait_timeSpecified; }
        /// <summary>
        /// Reset clears the value, so average_wait_timeSpecified turns false and the field is
        /// skipped on the next write.
        /// </summary>
        private void Resetaverage_wait_time() { average_wait_timeSpecified = false; }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
