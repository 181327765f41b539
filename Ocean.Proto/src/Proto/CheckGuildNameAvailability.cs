/*
 * Defines a protobuf-net message with three optional strings whose presence is tracked separately
 * from their values. Each backing field is null when unset, and the getter then returns an empty
 * string. The Specified property reports whether the field is set, and the private ShouldSerialize
 * and Reset methods, which protobuf-net finds by name, tie writing and clearing to that flag.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"CheckGuildNameAvailability")]
    [Serializable]
    public class CheckGuildNameAvailability : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 11)]
            OPCODE = 11,
        }

        private string _guildName;
        private string _guildTag;
        private string _guildDescription;

        [ProtoMember(1, IsRequired = false, Name = @"guild_name", DataFormat = DataFormat.Default)]
        public string guild_name
        {
            // Returns "" while the field is unset, so callers never see null; use
            // guild_nameSpecified to tell an unset name from an explicitly empty one.
            get { return _guildName ?? ""; }
            set { _guildName = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool guild_nameSpecified
        {
            get { return _guildName != null; }
            // Acts only when the flag would change. Setting true on a null field stores the
            // getter's value, which is "" here, so an empty string gets written. Setting false on
            // a set field makes it null, and any other call leaves the field alone.
            set { if (value == (_guildName == null)) _guildName = value ? this.guild_name : null; }
        }

        private bool ShouldSerializeguild_name() { return guild_nameSpecified; }
        private void Resetguild_name() { guild_nameSpecified = false; }

        /// <summary>
        /// Follows the same presence pattern as guild_name under tag 2, and guild_description
        /// follows it under tag 3.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"guild_tag", DataFormat = DataFormat.Default)]
        public string guild_tag
        {
            get { return _guildTag ?? ""; }
            set { _guildTag = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool guild_tagSpecified
        {
            get { return _guildTag != null; }
            set { if (value == (_guildTag == null)) _guildTag = value ? this.guild_tag : null; }
        }

        private bool ShouldSerializeguild_tag() { return guild_tagSpecified; }
        private void Resetguild_tag() { guild_tagSpecified = false; }

        [ProtoMember(3, IsRequired = false, Name = @"guild_description", DataFormat = DataFormat.Default)]
        public string guild_description
        {
            get { return _guildDescription ?? ""; }
            set { _guildDescription = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool guild_descriptionSpecified
        {
            get { return _guildDescription != null; }
            set { if (value == (_guildDescription == null)) _guildDescription = value ? this.guild_description : null; }
        }

        private bool ShouldSerializeguild_description() { return guild_descriptionSpecified; }
        private void Resetguild_description() { guild_descriptionSpecified = false; }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
