/*
 * Describes a protobuf-net message carrying one optional account string, with a nested enum
 * holding 31 and an extension store for unmapped fields.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"LinkCodeSuccess")]
    [Serializable]
    public class LinkCodeSuccess : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 31)]
            OPCODE = 31,
        }

        private string _accountGuid;

        /// <summary>
        /// A null string is skipped when writing, and an absent field leaves it null after reading
        /// rather than empty.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"account_guid", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public string account_guid
        {
            get { return _accountGuid; }
            set { _accountGuid = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
