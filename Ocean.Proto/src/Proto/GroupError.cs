/*
 * Reports a failure as a required Code value in field 1, with an optional localization_id string
 * in field 2. The string uses the presence pattern that protobuf-net recognizes: a nullable
 * backing field, a Specified flag, and private ShouldSerialize and Reset methods that read and
 * clear that flag. With this pattern an absent string and an empty one can be told apart.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"GroupError")]
    [Serializable]
    public class GroupError : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 118)]
            OPCODE = 118,
        }

        /// <summary>
        /// A new GroupError holds 0 in error, which is INVALID, until error is set.
        /// </summary>
        [ProtoContract(Name = @"Code")]
        public enum Code
        {
            [ProtoEnum(Name = @"INVALID", Value = 0)]
            INVALID = 0,
            [ProtoEnum(Name = @"PERMISSION", Value = 1)]
            PERMISSION = 1,
            [ProtoEnum(Name = @"PIP", Value = 2)]
            PIP = 2,
            [ProtoEnum(Name = @"INVITE_REDUNDANT", Value = 3)]
            INVITE_REDUNDANT = 3,
            [ProtoEnum(Name = @"JOIN_REDUNDANT", Value = 4)]
            JOIN_REDUNDANT = 4,
            [ProtoEnum(Name = @"SPOTLIMIT", Value = 5)]
            SPOTLIMIT = 5,
            [ProtoEnum(Name = @"JOIN", Value = 6)]
            JOIN = 6,
            [ProtoEnum(Name = @"CATEGORY", Value = 7)]
            CATEGORY = 7,
            [ProtoEnum(Name = @"GROUP", Value = 8)]
            GROUP = 8,
            [ProtoEnum(Name = @"NAME_TAKEN", Value = 9)]
            NAME_TAKEN = 9,
            [ProtoEnum(Name = @"SERVICE_UNAVAILABLE", Value = 10)]
            SERVICE_UNAVAILABLE = 10,
            [ProtoEnum(Name = @"INSUFFICIENT_CURRENCY", Value = 11)]
            INSUFFICIENT_CURRENCY = 11,
            [ProtoEnum(Name = @"INSUFFICIENT_RESOURCES", Value = 12)]
            INSUFFICIENT_RESOURCES = 12,
        }

        private GroupError.Code _error;
        private string _localizationId;

        [ProtoMember(1, IsRequired = true, Name = @"error", DataFormat = DataFormat.TwosComplement)]
        public GroupError.Code error
        {
            get { return _error; }
            set { _error = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"localization_id", DataFormat = DataFormat.Default)]
        public string localization_id
        {
            // Reading never yields null: an unset string reads as the empty string.
            get { return _localizationId ?? ""; }
            set { _localizationId = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool localization_idSpecified
        {
            get { return _localizationId != null; }
            // Acts only when the flag really changes. Setting it true on an unset field stores ""
            // through the getter, so the field becomes present but empty. Setting it false drops
            // any stored text back to null.
            set { if (value == (_localizationId == null)) _localizationId = value ? this.localization_id : null; }
        }

        /// <summary>
        /// protobuf-net calls these two methods by name: the first skips field 2 when it is unset,
        /// and the second clears it.
        /// </summary>
        private bool ShouldSerializelocalization_id() { return localization_idSpecified; }
        private void Resetlocalization_id() { localization_idSpecified = false; }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
