using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"Ray")]
    [Serializable]
    public class Ray : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            /// <summary>
            /// The nested enum holds the single constant 44 as OPCODE.
            /// </summary>
            [ProtoEnum(Name = @"OPCODE", Value = 44)]
            OPCODE = 44,
        }

        /// <summary>
        /// Nullable so that an unset coordinate stays distinct from an explicit 0 through a round
        /// trip.
        /// </summary>
        private uint? _map;
        private float? _x;
        private float? _y;
        private float? _z;
        private float? _dirx;
        private float? _diry;
        private float? _dirz;
        private float? _far;

        /// <summary>
        /// map is an unsigned varint, so an id such as 5 takes one byte after the tag.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"map", DataFormat = DataFormat.TwosComplement)]
        public uint map
        {
            get { return _map ?? default(uint); }
            set { _map = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool mapSpecified
        {
            get { return _map != null; }
            // Acts only on a change of state. For example, setting mapSpecified true on a fresh
            // Ray stores 0, so map is written as tag 1. Setting it false afterwards clears the
            // value.
            set { if (value == (_map == null)) _map = value ? this.map : (uint?) null; }
        }

        private bool ShouldSerializemap() { return mapSpecified; }
        private void Resetmap() { mapSpecified = false; }

        /// <summary>
        /// Coordinates and direction use FixedSize, so each present float costs four bytes plus its
        /// one tag byte, whatever its value.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"x", DataFormat = DataFormat.FixedSize)]
        public float x
        {
            get { return _x ?? default(float); }
            set { _x = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool xSpecified
        {
            get { return _x != null; }
            set { if (value == (_x == null)) _x = value ? this.x : (float?) null; }
        }

        /// <summary>
        /// Private, yet protobuf-net calls it by name to decide whether tag 2 is written; the same
        /// holds for each ShouldSerialize method below.
        /// </summary>
        private bool ShouldSerializex() { return xSpecified; }
        private void Resetx() { xSpecified = false; }

        [ProtoMember(3, IsRequired = false, Name = @"y", DataFormat = DataFormat.FixedSize)]
        public float y
        {
            get { return _y ?? default(float); }
            set { _y = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool ySpecified
        {
            get { return _y != null; }
            set { if (value == (_y == null)) _y = value ? this.y : (float?) null; }
        }

        private bool ShouldSerializey() { return ySpecified; }
        private void Resety() { ySpecified = false; }

        [ProtoMember(4, IsRequired = false, Name = @"z", DataFormat = DataFormat.FixedSize)]
        public float z
        {
            get { return _z ?? default(float); }
            set { _z = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool zSpecified
        {
            get { return _z != null; }
            set { if (value == (_z == null)) _z = value ? this.z : (float?) null; }
        }

        private bool ShouldSerializez() { return zSpecified; }
        private void Resetz() { zSpecified = false; }

        [ProtoMember(5, IsRequired = false, Name = @"dirx", DataFormat = DataFormat.FixedSize)]
        public float dirx
        {
            get { return _dirx ?? default(float); }
            set { _dirx = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool dirxSpecified
        {
            get { return _dirx != null; }
            set { if (value == (_dirx == null)) _dirx = value ? this.dirx : (float?) null; }
        }

        private bool ShouldSerializedirx() { return dirxSpecified; }
        private void Resetdirx() { dirxSpecified = false; }

        [ProtoMember(6, IsRequired = false, Name = @"diry", DataFormat = DataFormat.FixedSize)]
        public float diry
        {
            get { return _diry ?? default(float); }
            set { _diry = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool dirySpecified
        {
            get { return _diry != null; }
            set { if (value == (_diry == null)) _diry = value ? this.diry : (float?) null; }
        }

        private bool ShouldSerializediry() { return dirySpecified; }
        private void Resetdiry() { dirySpecified = false; }

        [ProtoMember(7, IsRequired = false, Name = @"dirz", DataFormat = DataFormat.FixedSize)]
        public float dirz
        {
            get { return _dirz ?? default(float); }
            set { _dirz = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool dirzSpecified
        {
            get { return _dirz != null; }
            set { if (value == (_dirz == null)) _dirz = value ? this.dirz : (float?) null; }
        }

        private bool ShouldSerializedirz() { return dirzSpecified; }
        private void Resetdirz() { dirzSpecified = false; }

        [ProtoMember(8, IsRequired = false, Name = @"far", DataFormat = DataFormat.FixedSize)]
        public float far
        {
            // Like the other floats, far reads 0 when absent; farSpecified shows whether a caller
            // actually sent 0.
            get { return _far ?? default(float); }
            set { _far = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool farSpecified
        {
            get { return _far != null; }
            set { if (value == (_far == null)) _far = value ? this.far : (float?) null; }
        }

        private bool ShouldSerializefar() { return farSpecified; }
        private void Resetfar() { farSpecified = false; }

        /// <summary>
        /// Keeps unknown tags read from the wire so they survive re-serialization.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
