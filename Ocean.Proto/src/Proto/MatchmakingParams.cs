/*
 * Describes a protobuf-net message of four optional floats: match slack and team slack, each with
 * an increment. Every float has a nullable backing field, so the class can tell an unset value
 * from an explicit 0 and writes only the values that were set. Each float repeats the same getter,
 * setter, Specified flag and ShouldSerialize and Reset hooks, which protobuf-net finds by name. A
 * nested enum holds 40, and an extension store keeps unmapped fields.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"MatchmakingParams")]
    [Serializable]
    public class MatchmakingParams : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 40)]
            OPCODE = 40,
        }

        private float? _matchSlack;
        private float? _matchSlackIncrement;
        private float? _teamSlack;
        private float? _teamSlackIncrement;

        /// <summary>
        /// Reads as 0 while unset; assigning any value, 0 included, makes it present.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"match_slack", DataFormat = DataFormat.FixedSize)]
        public float match_slack
        {
            get { return _matchSlack ?? default(float); }
            set { _matchSlack = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool match_slackSpecified
        {
            get { return _matchSlack != null; }
            // Acts only on a change of state: from unset, true stores 0f; from set, false clears
            // it; a matching flag leaves the value alone. For example, after match_slack = 1.5f,
            // setting the flag true keeps 1.5f.
            set { if (value == (_matchSlack == null)) _matchSlack = value ? this.match_slack : (float?) null; }
        }

        /// <summary>
        /// protobuf-net calls this when writing, and a false result keeps the field out of the
        /// output.
        /// </summary>
        private bool ShouldSerializematch_slack() { return match_slackSpecified; }
        /// <summary>
        /// Clears the value back to unset, so the getter returns 0 again.
        /// </summary>
        private void Resetmatch_slack() { match_slackSpecified = false; }

        /// <summary>
        /// Same optional pattern as match_slack, under field number 2.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"match_slack_increment", DataFormat = DataFormat.FixedSize)]
        public float match_slack_increment
        {
            get { return _matchSlackIncrement ?? default(float); }
            set { _matchSlackIncrement = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool match_slack_incrementSpecified
        {
            get { return _matchSlackIncrement != null; }
            set { if (value == (_matchSlackIncrement == null)) _matchSlackIncrement = value ? this.match_slack_increment : (float?) null; }
        }

        private bool ShouldSerializematch_slack_increment() { return match_slack_incrementSpecified; }
        private void Resetmatch_slack_increment() { match_slack_incrementSpecified = false; }

        /// <summary>
        /// Field 3 uses the same pattern, and each float takes four bytes when written.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"team_slack", DataFormat = DataFormat.FixedSize)]
        public float team_slack
        {
            get { return _teamSlack ?? default(float); }
            set { _teamSlack = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool team_slackSpecified
        {
            get { return _teamSlack != null; }
            set { if (value == (_teamSlack == null)) _teamSlack = value ? this.team_slack : (float?) null; }
        }

        private bool ShouldSerializeteam_slack() { return team_slackSpecified; }
        private void Resetteam_slack() { team_slackSpecified = false; }

        [ProtoMember(4, IsRequired = false, Name = @"team_slack_increment", DataFormat = DataFormat.FixedSize)]
        public float team_slack_increment
        {
            get { return _teamSlackIncrement ?? default(float); }
            set { _teamSlackIncrement = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool team_slack_incrementSpecified
        {
            get { return _teamSlackIncrement != null; }
            set { if (value == (_teamSlackIncrement == null)) _teamSlackIncrement = value ? this.team_slack_increment : (float?) null; }
        }

        private bool ShouldSerializeteam_slack_increment() { return team_slack_incrementSpecified; }
        private void Resetteam_slack_increment() { team_slack_incrementSpecified = false; }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
