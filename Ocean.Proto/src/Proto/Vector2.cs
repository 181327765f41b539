/*
 * A protobuf-net message for a pair of floats, both required and written in fixed four-byte form.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"Vector2")]
    [Serializable]
    public class Vector2 : IExtensible
    {
        private float _x;
        private float _y;

        /// <summary>
        /// Each field costs one tag byte plus four data bytes, so a Vector2 without unknown fields
        /// always encodes to 10 bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"x", DataFormat = DataFormat.FixedSize)]
        public float x
        {
            get { return _x; }
            set { _x = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"y", DataFormat = DataFormat.FixedSize)]
        public float y
        {
            get { return _y; }
            set { _y = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
