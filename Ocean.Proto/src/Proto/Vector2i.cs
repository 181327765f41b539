/*
 * A protobuf-net message for a pair of signed ints, both required and written as varints.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"Vector2i")]
    [Serializable]
    public class Vector2i : IExtensible
    {
        private int _x;
        private int _y;

        /// <summary>
        /// TwosComplement sign-extends negative values, so x = -1 takes ten varint bytes while x =
        /// 1 takes one.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"x", DataFormat = DataFormat.TwosComplement)]
        public int x
        {
            get { return _x; }
            set { _x = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"y", DataFormat = DataFormat.TwosComplement)]
        public int y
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
