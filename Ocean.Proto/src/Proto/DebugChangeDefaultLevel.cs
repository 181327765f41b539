/*
 * Defines a protobuf-net message with two optional members, a numeric map_id and a map_name
 * string, each tracking whether it was set separately from its value. Either member, both or
 * neither may be present, and nothing here makes them exclusive.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"DebugChangeDefaultLevel")]
    [Serializable]
    public class DebugChangeDefaultLevel : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 10022)]
            OPCODE = 10022,
        }

        private uint? _mapId;
        private string _mapName;

        [ProtoMember(1, IsRequired = false, Name = @"map_id", DataFormat = DataFormat.TwosComplement)]
        public uint map_id
        {
            // Returns 0 when unset, so check map_idSpecified, because a map_id of 0 may also be an
            // explicit value.
            get { return _mapId ?? default(uint); }
            set { _mapId = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool map_idSpecified
        {
            get { return _mapId != null; }
            set { if (value == (_mapId == null)) _mapId = value ? this.map_id : (uint?) null; }
        }

        private bool ShouldSerializemap_id() { return map_idSpecified; }
        private void Resetmap_id() { map_idSpecified = false; }

        [ProtoMember(2, IsRequired = false, Name = @"map_name", DataFormat = DataFormat.Default)]
        public string map_name
        {
            // Returns "" while unset; map_nameSpecified tells that case apart from an assigned
            // empty string.
            get { return _mapName ?? ""; }
            set { _mapName = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool map_nameSpecified
        {
            get { return _mapName != null; }
            // Only a change of state has an effect: setting true on an unset name stores "", and
            // setting false on a set name clears it to null.
            set { if (value == (_mapName == null)) _mapName = value ? this.map_name : null; }
        }

        private bool ShouldSerializemap_name() { return map_nameSpecified; }
        private void Resetmap_name() { map_nameSpecified = false; }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
