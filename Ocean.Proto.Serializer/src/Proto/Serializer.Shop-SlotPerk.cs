/*
 * Converts shop, shop-item, simulation-mode, skill, skill-effect and slot-perk messages and their
 * enums to and from the protobuf wire format with protobuf-net's ProtoWriter and ProtoReader, as
 * private static Write and Read overloads chosen by the static type of their first argument.
 * Message writers check the exact runtime type, write each field as a header followed by its
 * payload, put nested messages between StartSubItem and EndSubItem, and end by appending stored
 * unknown fields. Message readers loop over field headers until the reader returns 0, create the
 * target object on first use, branch on the field number, and store unrecognised numbers as
 * extension data so a later write can send them again. Nested and enum fields are handled by
 * calling the matching overload, so a call on an outer message passes down through its element and
 * enum routines.
 */
namespace Ocean.Proto
{
    public sealed partial class Serializer : global::ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Merges one Shop message into value, or into a new Shop created when the first field
        /// arrives, and returns that object. Scalar fields overwrite what value already held,
        /// repeated items are appended, and unknown fields are kept.
        /// </summary>
        private static global::Ocean.Proto.Shop Read(global::Ocean.Proto.Shop value, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            // ReadFieldHeader returns the next field number, or 0 once the current message or
            // sub-item has no more data, which ends the loop. Each case must consume its field's
            // whole payload, or the next header read would start in the middle of a value.
            while ((num = reader.ReadFieldHeader()) > 0)
                switch (num)
                {
                    case 1:
                        // The object is created only when a field is actually present and is
                        // registered with the reader through NoteObject straight away, before any
                        // of its data is read. A caller-supplied value is reused, so fields from
                        // the stream are merged into it.
                        if (value == null) { value = new global::Ocean.Proto.Shop(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        // Field 1 is a varint. If field 1 appears twice in the same stream, the
                        // later id overwrites the earlier one.
                        value.id = reader.ReadUInt32();
                        break;
                    case 2:
                        if (value == null) { value = new global::Ocean.Proto.Shop(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        var items = value.items;
                        // An absent list is replaced by a new local list, and every element read
                        // below is added to whatever list items refers to.
                        if (items == null) { items = new global::System.Collections.Generic.List<global::Ocean.Proto.ShopItem>(); }
                        // The field number (2 here) is saved so the loop below can keep reading
                        // consecutive entries of the same repeated field without going back to the
                        // outer switch.
                        var oneOfStart = reader.FieldNumber;
                        do
                        {
                            var oneOf = items;
                            // Each entry is length-prefixed. StartSubItem reads the length and
                            // limits the reader to it, so the nested Read stops at the end of the
                            // entry. The token must be passed to EndSubItem to restore the outer
                            // limit.
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);

                            // Passing null makes the ShopItem reader create a new element for each
                            // entry instead of merging into the previous one.
                            oneOf.Add(Read((global::Ocean.Proto.ShopItem) null, reader));
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        } while (reader.TryReadFieldHeader(oneOfStart));
                        break;
                    case 3:
                        if (value == null) { value = new global::Ocean.Proto.Shop(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        // Field 3 is read as an unsigned varint into expiration_time.
                        value.expiration_time = reader.ReadUInt32();
                        break;
                    case 4:
                        if (value == null) { value = new global::Ocean.Proto.Shop(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        // Fields 4 and 5 are boolean varints, each stored directly on the Shop.
                        value.seen = reader.ReadBoolean();
                        break;
                    case 5:
                        if (value == null) { value = new global::Ocean.Proto.Shop(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        value.free_shop_available = reader.ReadBoolean();
                        break;
                    default:
                        if (value == null) { value = new global::Ocean.Proto.Shop(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        // Unknown field numbers are not thrown away. The header's payload is
                        // copied into the object's extension data, so a writer that appends
                        // extension data can output them unchanged.
                        reader.AppendExtensionData(value);
                        break;
                }
            // A message with no headers at all still produces a new, registered Shop, so this
            // reader never returns null.
            if (value == null) { value = new global::Ocean.Proto.Shop(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
            return value;
        }

        /// <summary>
        /// Writes a Shop.Opcode on its own as field 1, as a varint of its int value. OPCODE is the
        /// only member it accepts.
        /// </summary>
        private static void Write(global::Ocean.Proto.Shop.Opcode value, global::ProtoBuf.ProtoWriter writer)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            // Any int can be cast to the enum, so the value can be outside its declared members.
            // Such values fall to the default branch and throw instead of being encoded.
            switch (value)
            {
                case global::Ocean.Proto.Shop.Opcode.OPCODE: global::ProtoBuf.ProtoWriter.WriteInt32((int) value, writer); break;
                default: global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
            }
            ;
        }

        /// <summary>
        /// Reads a varint as an int32 and converts it back into a Shop.Opcode. The result depends
        /// only on the number read from source.
        /// </summary>
        private static global::Ocean.Proto.Shop.Opcode Read(global::Ocean.Proto.Shop.Opcode value, global::ProtoBuf.ProtoReader source)
        {
            // result starts as the enum default and is returned only after a case has matched,
            // because the default branch ends in ThrowEnumException.
            global::Ocean.Proto.Shop.Opcode result = default(global::Ocean.Proto.Shop.Opcode);
            int raw = source.ReadInt32();
            switch (raw)
            {
                case (int) global::Ocean.Proto.Shop.Opcode.OPCODE: result = global::Ocean.Proto.Shop.Opcode.OPCODE; break;
                // A number that matches no declared member is rejected here instead of being
                // stored as an out-of-range enum value.
                default: source.ThrowEnumException(typeof(global::Ocean.Proto.Shop.Opcode), raw); break;
            }
            return result;
        }

        /// <summary>
        /// Writes type as field 1, state as field 2, each price Resource as a field-3 sub-message,
        /// and then any stored unknown fields, in that order.
        /// </summary>
        private static void Write(global::Ocean.Proto.ShopItem value, global::ProtoBuf.ProtoWriter writer)
        {
            // Only an exact ShopItem is accepted. An instance of a derived class throws, because
            // this writer handles only ShopItem's own fields.
            if (value.GetType() != typeof(global::Ocean.Proto.ShopItem))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Proto.ShopItem), value.GetType());
            }
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            // type is written even when it is 0, so every encoded ShopItem carries field 1.
            global::ProtoBuf.ProtoWriter.WriteUInt32(value.type, writer);
            var state = value.state;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            switch (state)
            {
                // Every listed state is written by its underlying int value the same way. The
                // switch exists only to check that the value is one of the four declared members.
                case global::Ocean.Proto.ShopItem.State.Unashwed: global::ProtoBuf.ProtoWriter.WriteInt32((int) state, writer); break;
                case global::Ocean.Proto.ShopItem.State.Hidden: global::ProtoBuf.ProtoWriter.WriteInt32((int) state, writer); break;
                case global::Ocean.Proto.ShopItem.State.Visible: global::ProtoBuf.ProtoWriter.WriteInt32((int) state, writer); break;
                case global::Ocean.Proto.ShopItem.State.Blocked: global::ProtoBuf.ProtoWriter.WriteInt32((int) state, writer); break;
                // A state outside the four listed members throws rather than putting an unknown
                // number on the wire.
                default: global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, state); break;
            }
            var price = value.price;
            // A null price list writes no field-3 entries, which is the same output as an empty
            // list.
            if (price != null)
            {
                foreach (var item in price)
                {
                    // Each Resource becomes its own length-delimited field-3 entry, with tag byte
                    // 3<<3|2 = 26. A list of three prices therefore writes three separate entries.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                    // StartSubItem opens the length-prefixed region and EndSubItem closes it,
                    // setting the length once the nested Write has produced its bytes. Pairs must
                    // nest strictly, one pair per element.
                    var token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            // Fields stored from an earlier read under unknown numbers are written last, after all
            // the known fields.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
        }

        /// <summary>
        /// Reads type, state and repeated price entries into value, or into a ShopItem created when
        /// the first field arrives. Unknown fields are kept as extension data.
        /// </summary>
        private static global::Ocean.Proto.ShopItem Read(global::Ocean.Proto.ShopItem value, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
                switch (num)
                {
                    case 1:
                        if (value == null) { value = new global::Ocean.Proto.ShopItem(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        value.type = reader.ReadUInt32();
                        break;
                    case 2:
                        if (value == null) { value = new global::Ocean.Proto.ShopItem(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        // The State reader consumes the varint and throws on an undeclared number,
                        // so an unknown state makes the whole message read fail.
                        value.state = Read(value.state, reader);
                        break;
                    case 3:
                        if (value == null) { value = new global::Ocean.Proto.ShopItem(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        var price = value.price;
                        if (price == null) { price = new global::System.Collections.Generic.List<global::Ocean.Proto.Resource>(); }
                        // Field number 3 is saved so that consecutive price entries are read in a
                        // single pass through the inner loop.
                        var oneOfStart = reader.FieldNumber;
                        do
                        {
                            var oneOf = price;
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);

                            // Each Resource starts from null and is read within the bounds of its
                            // own sub-item.
                            oneOf.Add(Read((global::Ocean.Proto.Resource) null, reader));
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        } while (reader.TryReadFieldHeader(oneOfStart));
                        break;
                    default:
                        if (value == null) { value = new global::Ocean.Proto.ShopItem(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        reader.AppendExtensionData(value);
                        break;
                }
            if (value == null) { value = new global::Ocean.Proto.ShopItem(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
            return value;
        }

        /// <summary>
        /// Writes a State on its own under field number 1. This is separate from ShopItem's writer,
        /// which encodes state inline as field 2.
        /// </summary>
        private static void Write(global::Ocean.Proto.ShopItem.State value, global::ProtoBuf.ProtoWriter writer)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            switch (value)
            {
                case global::Ocean.Proto.ShopItem.State.Unashwed: global::ProtoBuf.ProtoWriter.WriteInt32((int) value, writer); break;
                case global::Ocean.Proto.ShopItem.State.Hidden: global::ProtoBuf.ProtoWriter.WriteInt32((int) value, writer); break;
                case global::Ocean.Proto.ShopItem.State.Visible: global::ProtoBuf.ProtoWriter.WriteInt32((int) value, writer); break;
                case global::Ocean.Proto.ShopItem.State.Blocked: global::ProtoBuf.ProtoWriter.WriteInt32((int) value, writer); break;
                // The four cases above are the only accepted values. Anything else raises the enum
                // exception after the header has been written.
                default: global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
            }
            ;
        }

        /// <summary>
        /// Converts a varint into one of the four declared State members. ShopItem's reader calls
        /// this for field 2.
        /// </summary>
        private static global::Ocean.Proto.ShopItem.State Read(global::Ocean.Proto.ShopItem.State value, global::ProtoBuf.ProtoReader source)
        {
            global::Ocean.Proto.ShopItem.State result = default(global::Ocean.Proto.ShopItem.State);
            int raw = source.ReadInt32();
            switch (raw)
            {
                case (int) global::Ocean.Proto.ShopItem.State.Unashwed: result = global::Ocean.Proto.ShopItem.State.Unashwed; break;
                case (int) global::Ocean.Proto.ShopItem.State.Hidden: result = global::Ocean.Proto.ShopItem.State.Hidden; break;
                case (int) global::Ocean.Proto.ShopItem.State.Visible: result = global::Ocean.Proto.ShopItem.State.Visible; break;
                case (int) global::Ocean.Proto.ShopItem.State.Blocked: result = global::Ocean.Proto.ShopItem.State.Blocked; break;
                default: source.ThrowEnumException(typeof(global::Ocean.Proto.ShopItem.State), raw); break;
            }
            return result;
        }

        /// <summary>
        /// ShopSeen has no known fields, so its encoding consists only of the unknown fields stored
        /// by an earlier read. A new instance encodes as an empty message.
        /// </summary>
        private static void Write(global::Ocean.Proto.ShopSeen value, global::ProtoBuf.ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Ocean.Proto.ShopSeen))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Proto.ShopSeen), value.GetType());
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
        }

        /// <summary>
        /// Every field number goes to the default case and is kept as extension data. The result is
        /// never null, even for an empty message.
        /// </summary>
        private static global::Ocean.Proto.ShopSeen Read(global::Ocean.Proto.ShopSeen value, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
                switch (num)
                {
                    default:
                        if (value == null) { value = new global::Ocean.Proto.ShopSeen(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        reader.AppendExtensionData(value);
                        break;
                }
            if (value == null) { value = new global::Ocean.Proto.ShopSeen(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
            return value;
        }

        /// <summary>
        /// Same layout as the other opcode writers: a field-1 varint that only the OPCODE member
        /// may fill.
        /// </summary>
        private static void Write(global::Ocean.Proto.ShopSeen.Opcode value, global::ProtoBuf.ProtoWriter writer)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            switch (value)
            {
                case global::Ocean.Proto.ShopSeen.Opcode.OPCODE: global::ProtoBuf.ProtoWriter.WriteInt32((int) value, writer); break;
                default: global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
            }
            ;
        }

        /// <summary>
        /// Returns OPCODE only when the varint equals its int value. Any other number throws.
        /// </summary>
        private static global::Ocean.Proto.ShopSeen.Opcode Read(global::Ocean.Proto.ShopSeen.Opcode value, global::ProtoBuf.ProtoReader source)
        {
            global::Ocean.Proto.ShopSeen.Opcode result = default(global::Ocean.Proto.ShopSeen.Opcode);
            int raw = source.ReadInt32();
            switch (raw)
            {
                case (int) global::Ocean.Proto.ShopSeen.Opcode.OPCODE: result = global::Ocean.Proto.ShopSeen.Opcode.OPCODE; break;
                default: source.ThrowEnumException(typeof(global::Ocean.Proto.ShopSeen.Opcode), raw); break;
            }
            return result;
        }

        /// <summary>
        /// Like ShopSeen, ShowMap declares no fields, so only stored unknown fields reach the
        /// writer's output.
        /// </summary>
        private static void Write(global::Ocean.Proto.ShowMap value, global::ProtoBuf.ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Ocean.Proto.ShowMap))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Proto.ShowMap), value.GetType());
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
        }

        /// <summary>
        /// Collects every field as extension data and returns a non-null ShowMap.
        /// </summary>
        private static global::Ocean.Proto.ShowMap Read(global::Ocean.Proto.ShowMap value, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
                switch (num)
                {
                    default:
                        if (value == null) { value = new global::Ocean.Proto.ShowMap(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        reader.AppendExtensionData(value);
                        break;
                }
            if (value == null) { value = new global::Ocean.Proto.ShowMap(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
            return value;
        }

        /// <summary>
        /// Encodes ShowMap.Opcode as field 1; values other than OPCODE throw.
        /// </summary>
        private static void Write(global::Ocean.Proto.ShowMap.Opcode value, global::ProtoBuf.ProtoWriter writer)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            switch (value)
            {
                case global::Ocean.Proto.ShowMap.Opcode.OPCODE: global::ProtoBuf.ProtoWriter.WriteInt32((int) value, writer); break;
                default: global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
            }
            ;
        }

        /// <summary>
        /// The varint must equal OPCODE's int value, otherwise the read throws.
        /// </summary>
        private static global::Ocean.Proto.ShowMap.Opcode Read(global::Ocean.Proto.ShowMap.Opcode value, global::ProtoBuf.ProtoReader source)
        {
            global::Ocean.Proto.ShowMap.Opcode result = default(global::Ocean.Proto.ShowMap.Opcode);
            int raw = source.ReadInt32();
            switch (raw)
            {
                case (int) global::Ocean.Proto.ShowMap.Opcode.OPCODE: result = global::Ocean.Proto.ShowMap.Opcode.OPCODE; break;
                default: source.ThrowEnumException(typeof(global::Ocean.Proto.ShowMap.Opcode), raw); break;
            }
            return result;
        }

        /// <summary>
        /// Writes mode as field 1, checked against Start and Stop, then from_frame as field 2. Both
        /// are written even when zero.
        /// </summary>
        private static void Write(global::Ocean.Proto.SimulationMode value, global::ProtoBuf.ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Ocean.Proto.SimulationMode))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Proto.SimulationMode), value.GetType());
            }
            var mode = value.mode;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            switch (mode)
            {
                case global::Ocean.Proto.SimulationMode.SimMode.Start: global::ProtoBuf.ProtoWriter.WriteInt32((int) mode, writer); break;
                case global::Ocean.Proto.SimulationMode.SimMode.Stop: global::ProtoBuf.ProtoWriter.WriteInt32((int) mode, writer); break;
                // A mode other than Start or Stop throws before from_frame is written.
                default: global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, mode); break;
            }
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            // from_frame is an unsigned varint. For example, 300 is written as tag byte 16
            // (2<<3|0) followed by the two bytes 0xAC 0x02.
            global::ProtoBuf.ProtoWriter.WriteUInt32(value.from_frame, writer);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
        }

        /// <summary>
        /// Fields may arrive in any order, since each header selects its own case. A field that is
        /// missing leaves the object's current value unchanged.
        /// </summary>
        private static global::Ocean.Proto.SimulationMode Read(global::Ocean.Proto.SimulationMode value, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
                switch (num)
                {
                    case 1:
                        if (value == null) { value = new global::Ocean.Proto.SimulationMode(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        // Goes through the SimMode reader, so a number other than Start or Stop
                        // stops the read with an exception.
                        value.mode = Read(value.mode, reader);
                        break;
                    case 2:
                        if (value == null) { value = new global::Ocean.Proto.SimulationMode(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        value.from_frame = reader.ReadUInt32();
                        break;
                    default:
                        if (value == null) { value = new global::Ocean.Proto.SimulationMode(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        reader.AppendExtensionData(value);
                        break;
                }
            if (value == null) { value = new global::Ocean.Proto.SimulationMode(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
            return value;
        }

        /// <summary>
        /// Writes SimulationMode.Opcode as a field-1 varint and throws on any value other than
        /// OPCODE.
        /// </summary>
        private static void Write(global::Ocean.Proto.SimulationMode.Opcode value, global::ProtoBuf.ProtoWriter writer)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            switch (value)
            {
                case global::Ocean.Proto.SimulationMode.Opcode.OPCODE: global::ProtoBuf.ProtoWriter.WriteInt32((int) value, writer); break;
                default: global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
            }
            ;
        }

        /// <summary>
        /// Maps the varint back onto OPCODE and throws for every other number.
        /// </summary>
        private static global::Ocean.Proto.SimulationMode.Opcode Read(global::Ocean.Proto.SimulationMode.Opcode value, global::ProtoBuf.ProtoReader source)
        {
            global::Ocean.Proto.SimulationMode.Opcode result = default(global::Ocean.Proto.SimulationMode.Opcode);
            int raw = source.ReadInt32();
            switch (raw)
            {
                case (int) global::Ocean.Proto.SimulationMode.Opcode.OPCODE: result = global::Ocean.Proto.SimulationMode.Opcode.OPCODE; break;
                default: source.ThrowEnumException(typeof(global::Ocean.Proto.SimulationMode.Opcode), raw); break;
            }
            return result;
        }

        /// <summary>
        /// Writes a SimMode on its own as field 1. SimulationMode's writer repeats the same
        /// Start/Stop check inline instead of calling this.
        /// </summary>
        private static void Write(global::Ocean.Proto.SimulationMode.SimMode value, global::ProtoBuf.ProtoWriter writer)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            switch (value)
            {
                case global::Ocean.Proto.SimulationMode.SimMode.Start: global::ProtoBuf.ProtoWriter.WriteInt32((int) value, writer); break;
                case global::Ocean.Proto.SimulationMode.SimMode.Stop: global::ProtoBuf.ProtoWriter.WriteInt32((int) value, writer); break;
                default: global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
            }
            ;
        }

        /// <summary>
        /// Accepts only the int values of Start and Stop. SimulationMode's reader relies on this
        /// for field 1.
        /// </summary>
        private static global::Ocean.Proto.SimulationMode.SimMode Read(global::Ocean.Proto.SimulationMode.SimMode value, global::ProtoBuf.ProtoReader source)
        {
            global::Ocean.Proto.SimulationMode.SimMode result = default(global::Ocean.Proto.SimulationMode.SimMode);
            int raw = source.ReadInt32();
            switch (raw)
            {
                case (int) global::Ocean.Proto.SimulationMode.SimMode.Start: result = global::Ocean.Proto.SimulationMode.SimMode.Start; break;
                case (int) global::Ocean.Proto.SimulationMode.SimMode.Stop: result = global::Ocean.Proto.SimulationMode.SimMode.Stop; break;
                default: source.ThrowEnumException(typeof(global::Ocean.Proto.SimulationMode.SimMode), raw); break;
            }
            return result;
        }

        /// <summary>
        /// Always writes the four ids and value. Effects are written as repeated sub-messages, and
        /// the four optional fields only when their Specified flags are set, so an absent field and
        /// a zero value stay distinct.
        /// </summary>
        private static void Write(global::Ocean.Proto.SkillData value, global::ProtoBuf.ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Ocean.Proto.SkillData))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Proto.SkillData), value.GetType());
            }
            // Fields 1 to 4 are unsigned varints written in field order, regardless of their
            // values.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(value.player_id, writer);
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(value.skill_id, writer);
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(value.item_type_id, writer);
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(value.index, writer);
            var effects = value.effects;
            // A null effects list writes no field-5 entries.
            if (effects != null)
            {
                foreach (var effect in effects)
                {
                    // Each SkillEffect gets its own header with tag byte 5<<3|2 = 42 and its own
                    // length prefix.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                    var token = global::ProtoBuf.ProtoWriter.StartSubItem(effect, writer);
                    Write(effect, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            // value is a 32-bit float sent as four fixed bytes after tag byte 6<<3|5 = 53, so it
            // always takes five bytes.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Fixed32, writer);
            global::ProtoBuf.ProtoWriter.WriteSingle(value.value, writer);
            // Field 7 is written only when max_rangeSpecified is true. That case writes it even
            // when max_range is 0, and when the flag is false, nothing is written.
            if (value.max_rangeSpecified)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Fixed32, writer);
                global::ProtoBuf.ProtoWriter.WriteSingle(value.max_range, writer);
            }
            if (value.projectile_speedSpecified)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Fixed32, writer);
                global::ProtoBuf.ProtoWriter.WriteSingle(value.projectile_speed, writer);
            }
            if (value.cooldownSpecified)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Fixed32, writer);
                global::ProtoBuf.ProtoWriter.WriteSingle(value.cooldown, writer);
            }
            // projectile_count is the only optional field here that is sent as a varint instead of
            // a fixed32 float.
            if (value.projectile_countSpecified)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(value.projectile_count, writer);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
        }

        /// <summary>
        /// Reads ids, repeated effects, value and the optional fields into value, or into a
        /// SkillData created when the first field arrives. Unknown numbers are kept as extension
        /// data.
        /// </summary>
        private static global::Ocean.Proto.SkillData Read(global::Ocean.Proto.SkillData value, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
                switch (num)
                {
                    case 1:
                        if (value == null) { value = new global::Ocean.Proto.SkillData(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        value.player_id = reader.ReadUInt32();
                        break;
                    case 2:
                        if (value == null) { value = new global::Ocean.Proto.SkillData(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        value.skill_id = reader.ReadUInt32();
                        break;
                    case 3:
                        if (value == null) { value = new global::Ocean.Proto.SkillData(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        value.item_type_id = reader.ReadUInt32();
                        break;
                    case 4:
                        if (value == null) { value = new global::Ocean.Proto.SkillData(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        value.index = reader.ReadUInt32();
                        break;
                    case 5:
                        if (value == null) { value = new global::Ocean.Proto.SkillData(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        var effects = value.effects;
                        if (effects == null) { effects = new global::System.Collections.Generic.List<global::Ocean.Proto.SkillEffect>(); }
                        // Field number 5 is saved so that consecutive effect entries are all read
                        // in this inner loop.
                        var oneOfStart = reader.FieldNumber;
                        do
                        {
                            var oneOf = effects;
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);

                            // Each SkillEffect is read from null inside its own sub-item, so
                            // entries never share state.
                            oneOf.Add(Read((global::Ocean.Proto.SkillEffect) null, reader));
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        } while (reader.TryReadFieldHeader(oneOfStart));
                        break;
                    case 6:
                        if (value == null) { value = new global::Ocean.Proto.SkillData(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        // Field 6 has no Specified flag, so if field 6 is missing, value keeps
                        // whatever it held before the call.
                        value.value = reader.ReadSingle();
                        break;
                    case 7:
                        if (value == null) { value = new global::Ocean.Proto.SkillData(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        value.max_range = reader.ReadSingle();
                        // The flag is set together with the value, so the writer outputs field 7
                        // again and presence survives a read followed by a write.
                        value.max_rangeSpecified = true;
                        break;
                    case 8:
                        if (value == null) { value = new global::Ocean.Proto.SkillData(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        value.projectile_speed = reader.ReadSingle();
                        value.projectile_speedSpecified = true;
                        break;
                    case 9:
                        if (value == null) { value = new global::Ocean.Proto.SkillData(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        value.cooldown = reader.ReadSingle();
                        value.cooldownSpecified = true;
                        break;
                    case 10:
                        if (value == null) { value = new global::Ocean.Proto.SkillData(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        value.projectile_count = reader.ReadUInt32();
                        // Setting projectile_countSpecified means a count read as 0 is still
                        // written back as field 10.
                        value.projectile_countSpecified = true;
                        break;
                    default:
                        if (value == null) { value = new global::Ocean.Proto.SkillData(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        reader.AppendExtensionData(value);
                        break;
                }
            if (value == null) { value = new global::Ocean.Proto.SkillData(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
            return value;
        }

        private static void Write(global::Ocean.Proto.SkillData.Opcode value, global::ProtoBuf.ProtoWriter writer)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            switch (value)
            {
                case global::Ocean.Proto.SkillData.Opcode.OPCODE: global::ProtoBuf.ProtoWriter.WriteInt32((int) value, writer); break;
                default: global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
            }
            ;
        }

        private static global::Ocean.Proto.SkillData.Opcode Read(global::Ocean.Proto.SkillData.Opcode value, global::ProtoBuf.ProtoReader source)
        {
            global::Ocean.Proto.SkillData.Opcode result = default(global::Ocean.Proto.SkillData.Opcode);
            int raw = source.ReadInt32();
            switch (raw)
            {
                case (int) global::Ocean.Proto.SkillData.Opcode.OPCODE: result = global::Ocean.Proto.SkillData.Opcode.OPCODE; break;
                default: source.ThrowEnumException(typeof(global::Ocean.Proto.SkillData.Opcode), raw); break;
            }
            return result;
        }

        /// <summary>
        /// Always writes effect_id. proc_rate, value and duration are each written as fixed32
        /// floats only when their own Specified flag is set.
        /// </summary>
        private static void Write(global::Ocean.Proto.SkillEffect value, global::ProtoBuf.ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Ocean.Proto.SkillEffect))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Proto.SkillEffect), value.GetType());
            }
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(value.effect_id, writer);
            // With proc_rateSpecified false, field 2 is left out entirely and the reader leaves
            // that property and its flag unchanged.
            if (value.proc_rateSpecified)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, writer);
                global::ProtoBuf.ProtoWriter.WriteSingle(value.proc_rate, writer);
            }
            if (value.valueSpecified)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, writer);
                global::ProtoBuf.ProtoWriter.WriteSingle(value.value, writer);
            }
            if (value.durationSpecified)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed32, writer);
                global::ProtoBuf.ProtoWriter.WriteSingle(value.duration, writer);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
        }

        /// <summary>
        /// Reads effect_id and sets each optional float together with its Specified flag, so the
        /// field is written again when this object is encoded.
        /// </summary>
        private static global::Ocean.Proto.SkillEffect Read(global::Ocean.Proto.SkillEffect value, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
                switch (num)
                {
                    case 1:
                        if (value == null) { value = new global::Ocean.Proto.SkillEffect(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        value.effect_id = reader.ReadUInt32();
                        break;
                    case 2:
                        if (value == null) { value = new global::Ocean.Proto.SkillEffect(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        value.proc_rate = reader.ReadSingle();
                        value.proc_rateSpecified = true;
                        break;
                    case 3:
                        if (value == null) { value = new global::Ocean.Proto.SkillEffect(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        value.value = reader.ReadSingle();
                        value.valueSpecified = true;
                        break;
                    case 4:
                        if (value == null) { value = new global::Ocean.Proto.SkillEffect(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        value.duration = reader.ReadSingle();
                        value.durationSpecified = true;
                        break;
                    default:
                        if (value == null) { value = new global::Ocean.Proto.SkillEffect(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        reader.AppendExtensionData(value);
                        break;
                }
            if (value == null) { value = new global::Ocean.Proto.SkillEffect(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
            return value;
        }

        /// <summary>
        /// Writes target_id and source_id as varint fields 1 and 2, both always, followed by any
        /// stored unknown fields.
        /// </summary>
        private static void Write(global::Ocean.Proto.SlotPerk value, global::ProtoBuf.ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Ocean.Proto.SlotPerk))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Proto.SlotPerk), value.GetType());
            }
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(value.target_id, writer);
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(value.source_id, writer);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
        }

        /// <summary>
        /// Merges target_id and source_id into value, or into a new SlotPerk, keeping any other
        /// field numbers as extension data.
        /// </summary>
        private static global::Ocean.Proto.SlotPerk Read(global::Ocean.Proto.SlotPerk value, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
                switch (num)
                {
                    case 1:
                        if (value == null) { value = new global::Ocean.Proto.SlotPerk(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        value.target_id = reader.ReadUInt32();
                        break;
                    case 2:
                        if (value == null) { value = new global::Ocean.Proto.SlotPerk(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        value.source_id = reader.ReadUInt32();
                        break;
                    default:
                        if (value == null) { value = new global::Ocean.Proto.SlotPerk(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        reader.AppendExtensionData(value);
                        break;
                }
            if (value == null) { value = new global::Ocean.Proto.SlotPerk(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
            return value;
        }

        /// <summary>
        /// Writes SlotPerk.Opcode as a field-1 varint; values other than OPCODE throw.
        /// </summary>
        private static void Write(global::Ocean.Proto.SlotPerk.Opcode value, global::ProtoBuf.ProtoWriter writer)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            switch (value)
            {
                case global::Ocean.Proto.SlotPerk.Opcode.OPCODE: global::ProtoBuf.ProtoWriter.WriteInt32((int) value, writer); break;
                default: global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
            }
            ;
        }

        /// <summary>
        /// Returns OPCODE for its own int value and throws ThrowEnumException for any other number
        /// read.
        /// </summary>
        private static global::Ocean.Proto.SlotPerk.Opcode Read(global::Ocean.Proto.SlotPerk.Opcode value, global::ProtoBuf.ProtoReader source)
        {
            global::Ocean.Proto.SlotPerk.Opcode result = default(global::Ocean.Proto.SlotPerk.Opcode);
            int raw = source.ReadInt32();
            switch (raw)
            {
                case (int) global::Ocean.Proto.SlotPerk.Opcode.OPCODE: result = global::Ocean.Proto.SlotPerk.Opcode.OPCODE; break;
                default: source.ThrowEnumException(typeof(global::Ocean.Proto.SlotPerk.Opcode), raw); break;
            }
            return result;
        }
    }
}
