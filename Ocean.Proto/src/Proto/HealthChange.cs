/*
 * Reports a change to one object's health, with a required object_id and signed amount plus an
 * optional source_player and crit. The two optional fields use nullable backing fields with
 * Specified flags and private ShouldSerialize and Reset methods. This keeps an absent value apart
 * from a real 0 or false.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"HealthChange")]
    [Serializable]
    public class HealthChange : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 49)]
            OPCODE = 49,
        }

        private uint _objectId;
        private int _amount;
        private uint? _sourcePlayer;
        private bool? _crit;

        [ProtoMember(1, IsRequired = true, Name = @"object_id", DataFormat = DataFormat.TwosComplement)]
        public uint object_id
        {
            get { return _objectId; }
            set { _objectId = value; }
        }

        /// <summary>
        /// ZigZag maps signed values to small varints: -5 becomes 9 and 5 becomes 10, so negative
        /// amounts stay short instead of taking ten bytes.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"amount", DataFormat = DataFormat.ZigZag)]
        public int amount
        {
            get { return _amount; }
            set { _amount = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"source_player", DataFormat = DataFormat.TwosComplement)]
        public uint source_player
        {
            // Reads 0 when no source is set. Check source_playerSpecified to tell that case apart
            // from a real player id of 0.
            get { return _sourcePlayer ?? default(uint); }
            set { _sourcePlayer = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool source_playerSpecified
        {
            get { return _sourcePlayer != null; }
            // Acts only when presence changes: setting true on an absent field stores 0, and
            // setting false clears it to null.
            set { if (value == (_sourcePlayer == null)) _sourcePlayer = value ? this.source_player : (uint?) null; }
        }

        private bool ShouldSerializesource_player() { return source_playerSpecified; }
        private void Resetsource_player() { source_playerSpecified = false; }

        [ProtoMember(4, IsRequired = false, Name = @"crit", DataFormat = DataFormat.Default)]
        public bool crit
        {
            // Reads false when unset. critSpecified tells an absent value apart from an explicit
            // false.
            get { return _crit ?? default(bool); }
            set { _crit = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool critSpecified
        {
            get { return _crit != null; }
            set { if (value == (_crit == null)) _crit = value ? this.crit : (bool?) null; }
        }

        private bool ShouldSerializecrit() { return critSpecified; }
        private void Resetcrit() { critSpecified = false; }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
