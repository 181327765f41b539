/*
 * Encodes and decodes several game message types to and from the protobuf wire format by hand, as
 * static Write/Read overload pairs on the Serializer type model. Each Write first requires the
 * runtime type to be exactly the declared type. It then emits each field as a header (field number
 * plus wire type) followed by its value, skips optional fields whose Specified flag is false or
 * whose reference is null, and ends by re-emitting any unknown fields kept on the object. Each
 * Read loops over field headers until the reader reports none, creates the object lazily on the
 * first field, lets the last occurrence of a scalar win, recurses into nested messages between
 * StartSubItem and EndSubItem, and stores unrecognised fields as extension data. Each Opcode enum
 * gets a small pair that maps its single member to a fixed integer and rejects any other value.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

namespace Ocean.Proto
{
    public sealed partial class Serializer : TypeModel
    {
        /// <summary>
        /// Writes a MemberInfo in field-number order. Field 1 (id) is always written, even when
        /// zero. name is written only when non-null, and flags, infamy, country and captain_level
        /// only when their Specified flags are set. A null value throws at GetType before anything
        /// reaches dest.
        /// </summary>
        private static void Write(MemberInfo value, ProtoWriter dest)
        {
            var actual = value.GetType();
            // Exact type comparison rather than an is check: an instance of a subclass is rejected
            // through ThrowUnexpectedSubtype instead of being written as if it were a plain
            // MemberInfo.
            if (object.ReferenceEquals(actual, typeof(MemberInfo)))
            {
                uint tmp2 = value.id;
                // Unsigned id goes out as a plain varint after a one-byte header, so an id of 300
                // becomes the bytes 0xAC 0x02.
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(tmp2, dest);
                // Reference comparison against null; a null name omits field 2 entirely, while an
                // empty string still writes a header and a zero length.
                if ((object)value.name != (object)null)
                {
                    string tmp1 = value.name;
                    ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                    ProtoWriter.WriteString(tmp1, dest);
                }
                if (value.flagsSpecified)
                {
                    Ocean.Data.Group.MemberFlags tmp4 = value.flags;
                    ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
                    // Each enum member is mapped explicitly to its wire integer instead of being
                    // cast, so only the six listed members can be written. Any other value, for
                    // example a numeric 3, reaches ThrowEnumException after the field-3 header has
                    // already gone to dest.
                    switch (tmp4)
                    {
                        case Ocean.Data.Group.MemberFlags.MEMBER_NONE:
                            ProtoWriter.WriteInt32((int)0, dest);
                            break;
                        case Ocean.Data.Group.MemberFlags.MEMBER_LEADER:
                            ProtoWriter.WriteInt32((int)1, dest);
                            break;
                        case Ocean.Data.Group.MemberFlags.MEMBER_OFFICER:
                            ProtoWriter.WriteInt32((int)2, dest);
                            break;
                        case Ocean.Data.Group.MemberFlags.MEMBER_INVITEE:
                            // Large wire values cost more bytes: 1073741824 and 536870912 each
                            // need a five-byte varint, while 4095 below needs two and the small
                            // members need one.
                            ProtoWriter.WriteInt32((int)1073741824, dest);
                            break;
                        case Ocean.Data.Group.MemberFlags.MEMBER_JOIN_REQUEST:
                            ProtoWriter.WriteInt32((int)536870912, dest);
                            break;
                        case Ocean.Data.Group.MemberFlags.PERSISTED_FLAGS:
                            ProtoWriter.WriteInt32((int)4095, dest);
                            break;
                        default:
                            ProtoWriter.ThrowEnumException(dest, tmp4);
                            break;
                    }
                }
                // infamy, country and captain_level follow the same pattern: the Specified flag,
                // not the value, decides whether the field appears, so a specified zero is still
                // written.
                if (value.infamySpecified)
                {
                    uint tmp7 = value.infamy;
                    ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
                    ProtoWriter.WriteUInt32(tmp7, dest);
                }
                if (value.countrySpecified)
                {
                    uint tmp9 = value.country;
                    ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
                    ProtoWriter.WriteUInt32(tmp9, dest);
                }
                if (value.captain_levelSpecified)
                {
                    uint tmp11 = value.captain_level;
                    ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
                    ProtoWriter.WriteUInt32(tmp11, dest);
                }
                // Re-emits fields that Read could not map, which the reader stored through
                // AppendExtensionData. They come after all known fields, so unrecognised data
                // survives a read-then-write round trip.
                ProtoWriter.AppendExtensionData(value, dest);
            }
            else
            {
                // Reached for any subtype; nothing has been written to dest for this object at
                // that point.
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(MemberInfo), actual);
            }
        }

        /// <summary>
        /// Decodes fields into value, which may be an existing instance to merge into or null. Each
        /// case creates the object on demand, so an instance is allocated only once a field
        /// arrives, and the block after the loop guarantees a non-null result even for an empty
        /// message. A repeated field number overwrites the earlier value. Only fields 3 to 6 set a
        /// Specified flag, so a later Write emits exactly the optional fields that were present on
        /// the wire.
        /// </summary>
        private static MemberInfo Read(MemberInfo value, ProtoReader source)
        {
            int fieldNumber;
            // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends
            // the loop. Fields are handled in whatever order they arrive, not necessarily 1 to 6.
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        if (value == null)
                        {
                            value = new MemberInfo();
                            // The new instance is registered with the reader immediately after
                            // construction, before the field's value is read.
                            ProtoReader.NoteObject(value, source);
                        }
                        {
                            // id has no Specified flag; a message without field 1 leaves id at
                            // whatever the instance already held.
                            global::System.UInt32 tmp3 = source.ReadUInt32();
                            value.id = tmp3;
                        }
                        break;
                    case 2:
                        if (value == null)
                        {
                            value = new MemberInfo();
                            ProtoReader.NoteObject(value, source);
                        }
                        {
                            string tmp1 = source.ReadString();
                            // Assigns only a non-null string, so a null from the reader cannot
                            // clear a name already set on a merged instance.
                            if ((object)tmp1 != (object)null) value.name = tmp1;
                        }
                        break;
                    case 3:
                        if (value == null)
                        {
                            value = new MemberInfo();
                            ProtoReader.NoteObject(value, source);
                        }
                        {
                            // Placeholder that is either overwritten by a matching case or
                            // abandoned when the default case throws.
                            Ocean.Data.Group.MemberFlags tmp4 = default(Ocean.Data.Group.MemberFlags);
                            int tmp5 = source.ReadInt32();
                            // Reverse of the Write mapping: wire 2 becomes MEMBER_OFFICER, while
                            // an integer not in the list, such as 3, throws instead of producing
                            // an unnamed enum value.
                            switch (tmp5)
                            {
                                case (int)0:
                                    tmp4 = Ocean.Data.Group.MemberFlags.MEMBER_NONE;
                                    break;
                                case (int)1:
                                    tmp4 = Ocean.Data.Group.MemberFlags.MEMBER_LEADER;
                                    break;
                                case (int)2:
                                    tmp4 = Ocean.Data.Group.MemberFlags.MEMBER_OFFICER;
                                    break;
                                case (int)1073741824:
                                    tmp4 = Ocean.Data.Group.MemberFlags.MEMBER_INVITEE;
                                    break;
                                case (int)536870912:
                                    tmp4 = Ocean.Data.Group.MemberFlags.MEMBER_JOIN_REQUEST;
                                    break;
                                case (int)4095:
                                    tmp4 = Ocean.Data.Group.MemberFlags.PERSISTED_FLAGS;
                                    break;
                                default:
                                    source.ThrowEnumException(typeof(Ocean.Data.Group.MemberFlags), tmp5);
                                    break;
                            }
                            value.flags = tmp4;
                            // Setting the flag means a decoded MEMBER_NONE (wire 0) is still
                            // written back by the next Write.
                            value.flagsSpecified = true;
                        }
                        break;
                    case 4:
                        if (value == null)
                        {
                            value = new MemberInfo();
                            ProtoReader.NoteObject(value, source);
                        }
                        {
                            global::System.UInt32 tmp7 = source.ReadUInt32();
                            value.infamy = tmp7;
                        }
                        // Marks infamy as present so Write re-emits it; the same holds for country
                        // and captain_level below.
                        value.infamySpecified = true;
                        break;
                    case 5:
                        if (value == null)
                        {
                            value = new MemberInfo();
                            ProtoReader.NoteObject(value, source);
                        }
                        {
                            global::System.UInt32 tmp9 = source.ReadUInt32();
                            value.country = tmp9;
                        }
                        value.countrySpecified = true;
                        break;
                    case 6:
                        if (value == null)
                        {
                            value = new MemberInfo();
                            ProtoReader.NoteObject(value, source);
                        }
                        {
                            global::System.UInt32 tmp11 = source.ReadUInt32();
                            value.captain_level = tmp11;
                        }
                        value.captain_levelSpecified = true;
                        break;
                    // Any field number other than 1 to 6 is kept on the object as extension data
                    // rather than discarded; this is what Write's AppendExtensionData later
                    // re-emits.
                    default:
                        if (value == null)
                        {
                            value = new MemberInfo();
                            ProtoReader.NoteObject(value, source);
                        }
                        source.AppendExtensionData(value);
                        break;
                }
            }
            // Reached only when the message had no fields and no instance was passed in: an empty
            // payload still yields a fresh, registered MemberInfo rather than null.
            if (value == null)
            {
                value = new MemberInfo();
                ProtoReader.NoteObject(value, source);
            }
            return value;
        }

        /// <summary>
        /// Writes each BundledMessage in messages as its own field-1 entry, repeated rather than
        /// packed, since length-delimited sub-messages are not packed. A null list and an empty
        /// list both produce no field-1 entries, only any extension data.
        /// </summary>
        private static void Write(MessageBundle value, ProtoWriter dest)
        {
            var actual = value.GetType();
            if (object.ReferenceEquals(actual, typeof(MessageBundle)))
            {
                if ((object)value.messages != (object)null)
                {
                    // The enumerator is handled by hand so that it is disposed in finally even if
                    // writing an element throws.
                    IEnumerator<global::Ocean.Proto.BundledMessage> tmp6 = null;
                    try
                    {
                        tmp6 = value.messages.GetEnumerator();
                        while (tmp6.MoveNext())
                        {
                            global::Ocean.Proto.BundledMessage tmp1 = tmp6.Current;
                            // Each element gets a header, then a length-prefixed sub-item
                            // bracketed by StartSubItem and EndSubItem, with its own fields
                            // written by the BundledMessage overload. The token from StartSubItem
                            // must go to the matching EndSubItem so the length covers exactly this
                            // element.
                            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                            SubItemToken tmp3 = ProtoWriter.StartSubItem(tmp1, dest);
                            Write(tmp1, dest);
                            ProtoWriter.EndSubItem(tmp3, dest);
                        }
                    }
                    finally
                    {
                        if (tmp6 != null) tmp6.Dispose();
                    }
                }
                // Extension data goes after all list entries.
                ProtoWriter.AppendExtensionData(value, dest);
            }
            else
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(MessageBundle), actual);
            }
        }

        /// <summary>
        /// Decodes a MessageBundle, reading runs of consecutive field-1 entries in an inner loop
        /// and keeping any other field as extension data. As with the other Read methods, the
        /// returned instance is never null.
        /// </summary>
        private static MessageBundle Read(MessageBundle value, ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        if (value == null)
                        {
                            value = new MessageBundle();
                            ProtoReader.NoteObject(value, source);
                        }
                        {
                            // Starts from the instance's existing list so that decoded entries
                            // follow any entries already present; a null list is replaced by a new
                            // List.
                            List<BundledMessage> tmp2 = value.messages;
                            if (tmp2 == null) tmp2 = new List<BundledMessage>();
                            // Remembers the current field number so the inner loop can consume
                            // further entries of the same field back to back without returning to
                            // the outer switch.
                            int tmpFieldNumber = source.FieldNumber;
                            do
                            {
                                global::System.Collections.Generic.List<global::Ocean.Proto.BundledMessage> tmp3 = tmp2;
                                SubItemToken tmp1 = ProtoReader.StartSubItem(source);
                                // Passing null makes the nested Read allocate a fresh
                                // BundledMessage for each element, so entries are never merged
                                // into one another.
                                BundledMessage tmp4 = Read((BundledMessage)null, source);
                                // Closes the length-limited region; the outer reader then
                                // continues after this element.
                                ProtoReader.EndSubItem(tmp1, source);
                                {
                                    BundledMessage tmp5 = tmp4;
                                    tmp3.Add(tmp5);
                                }
                            }
                            while (source.TryReadFieldHeader(tmpFieldNumber));
                        }
                        break;
                    // Field numbers other than 1 are kept as extension data for a later Write.
                    default:
                        if (value == null)
                        {
                            value = new MessageBundle();
                            ProtoReader.NoteObject(value, source);
                        }
                        source.AppendExtensionData(value);
                        break;
                }
            }
            // An empty bundle message still returns a registered instance.
            if (value == null)
            {
                value = new MessageBundle();
                ProtoReader.NoteObject(value, source);
            }
            return value;
        }

        /// <summary>
        /// Writes the opcode as field 1 with the fixed wire value 139. The header is emitted here,
        /// while the matching Read expects its header to have been consumed already and reads only
        /// the integer.
        /// </summary>
        private static void Write(MessageBundle.Opcode value, ProtoWriter dest)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            switch (value)
            {
                case MessageBundle.Opcode.OPCODE:
                    ProtoWriter.WriteInt32(139, dest);
                    break;
                default:
                    // Any value other than OPCODE, such as an integer cast to the enum, throws;
                    // the field-1 header has already been written by then.
                    ProtoWriter.ThrowEnumException(dest, value);
                    break;
            }
        }

        /// <summary>
        /// The value argument is not read; it only selects this overload. One int32 is read, and
        /// 139 is the only value accepted.
        /// </summary>
        private static MessageBundle.Opcode Read(MessageBundle.Opcode value, ProtoReader source)
        {
            int tmp1 = source.ReadInt32();
            switch (tmp1)
            {
                case 139:
                    return Ocean.Proto.MessageBundle.Opcode.OPCODE;

                default:
                    // ThrowEnumException reports the unexpected integer; the return after it is
                    // reached only if that call returns without throwing.
                    source.ThrowEnumException(typeof(MessageBundle.Opcode), tmp1);
                    return default(MessageBundle.Opcode);
            }
        }

        /// <summary>
        /// Writes all three MoveItem fields unconditionally, zeros included, so the smallest
        /// encoding is six bytes: three one-byte headers and three one-byte values, plus any
        /// extension data.
        /// </summary>
        private static void Write(MoveItem value, ProtoWriter dest)
        {
            var actual = value.GetType();
            if (object.ReferenceEquals(actual, typeof(MoveItem)))
            {
                uint tmp2 = value.transient_id;
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(tmp2, dest);
                int tmp4 = value.context;
                // context and index use SignedVariant (zigzag), so small negative numbers stay
                // short: -1 encodes as 1 and 1 as 2, each a single byte, where a plain varint -1
                // would take ten bytes.
                ProtoWriter.WriteFieldHeader(2, WireType.SignedVariant, dest);
                ProtoWriter.WriteInt32(tmp4, dest);
                int tmp6 = value.index;
                ProtoWriter.WriteFieldHeader(3, WireType.SignedVariant, dest);
                ProtoWriter.WriteInt32(tmp6, dest);
                // Unknown fields follow the three known fields.
                ProtoWriter.AppendExtensionData(value, dest);
            }
            else
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(MoveItem), actual);
            }
        }

        /// <summary>
        /// Decodes a MoveItem; fields 2 and 3 need a zigzag hint before reading because the wire
        /// tag alone does not tell a plain varint from a zigzag one.
        /// </summary>
        private static MoveItem Read(MoveItem value, ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        if (value == null)
                        {
                            value = new MoveItem();
                            ProtoReader.NoteObject(value, source);
                        }
                        {
                            global::System.UInt32 tmp3 = source.ReadUInt32();
                            // transient_id is a plain unsigned varint, so no hint is needed here.
                            value.transient_id = tmp3;
                        }
                        break;
                    case 2:
                        if (value == null)
                        {
                            value = new MoveItem();
                            ProtoReader.NoteObject(value, source);
                        }
                        // Hint switches the pending field to SignedVariant before reading, so
                        // ReadInt32 undoes the zigzag step. Without it, a wire value of 1 would
                        // read back as 1 instead of -1.
                        source.Hint(WireType.SignedVariant);
                        {
                            global::System.Int32 tmp5 = source.ReadInt32();
                            value.context = tmp5;
                        }
                        break;
                    case 3:
                        if (value == null)
                        {
                            value = new MoveItem();
                            ProtoReader.NoteObject(value, source);
                        }
                        // Same zigzag hint for index, matching the SignedVariant used when writing
                        // field 3.
                        source.Hint(WireType.SignedVariant);
                        {
                            global::System.Int32 tmp7 = source.ReadInt32();
                            value.index = tmp7;
                        }
                        break;
                    default:
                        if (value == null)
                        {
                            value = new MoveItem();
                            ProtoReader.NoteObject(value, source);
                        }
                        // Unknown MoveItem fields are kept as extension data.
                        source.AppendExtensionData(value);
                        break;
                }
            }
            // An empty message yields a new MoveItem with no fields changed from its defaults.
            if (value == null)
            {
                value = new MoveItem();
                ProtoReader.NoteObject(value, source);
            }
            return value;
        }

        /// <summary>
        /// Writes field 1 with 102, the only wire value for this opcode.
        /// </summary>
        private static void Write(MoveItem.Opcode value, ProtoWriter dest)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            switch (value)
            {
                case MoveItem.Opcode.OPCODE:
                    ProtoWriter.WriteInt32(102, dest);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(dest, value);
                    break;
            }
        }

        /// <summary>
        /// Accepts only 102; the value argument only selects the overload.
        /// </summary>
        private static MoveItem.Opcode Read(MoveItem.Opcode value, ProtoReader source)
        {
            int tmp1 = source.ReadInt32();
            switch (tmp1)
            {
                case 102:
                    return Ocean.Proto.MoveItem.Opcode.OPCODE;

                default:
                    source.ThrowEnumException(typeof(MoveItem.Opcode), tmp1);
                    return default(MoveItem.Opcode);
            }
        }

        /// <summary>
        /// Writes a NewBoat. object_id, client_id, boat_item and direction are always written;
        /// position and hitbox only when non-null, as nested length-delimited messages; and health,
        /// spawn_point_id and weapon_item_id only when their Specified flags are set.
        /// </summary>
        private static void Write(NewBoat value, ProtoWriter dest)
        {
            var actual = value.GetType();
            if (object.ReferenceEquals(actual, typeof(NewBoat)))
            {
                uint tmp2 = value.object_id;
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(tmp2, dest);
                uint tmp4 = value.client_id;
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(tmp4, dest);
                uint tmp6 = value.boat_item;
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(tmp6, dest);
                // A null position omits field 4; otherwise the Vector3 overload writes its fields
                // inside a length-prefixed sub-item.
                if ((object)value.position != (object)null)
                {
                    global::Ocean.Proto.Vector3 tmp8 = value.position;
                    ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                    SubItemToken tmp11 = ProtoWriter.StartSubItem(tmp8, dest);
                    Write(tmp8, dest);
                    ProtoWriter.EndSubItem(tmp11, dest);
                }
                float tmp14 = value.direction;
                // direction is a float on Fixed32, so it always takes four little-endian bytes
                // after the header, whatever its value.
                ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, dest);
                ProtoWriter.WriteSingle(tmp14, dest);
                if (value.healthSpecified)
                {
                    int tmp16 = value.health;
                    ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
                    // health is a signed int written as a plain Variant, not zigzag, so values 0
                    // to 127 take one byte and a negative health is sign-extended to ten bytes.
                    ProtoWriter.WriteInt32(tmp16, dest);
                }
                if (value.spawn_point_idSpecified)
                {
                    uint tmp18 = value.spawn_point_id;
                    ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
                    ProtoWriter.WriteUInt32(tmp18, dest);
                }
                if (value.weapon_item_idSpecified)
                {
                    uint tmp20 = value.weapon_item_id;
                    ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
                    ProtoWriter.WriteUInt32(tmp20, dest);
                }
                // hitbox is handled like position: omitted when null, otherwise written as an
                // AABB3 sub-message in field 9.
                if ((object)value.hitbox != (object)null)
                {
                    global::Ocean.Proto.AABB3 tmp22 = value.hitbox;
                    ProtoWriter.WriteFieldHeader(9, WireType.String, dest);
                    SubItemToken tmp25 = ProtoWriter.StartSubItem(tmp22, dest);
                    Write(tmp22, dest);
                    ProtoWriter.EndSubItem(tmp25, dest);
                }
                // Unknown fields are appended after field 9.
                ProtoWriter.AppendExtensionData(value, dest);
            }
            else
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NewBoat), actual);
            }
        }

        /// <summary>
        /// Decodes a NewBoat. Nested position and hitbox are merged into any instances already on
        /// the object. Only health, spawn_point_id and weapon_item_id have Specified flags to set.
        /// </summary>
        private static NewBoat Read(NewBoat value, ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        if (value == null)
                        {
                            value = new NewBoat();
                            ProtoReader.NoteObject(value, source);
                        }
                        {
                            global::System.UInt32 tmp3 = source.ReadUInt32();
                            value.object_id = tmp3;
                        }
                        break;
                    case 2:
                        if (value == null)
                        {
                            value = new NewBoat();
                            ProtoReader.NoteObject(value, source);
                        }
                        {
                            global::System.UInt32 tmp5 = source.ReadUInt32();
                            value.client_id = tmp5;
                        }
                        break;
                    case 3:
                        if (value == null)
                        {
                            value = new NewBoat();
                            ProtoReader.NoteObject(value, source);
                        }
                        {
                            global::System.UInt32 tmp7 = source.ReadUInt32();
                            value.boat_item = tmp7;
                        }
                        break;
                    case 4:
                        if (value == null)
                        {
                            value = new NewBoat();
                            ProtoReader.NoteObject(value, source);
                        }
                        {
                            // The current position is passed to the nested Read, so a second
                            // field-4 occurrence merges into the existing Vector3 instead of
                            // starting over, following protobuf's merge rule for embedded
                            // messages. The result is stored back only when non-null.
                            global::Ocean.Proto.Vector3 tmp10 = value.position;
                            SubItemToken tmp8 = ProtoReader.StartSubItem(source);
                            global::Ocean.Proto.Vector3 tmp12 = Read(tmp10, source);
                            ProtoReader.EndSubItem(tmp8, source);
                            {
                                global::Ocean.Proto.Vector3 tmp13 = tmp12;
                                if ((object)tmp13 != (object)null) value.position = tmp13;
                            }
                        }
                        break;
                    case 5:
                        if (value == null)
                        {
                            value = new NewBoat();
                            ProtoReader.NoteObject(value, source);
                        }
                        {
                            // ReadSingle consumes exactly four bytes, matching the Fixed32 wire
                            // type used in Write.
                            global::System.Single tmp15 = source.ReadSingle();
                            value.direction = tmp15;
                        }
                        break;
                    case 6:
                        if (value == null)
                        {
                            value = new NewBoat();
                            ProtoReader.NoteObject(value, source);
                        }
                        {
                            global::System.Int32 tmp17 = source.ReadInt32();
                            value.health = tmp17;
                        }
                        // Marks health as present, so even a decoded 0 is written back by Write.
                        value.healthSpecified = true;
                        break;
                    case 7:
                        if (value == null)
                        {
                            value = new NewBoat();
                            ProtoReader.NoteObject(value, source);
                        }
                        {
                            global::System.UInt32 tmp19 = source.ReadUInt32();
                            value.spawn_point_id = tmp19;
                        }
                        value.spawn_point_idSpecified = true;
                        break;
                    case 8:
                        if (value == null)
                        {
                            value = new NewBoat();
                            ProtoReader.NoteObject(value, source);
                        }
                        {
                            global::System.UInt32 tmp21 = source.ReadUInt32();
                            value.weapon_item_id = tmp21;
                        }
                        value.weapon_item_idSpecified = true;
                        break;
                    case 9:
                        if (value == null)
                        {
                            value = new NewBoat();
                            ProtoReader.NoteObject(value, source);
                        }
                        {
                            // Same merge behaviour as position: an existing hitbox receives the
                            // fields of a repeated field 9.
                            global::Ocean.Proto.AABB3 tmp24 = value.hitbox;
                            SubItemToken tmp23 = ProtoReader.StartSubItem(source);
                            global::Ocean.Proto.AABB3 tmp26 = Read(tmp24, source);
                            ProtoReader.EndSubItem(tmp23, source);
                            {
                                global::Ocean.Proto.AABB3 tmp27 = tmp26;
                                if ((object)tmp27 != (object)null) value.hitbox = tmp27;
                            }
                        }
                        break;
                    default:
                        if (value == null)
                        {
                            value = new NewBoat();
                            ProtoReader.NoteObject(value, source);
                        }
                        // Unknown NewBoat fields are kept as extension data.
                        source.AppendExtensionData(value);
                        break;
                }
            }
            // An empty NewBoat message still returns a registered instance.
            if (value == null)
            {
                value = new NewBoat();
                ProtoReader.NoteObject(value, source);
            }
            return value;
        }

        /// <summary>
        /// Writes field 1 with 21, the only wire value for this opcode.
        /// </summary>
        private static void Write(NewBoat.Opcode value, ProtoWriter dest)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            switch (value)
            {
                case NewBoat.Opcode.OPCODE:
                    ProtoWriter.WriteInt32(21, dest);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(dest, value);
                    break;
            }
        }

        /// <summary>
        /// Accepts only 21 and throws for any other integer.
        /// </summary>
        private static NewBoat.Opcode Read(NewBoat.Opcode value, ProtoReader source)
        {
            int tmp1 = source.ReadInt32();
            switch (tmp1)
            {
                case 21:
                    return Ocean.Proto.NewBoat.Opcode.OPCODE;

                default:
                    source.ThrowEnumException(typeof(NewBoat.Opcode), tmp1);
                    return default(NewBoat.Opcode);
            }
        }

        /// <summary>
        /// Writes a NewBuff. Every field except source_player is written unconditionally, so zeros
        /// for start_time, duration, skill_index and effect_id still appear on the wire.
        /// source_player appears only when source_playerSpecified is true.
        /// </summary>
        private static void Write(NewBuff value, ProtoWriter dest)
        {
            var actual = value.GetType();
            if (object.ReferenceEquals(actual, typeof(NewBuff)))
            {
                uint tmp2 = value.id;
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(tmp2, dest);
                uint tmp4 = value.target_player;
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(tmp4, dest);
                // This is the only optional NewBuff field; clearing its flag drops field 3 even
                // when source_player holds a non-zero value.
                if (value.source_playerSpecified)
                {
                    uint tmp6 = value.source_player;
                    ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
                    ProtoWriter.WriteUInt32(tmp6, dest);
                }
                uint tmp8 = value.start_time;
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(tmp8, dest);
                uint tmp10 = value.duration;
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(tmp10, dest);
                uint tmp12 = value.skill_index;
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(tmp12, dest);
                uint tmp14 = value.effect_id;
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(tmp14, dest);
                // Extension data follows the seven known fields.
                ProtoWriter.AppendExtensionData(value, dest);
            }
            else
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NewBuff), actual);
            }
        }

        /// <summary>
        /// Decodes a NewBuff. Each known field is a plain overwrite, and only field 3 also sets a
        /// Specified flag, so a message without field 3 leaves source_playerSpecified unchanged on
        /// the instance.
        /// </summary>
        private static NewBuff Read(NewBuff value, ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        if (value == null)
                        {
                            value = new NewBuff();
                            ProtoReader.NoteObject(value, source);
                        }
                        {
                            global::System.UInt32 tmp3 = source.ReadUInt32();
                            value.id = tmp3;
                        }
                        break;
                    case 2:
                        if (value == null)
                        {
                            value = new NewBuff();
                            ProtoReader.NoteObject(value, source);
                        }
                        {
                            global::System.UInt32 tmp5 = source.ReadUInt32();
                            value.target_player = tmp5;
                        }
                        break;
                    case 3:
                        if (value == null)
                        {
                            value = new NewBuff();
                            ProtoReader.NoteObject(value, source);
                        }
                        {
                            global::System.UInt32 tmp7 = source.ReadUInt32();
                            value.source_player = tmp7;
                        }
                        // Recording presence lets a re-serialized buff keep its source_player,
                        // even one of 0.
                        value.source_playerSpecified = true;
                        break;
                    case 4:
                        if (value == null)
                        {
                            value = new NewBuff();
                            ProtoReader.NoteObject(value, source);
                        }
                        {
                            global::System.UInt32 tmp9 = source.ReadUInt32();
                            value.start_time = tmp9;
                        }
                        break;
                    case 5:
                        if (value == null)
                        {
                            value = new NewBuff();
                            ProtoReader.NoteObject(value, source);
                        }
                        {
                            global::System.UInt32 tmp11 = source.ReadUInt32();
                            value.duration = tmp11;
                        }
                        break;
                    case 6:
                        if (value == null)
                        {
                            value = new NewBuff();
                            ProtoReader.NoteObject(value, source);
                        }
                        {
                            global::System.UInt32 tmp13 = source.ReadUInt32();
                            value.skill_index = tmp13;
                        }
                        break;
                    case 7:
                        if (value == null)
                        {
                            value = new NewBuff();
                            ProtoReader.NoteObject(value, source);
                        }
                        {
                            global::System.UInt32 tmp15 = source.ReadUInt32();
                            value.effect_id = tmp15;
                        }
                        break;
                    default:
                        if (value == null)
                        {
                            value = new NewBuff();
                            ProtoReader.NoteObject(value, source);
                        }
                        // Field numbers other than 1 to 7 are preserved for Write.
                        source.AppendExtensionData(value);
                        break;
                }
            }
            // An empty NewBuff message yields a new, registered instance.
            if (value == null)
            {
                value = new NewBuff();
                ProtoReader.NoteObject(value, source);
            }
            return value;
        }

        /// <summary>
        /// Writes field 1 with 170, the only wire value for this opcode.
        /// </summary>
        private static void Write(NewBuff.Opcode value, ProtoWriter dest)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            switch (value)
            {
                case NewBuff.Opcode.OPCODE:
                    ProtoWriter.WriteInt32(170, dest);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(dest, value);
                    break;
            }
        }

        /// <summary>
        /// Accepts only 170 and throws for any other integer.
        /// </summary>
        private static NewBuff.Opcode Read(NewBuff.Opcode value, ProtoReader source)
        {
            int tmp1 = source.ReadInt32();
            switch (tmp1)
            {
                case 170:
                    return Ocean.Proto.NewBuff.Opcode.OPCODE;

                default:
                    source.ThrowEnumException(typeof(NewBuff.Opcode), tmp1);
                    return default(NewBuff.Opcode);
            }
        }

        /// <summary>
        /// Writes a NewDailyQuest: daily as a nested QuestState in field 1 when non-null, and
        /// next_quest_frame in field 2 only when its Specified flag is set.
        /// </summary>
        private static void Write(NewDailyQuest value, ProtoWriter dest)
        {
            var actual = value.GetType();
            if (object.ReferenceEquals(actual, typeof(NewDailyQuest)))
            {
                if ((object)value.daily != (object)null)
                {
                    global::Ocean.Proto.QuestState tmp1 = value.daily;
                    ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                    SubItemToken tmp3 = ProtoWriter.StartSubItem(tmp1, dest);
                    Write(tmp1, dest);
                    ProtoWriter.EndSubItem(tmp3, dest);
                }
                // An unset flag omits field 2 even if next_quest_frame holds a value.
                if (value.next_quest_frameSpecified)
                {
                    uint tmp5 = value.next_quest_frame;
                    ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                    ProtoWriter.WriteUInt32(tmp5, dest);
                }
                // Unknown fields are written last.
                ProtoWriter.AppendExtensionData(value, dest);
            }
            else
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NewDailyQuest), actual);
            }
        }

        /// <summary>
        /// Decodes a NewDailyQuest, merging a nested QuestState into any existing daily and
        /// recording whether next_quest_frame was present.
        /// </summary>
        private static NewDailyQuest Read(NewDailyQuest value, ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        if (value == null)
                        {
                            value = new NewDailyQuest();
                            ProtoReader.NoteObject(value, source);
                        }
                        {
                            // The existing daily is passed in so that repeated field-1 entries
                            // merge into one QuestState; a non-null result replaces the stored
                            // reference.
                            global::Ocean.Proto.QuestState tmp2 = value.daily;
                            SubItemToken tmp1 = ProtoReader.StartSubItem(source);
                            global::Ocean.Proto.QuestState tmp4 = Read(tmp2, source);
                            ProtoReader.EndSubItem(tmp1, source);
                            {
                                global::Ocean.Proto.QuestState tmp5 = tmp4;
                                if ((object)tmp5 != (object)null) value.daily = tmp5;
                            }
                        }
                        break;
                    case 2:
                        if (value == null)
                        {
                            value = new NewDailyQuest();
                            ProtoReader.NoteObject(value, source);
                        }
                        {
                            global::System.UInt32 tmp7 = source.ReadUInt32();
                            value.next_quest_frame = tmp7;
                        }
                        // Presence is recorded so Write emits field 2 again, even for a frame
                        // value of 0.
                        value.next_quest_frameSpecified = true;
                        break;
                    default:
                        if (value == null)
                        {
                            value = new NewDailyQuest();
                            ProtoReader.NoteObject(value, source);
                        }
                        // Other field numbers are kept as extension data.
                        source.AppendExtensionData(value);
                        break;
                }
            }
            // An empty payload still yields a registered NewDailyQuest.
            if (value == null)
            {
                value = new NewDailyQuest();
                ProtoReader.NoteObject(value, source);
            }
            return value;
        }

        /// <summary>
        /// Writes field 1 with 208, the only wire value for this opcode.
        /// </summary>
        private static void Write(NewDailyQuest.Opcode value, ProtoWriter dest)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            switch (value)
            {
                case NewDailyQuest.Opcode.OPCODE:
                    ProtoWriter.WriteInt32(208, dest);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(dest, value);
                    break;
            }
        }

        /// <summary>
        /// Accepts only 208 and throws for any other integer.
        /// </summary>
        private static NewDailyQuest.Opcode Read(NewDailyQuest.Opcode value, ProtoReader source)
        {
            int tmp1 = source.ReadInt32();
            switch (tmp1)
            {
                case 208:
                    return Ocean.Proto.NewDailyQuest.Opcode.OPCODE;

                default:
                    source.ThrowEnumException(typeof(NewDailyQuest.Opcode), tmp1);
                    return default(NewDailyQuest.Opcode);
            }
        }

        /// <summary>
        /// Writes a NewObject in field-number order. object_type, object_id and initial_frame_id
        /// are always written, zeros included, while initial_position is written only when
        /// non-null, as a nested Vector3 in field 3 between the ids and the frame id.
        /// </summary>
        private static void Write(NewObject value, ProtoWriter dest)
        {
            var actual = value.GetType();
            if (object.ReferenceEquals(actual, typeof(NewObject)))
            {
                uint tmp2 = value.object_type;
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(tmp2, dest);
                uint tmp4 = value.object_id;
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(tmp4, dest);
                if ((object)value.initial_position != (object)null)
                {
                    global::Ocean.Proto.Vector3 tmp6 = value.initial_position;
                    ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                    // The Vector3 fields go inside a length-prefixed sub-item whose token must be
                    // closed by the matching EndSubItem.
                    SubItemToken tmp9 = ProtoWriter.StartSubItem(tmp6, dest);
                    Write(tmp6, dest);
                    ProtoWriter.EndSubItem(tmp9, dest);
                }
                uint tmp12 = value.initial_frame_id;
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(tmp12, dest);
                // Unknown fields are re-emitted after field 4.
                ProtoWriter.AppendExtensionData(value, dest);
            }
            else
            {
                // A subtype of NewObject is rejected before any of its fields are written.
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NewObject), actual);
            }
        }
    }
}
