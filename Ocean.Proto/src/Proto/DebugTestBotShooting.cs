/*
 * Carries two independent optional flags in a protobuf message, tagged by a nested opcode
 * constant. Each flag has a nullable backing field, a Specified property and a
 * ShouldSerialize/Reset pair that protobuf-net finds by name. As a result, an unset flag is left
 * off the wire, while an explicit false is still written.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"DebugTestBotShooting")]
    [Serializable]
    public class DebugTestBotShooting : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 10060)]
            OPCODE = 10060,
        }

        /// <summary>
        /// Null on either field means not set. This is different from false, even though both
        /// getters return false in that case.
        /// </summary>
        private bool? _atShip;
        private bool? _checkLos;

        [ProtoMember(1, IsRequired = false, Name = @"at_ship", DataFormat = DataFormat.Default)]
        public bool at_ship
        {
            // Assigning any value, false included, marks the flag as set.
            get { return _atShip ?? default(bool); }
            set { _atShip = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool at_shipSpecified
        {
            get { return _atShip != null; }
            // Setting true while unset stores false explicitly, so field 1 is then written as
            // false. Setting false while set clears it to null.
            set { if (value == (_atShip == null)) _atShip = value ? this.at_ship : (bool?) null; }
        }

        private bool ShouldSerializeat_ship() { return at_shipSpecified; }
        private void Resetat_ship() { at_shipSpecified = false; }

        [ProtoMember(2, IsRequired = false, Name = @"check_los", DataFormat = DataFormat.Default)]
        public bool check_los
        {
            // Works exactly like at_ship but for field 2. The two flags share no state.
            get { return _checkLos ?? default(bool); }
            set { _checkLos = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool check_losSpecified
        {
            get { return _checkLos != null; }
            // Setting true while unset stores an explicit false. Setting false clears it.
            // Otherwise nothing changes.
            set { if (value == (_checkLos == null)) _checkLos = value ? this.check_los : (bool?) null; }
        }

        private bool ShouldSerializecheck_los() { return check_losSpecified; }
        private void Resetcheck_los() { check_losSpecified = false; }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
