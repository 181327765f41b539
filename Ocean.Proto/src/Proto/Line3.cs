/*
 * Describes a protobuf-net message for a pair of Vector3 values, a and b, both optional. It has no
 * opcode enum and keeps an extension store for unmapped fields.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"Line3")]
    [Serializable]
    public class Line3 : IExtensible
    {
        private Vector3 _a;
        private Vector3 _b;

        /// <summary>
        /// This is an optional nested message: a null value is left out of the output, and a
        /// missing field reads back as null.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"a", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Vector3 a
        {
            get { return _a; }
            set { _a = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"b", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Vector3 b
        {
            get { return _b; }
            set { _b = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
