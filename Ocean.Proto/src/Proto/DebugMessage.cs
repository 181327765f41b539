/*
 * Protobuf-net contract for a message with four optional fields: a message string, a display_time
 * float, a dont_show_on_screen flag and a colour value. The value-typed fields sit in nullables
 * with Specified properties and by-name ShouldSerialize and Reset methods. The string relies on
 * null alone for absence. No field is required, so an instance with nothing set writes no fields.
 */
using System;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"DebugMessage")]
    [Serializable]
    public class DebugMessage : IExtensible
    {
        [ProtoContract(Name = @"Opcode")]
        public enum Opcode
        {
            [ProtoEnum(Name = @"OPCODE", Value = 10008)]
            OPCODE = 10008,
        }

        private string _message;
        private float? _displayTime;
        private bool? _dontShowOnScreen;
        private uint? _colour;

        /// <summary>
        /// DefaultValue(null) tells protobuf-net to skip the string when it is null.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"message", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public string message
        {
            get { return _message; }
            set { _message = value; }
        }

        /// <summary>
        /// FixedSize writes the float as four fixed bytes rather than a varint.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"display_time", DataFormat = DataFormat.FixedSize)]
        public float display_time
        {
            // An unset time reads as 0; display_timeSpecified tells that apart from a real 0.
            get { return _displayTime ?? default(float); }
            set { _displayTime = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool display_timeSpecified
        {
            get { return _displayTime != null; }
            set { if (value == (_displayTime == null)) _displayTime = value ? this.display_time : (float?) null; }
        }

        private bool ShouldSerializedisplay_time() { return display_timeSpecified; }
        private void Resetdisplay_time() { display_timeSpecified = false; }

        [ProtoMember(3, IsRequired = false, Name = @"dont_show_on_screen", DataFormat = DataFormat.Default)]
        public bool dont_show_on_screen
        {
            get { return _dontShowOnScreen ?? default(bool); }
            set { _dontShowOnScreen = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool dont_show_on_screenSpecified
        {
            get { return _dontShowOnScreen != null; }
            // Setting true on an unset flag stores false explicitly; setting false restores null.
            set { if (value == (_dontShowOnScreen == null)) _dontShowOnScreen = value ? this.dont_show_on_screen : (bool?) null; }
        }

        private bool ShouldSerializedont_show_on_screen() { return dont_show_on_screenSpecified; }
        private void Resetdont_show_on_screen() { dont_show_on_screenSpecified = false; }

        /// <summary>
        /// Sent as a raw unsigned varint; this class attaches no meaning to its bits.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"colour", DataFormat = DataFormat.TwosComplement)]
        public uint colour
        {
            get { return _colour ?? default(uint); }
            set { _colour = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool colourSpecified
        {
            get { return _colour != null; }
            // Setting true on an unset colour stores 0, so it is written; setting false clears it.
            set { if (value == (_colour == null)) _colour = value ? this.colour : (uint?) null; }
        }

        private bool ShouldSerializecolour() { return colourSpecified; }
        private void Resetcolour() { colourSpecified = false; }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
