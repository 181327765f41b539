/*
 * Records a run as a protobuf message. Field 1 is a repeated list of SkillData and field 2 is a
 * repeated list of nested Event entries. Fields 3 and 4 hold optional Self and LoadMap messages.
 * Each Event stamps a required frame number and may carry a PhysUpdate, an ItemActivate, or both,
 * because the two are separate optional fields rather than a choice between them. Both types keep
 * unknown fields in their own extension object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

#pragma warning disable 1591

namespace Ocean.Proto
{
    [ProtoContract(Name = @"GameTrace")]
    [Serializable]
    public class GameTrace : IExtensible
    {
        [ProtoContract(Name = @"Event")]
        [Serializable]
        public class Event : IExtensible
        {
            /// <summary>
            /// Both payload references start null, and a null one is left off the wire, which is
            /// the absent state that DefaultValue(null) declares.
            /// </summary>
            private PhysUpdate _physUpdate;
            private ItemActivate _itemActivate;
            private uint _frame;

            [ProtoMember(1, IsRequired = false, Name = @"phys_update", DataFormat = DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(null)]
            public PhysUpdate phys_update
            {
                get { return _physUpdate; }
                set { _physUpdate = value; }
            }

            [ProtoMember(2, IsRequired = false, Name = @"item_activate", DataFormat = DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(null)]
            public ItemActivate item_activate
            {
                get { return _itemActivate; }
                set { _itemActivate = value; }
            }

            /// <summary>
            /// Required, so the frame is written even when it is 0.
            /// </summary>
            [ProtoMember(3, IsRequired = true, Name = @"frame", DataFormat = DataFormat.TwosComplement)]
            public uint frame
            {
                get { return _frame; }
                set { _frame = value; }
            }

            private IExtension extensionObject;

            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }

        /// <summary>
        /// The lists are created once and exposed only through getters. Deserialization fills them
        /// in place, and callers add to them rather than replace them.
        /// </summary>
        private readonly List<SkillData> _skills = new List<SkillData>();
        private readonly List<GameTrace.Event> _events = new List<GameTrace.Event>();
        private Self _self;
        private LoadMap _loadMap;

        /// <summary>
        /// Each element is written as its own field-1 entry, in list order. An empty list writes
        /// nothing.
        /// </summary>
        [ProtoMember(1, Name = @"skills", DataFormat = DataFormat.Default)]
        public List<SkillData> skills
        {
            get { return _skills; }
        }

        [ProtoMember(2, Name = @"events", DataFormat = DataFormat.Default)]
        public List<GameTrace.Event> events
        {
            get { return _events; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"self", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Self self
        {
            get { return _self; }
            set { _self = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = @"load_map", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public LoadMap load_map
        {
            get { return _loadMap; }
            set { _loadMap = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
