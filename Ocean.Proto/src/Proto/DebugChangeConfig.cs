/*
 * Defines a protobuf-net message with an optional setting string and two optional values: uvalue,
 * written as an unsigned varint, and fvalue, written as a fixed 32-bit float. Each numeric value
 * is kept nullable with a Specified flag and ShouldSerialize and Reset methods, so only the values
 * that were actually assigned are written.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"DebugChangeConfig")]
    [Serializable]
    public class DebugChangeConfig : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 10025)]
            OPCODE = 10025,
        }

        private string _setting;
        private uint? _uvalue;
        private float? _fvalue;

        [ProtoMember(1, IsRequired = false, Name = @"setting", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public string setting
        {
            get { return _setting; }
            set { _setting = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"uvalue", DataFormat = DataFormat.TwosComplement)]
        public uint uvalue
        {
            // Returns 0 when the value is unset; assigning any value, including 0, makes
            // uvalueSpecified true and puts the field on the wire.
            get { return _uvalue ?? default(uint); }
            set { _uvalue = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool uvalueSpecified
        {
            get { return _uvalue != null; }
            // Setting uvalueSpecified to false on a set value makes it null, and setting it to
            // true on an unset value stores 0; setting the flag to its current state does nothing.
            set { if (value == (_uvalue == null)) _uvalue = value ? this.uvalue : (uint?) null; }
        }

        private bool ShouldSerializeuvalue() { return uvalueSpecified; }
        private void Resetuvalue() { uvalueSpecified = false; }

        [ProtoMember(3, IsRequired = false, Name = @"fvalue", DataFormat = DataFormat.FixedSize)]
        public float fvalue
        {
            // Uses the same presence handling as uvalue, and a present value is encoded as four
            // fixed bytes under tag 3.
            get { return _fvalue ?? default(float); }
            set { _fvalue = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool fvalueSpecified
        {
            get { return _fvalue != null; }
            set { if (value == (_fvalue == null)) _fvalue = value ? this.fvalue : (float?) null; }
        }

        private bool ShouldSerializefvalue() { return fvalueSpecified; }
        private void Resetfvalue() { fvalueSpecified = false; }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
