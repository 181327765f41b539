/*
 * Describes a protobuf-net message with seven fields: map and client ids, an optional ArenaInfo,
 * two wave floats, and two optional Vector2 wave values. Required members are written even when
 * zero, while the message-typed members are left out whenever they are null. A nested enum holds
 * 32, and an extension store keeps fields the contract does not map so they survive a read and
 * rewrite.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"LoadMap")]
    [Serializable]
    public class LoadMap : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 32)]
            OPCODE = 32,
        }

        private uint _mapId;
        private uint _selfClientId;
        private ArenaInfo _arenaInfo;
        private float _waveAmplitudeMul;
        private float _waveAmplitudeAdd;
        private Vector2 _waveScale;
        private Vector2 _waveVelocity;

        /// <summary>
        /// Both ids are required varints, so an id of 0 is still sent, as one byte.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"map_id", DataFormat = DataFormat.TwosComplement)]
        public uint map_id
        {
            get { return _mapId; }
            set { _mapId = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"self_client_id", DataFormat = DataFormat.TwosComplement)]
        public uint self_client_id
        {
            get { return _selfClientId; }
            set { _selfClientId = value; }
        }

        /// <summary>
        /// This stays null after reading when the field was not on the wire.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"arena_info", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ArenaInfo arena_info
        {
            get { return _arenaInfo; }
            set { _arenaInfo = value; }
        }

        /// <summary>
        /// Both wave floats are written as four-byte values and, being required, are sent even when
        /// 0.
        /// </summary>
        [ProtoMember(4, IsRequired = true, Name = @"wave_amplitude_mul", DataFormat = DataFormat.FixedSize)]
        public float wave_amplitude_mul
        {
            get { return _waveAmplitudeMul; }
            set { _waveAmplitudeMul = value; }
        }

        [ProtoMember(5, IsRequired = true, Name = @"wave_amplitude_add", DataFormat = DataFormat.FixedSize)]
        public float wave_amplitude_add
        {
            get { return _waveAmplitudeAdd; }
            set { _waveAmplitudeAdd = value; }
        }

        /// <summary>
        /// Optional Vector2 values; each is skipped while null and stays null when absent on the
        /// wire.
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name = @"wave_scale", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Vector2 wave_scale
        {
            get { return _waveScale; }
            set { _waveScale = value; }
        }

        [ProtoMember(7, IsRequired = false, Name = @"wave_velocity", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Vector2 wave_velocity
        {
            get { return _waveVelocity; }
            set { _waveVelocity = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
