/*
 * Defines a quaternion's four float components as a protobuf-net message with no opcode of its
 * own. Every component is required and fixed-size, so each takes a one-byte key plus 4 bytes. A
 * full Quaternion therefore always encodes to 20 bytes, even when its components are 0.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"Quaternion")]
    [Serializable]
    public class Quaternion : IExtensible
    {
        /// <summary>
        /// Components stay 0 on a new instance, and nothing here normalises them.
        /// </summary>
        private float _x;
        private float _y;
        private float _z;
        private float _w;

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

        [ProtoMember(3, IsRequired = true, Name = @"z", DataFormat = DataFormat.FixedSize)]
        public float z
        {
            get { return _z; }
            set { _z = value; }
        }

        [ProtoMember(4, IsRequired = true, Name = @"w", DataFormat = DataFormat.FixedSize)]
        public float w
        {
            get { return _w; }
            set { _w = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
