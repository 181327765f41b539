/*
 * Wraps one MatchmakingParams object in a protobuf-net message tagged with opcode 5006.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"SetMatchmakingParams")]
    [Serializable]
    public class SetMatchmakingParams : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 5006)]
            OPCODE = 5006,
        }

        private MatchmakingParams _params;

        /// <summary>
        /// The @ escapes the C# keyword params; the name on the wire stays params. Null is the
        /// absent value, so a null object is omitted from the output.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"params", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MatchmakingParams @params
        {
            get { return _params; }
            set { _params = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
