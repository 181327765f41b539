/*
 * Converts a set of game message classes to and from the protocol buffer wire format by hand, as
 * overloads of Read and Write on the partial Serializer type model. Each message Write rejects
 * subclasses, emits every known field with its field number and wire type, and then appends any
 * unknown fields kept from an earlier read. Each message Read loops over field headers, creates
 * its target lazily, fills the fields it knows and stores the rest as extension data. Every nested
 * Opcode enum has one member, OPCODE, tied to one fixed wire number, and the enum overloads
 * translate named members to wire integers and back, sending any other number to
 * ThrowEnumException. Overloads are chosen by the static type of the first argument, so the
 * RemoveInventory writer reaches the Item overload through a plain Write(obj, dest).
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Ocean.Proto
{

    public sealed partial class Serializer : global::ProtoBuf.Meta.TypeModel
    {
    #pragma warning disable CS0169, CS0649
        /// <summary>
        /// Reads a RayResult whose only known field is number 1, the status. When value is
        /// non-null, the decoded fields are merged into that existing instance. When it is null, an
        /// instance is created at the first field seen, or after the loop if the message is empty,
        /// so the method never returns null. Fields other than 1 are kept as extension data and are
        /// not dropped.
        /// </summary>
        private static global::Ocean.Proto.RayResult Read(global::Ocean.Proto.RayResult value, global::ProtoBuf.ProtoReader source)
        {
            global::Ocean.Proto.RayStatus key;
            int fieldNumber;
            // ReadFieldHeader returns the next field number and returns 0 at the end of the
            // message, so the loop runs once per field record. If a field is sent twice, it is
            // decoded twice and the later value overwrites the earlier one.
            while (source.ReadFieldHeader() > 0)
            {
                switch (fieldNumber = source.FieldNumber)
                {
                    case 1:
                        // The lazy creation is repeated in every case so that the instance exists
                        // before any member is assigned, and NoteObject records it with the reader
                        // as soon as it is made.
                        if (value == null)
                        {
                            value = new global::Ocean.Proto.RayResult();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
    
    
                        // The raw integer is cast straight to RayStatus. It passes the check below
                        // only if it equals the numeric value of RayHit, RayNoHit or RayError. The
                        // standalone RayStatus reader instead maps wire 1, 2 and 3 through an
                        // explicit table, so this path depends on the enum's own numbering.
                        key = (global::Ocean.Proto.RayStatus)source.ReadInt32();
                        switch (key)
                        {
                            case RayStatus.RayHit:
                            case RayStatus.RayNoHit:
                            case RayStatus.RayError:
                                break;
                            default:
                                // A number that matches no named member, for example 7 when no
                                // member has that value, goes to ThrowEnumException and is not
                                // stored.
                                source.ThrowEnumException(typeof(global::Ocean.Proto.RayStatus), (int)key);
                                break;
                        }
                        // statusSpecified is set together with status, so the object records that
                        // field 1 was actually present on the wire.
                        value.status = key;
                        value.statusSpecified = true;
                        break;
    
    
                    default:
                        if (value == null)
                        {
                            value = new global::Ocean.Proto.RayResult();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        // Unrecognised field numbers are buffered on the object. The message
                        // writers in this file replay them through
                        // ProtoWriter.AppendExtensionData, so reading and rewriting a message
                        // keeps fields this code does not know.
                        source.AppendExtensionData(value);
                        break;
                }
            }
            // An empty message, where the first header read is already 0, reaches this point with
            // value still null if the caller passed none. A default instance is created so that
            // callers always receive an object.
            if (value == null)
            {
                value = new global::Ocean.Proto.RayResult();
                global::ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            return value;
        }
        /// <summary>
        /// Writes the RayResult opcode as a varint in field 1. The header byte is (1 &lt;&lt; 3) |
        /// 0 = 0x08. The number 10005 is then encoded as the two-byte varint 0x95 0x4E: the low
        /// seven bits are 21, with the continuation bit set, and the remaining 78 goes in the
        /// second byte.
        /// </summary>
        private static void Write(global::Ocean.Proto.RayResult.Opcode value, global::ProtoBuf.ProtoWriter dest)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            switch (value)
            {
                case RayResult.Opcode.OPCODE:
                    global::ProtoBuf.ProtoWriter.WriteInt32(10005, dest);
                    break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                    break;
            }
        }
        /// <summary>
        /// Accepts only the wire number 10005 and maps it to OPCODE. Any other number is passed to
        /// ThrowEnumException.
        /// </summary>
        private static global::Ocean.Proto.RayResult.Opcode Read(global::Ocean.Proto.RayResult.Opcode value, global::ProtoBuf.ProtoReader source)
        {
            // key is given a starting value because the language's definite-assignment rule needs
            // one on the ThrowEnumException branch.
            global::Ocean.Proto.RayResult.Opcode key = default;
            int wireValue = source.ReadInt32();
            if(wireValue == 10005) key = RayResult.Opcode.OPCODE;
            else source.ThrowEnumException(typeof(global::Ocean.Proto.RayResult.Opcode), wireValue);
            return key;
        }
        /// <summary>
        /// Writes RayStatus as field 1 through an explicit member-to-number table: RayHit is 1,
        /// RayNoHit is 2 and RayError is 3. The literals fix these wire numbers whatever numeric
        /// values the enum members themselves hold.
        /// </summary>
        private static void Write(global::Ocean.Proto.RayStatus value, global::ProtoBuf.ProtoWriter dest)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            switch (value)
            {
                case RayStatus.RayHit:
                    global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                    break;
                case RayStatus.RayNoHit:
                    global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                    break;
                case RayStatus.RayError:
                    global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                    break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                    break;
            }
        }
        /// <summary>
        /// Inverse of the writer above. Wire 2 becomes RayNoHit, for example, while 0 or 4 go to
        /// ThrowEnumException.
        /// </summary>
        private static global::Ocean.Proto.RayStatus Read(global::Ocean.Proto.RayStatus value, global::ProtoBuf.ProtoReader source)
        {
            global::Ocean.Proto.RayStatus key = default;
            int wireValue = source.ReadInt32();
            switch (wireValue)
            {
                case 1: key = RayStatus.RayHit; break;
                case 2: key = RayStatus.RayNoHit; break;
                case 3: key = RayStatus.RayError; break;
                default: source.ThrowEnumException(typeof(global::Ocean.Proto.RayStatus), wireValue); break;
            }
            return key;
        }
        /// <summary>
        /// RefreshGroupStatus declares no fields, so writing it emits nothing beyond the extension
        /// data stored on the instance.
        /// </summary>
        private static void Write(global::Ocean.Proto.RefreshGroupStatus value, global::ProtoBuf.ProtoWriter dest)
        {
            // The exact-type check rejects subclasses. This writer knows only the fields declared
            // on RefreshGroupStatus itself and would leave out anything a subtype added.
            if (value.GetType() != typeof(global::Ocean.Proto.RefreshGroupStatus)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Proto.RefreshGroupStatus), value.GetType());
            global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
        }
        /// <summary>
        /// Every incoming field is unknown to this reader, so the switch has only a default case
        /// and each record is placed in extension data.
        /// </summary>
        private static global::Ocean.Proto.RefreshGroupStatus Read(global::Ocean.Proto.RefreshGroupStatus value, global::ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while (source.ReadFieldHeader() > 0)
            {
                switch (fieldNumber = source.FieldNumber)
                {
                    default:
                        if (value == null)
                        {
                            value = new global::Ocean.Proto.RefreshGroupStatus();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        source.AppendExtensionData(value);
                        break;
                }
            }
            if (value == null)
            {
                value = new global::Ocean.Proto.RefreshGroupStatus();
                global::ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            return value;
        }
        /// <summary>
        /// Writes the RefreshGroupStatus opcode as field 1 with wire number 211. A value of 211
        /// needs two varint bytes, 0xD3 0x01, because it is above 127.
        /// </summary>
        private static void Write(global::Ocean.Proto.RefreshGroupStatus.Opcode value, global::ProtoBuf.ProtoWriter dest)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            switch (value)
            {
                case RefreshGroupStatus.Opcode.OPCODE:
                    global::ProtoBuf.ProtoWriter.WriteInt32(211, dest);
                    break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                    break;
            }
        }
        /// <summary>
        /// Accepts only 211 and maps it to OPCODE. Any other number goes to ThrowEnumException.
        /// </summary>
        private static global::Ocean.Proto.RefreshGroupStatus.Opcode Read(global::Ocean.Proto.RefreshGroupStatus.Opcode value, global::ProtoBuf.ProtoReader source)
        {
            global::Ocean.Proto.RefreshGroupStatus.Opcode key = default;
            int wireValue = source.ReadInt32();
            if(wireValue == 211) key = RefreshGroupStatus.Opcode.OPCODE;
            else source.ThrowEnumException(typeof(global::Ocean.Proto.RefreshGroupStatus.Opcode), wireValue);
            return key;
        }
        /// <summary>
        /// Writes Group as field 1 with the Fixed64 wire type. After the header byte 0x09, it
        /// always takes eight bytes whatever its size: a Group of 1 still costs 8 bytes, where a
        /// varint would cost one.
        /// </summary>
        private static void Write(global::Ocean.Proto.RefuseInviteOrRetractJoinRequest value, global::ProtoBuf.ProtoWriter dest)
        {
            if (value.GetType() != typeof(global::Ocean.Proto.RefuseInviteOrRetractJoinRequest)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Proto.RefuseInviteOrRetractJoinRequest), value.GetType());
            var __field_0_value = value.Group;
            // The header announces Fixed64, so WriteUInt64 below emits the eight-byte
            // little-endian form that matches it.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Fixed64, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt64(__field_0_value, dest);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
        }
        /// <summary>
        /// Reads the Group field back and keeps everything else as extension data. As with every
        /// reader here, a null value gives a new instance and a non-null value is updated in place.
        /// </summary>
        private static global::Ocean.Proto.RefuseInviteOrRetractJoinRequest Read(global::Ocean.Proto.RefuseInviteOrRetractJoinRequest value, global::ProtoBuf.ProtoReader source)
        {
            ulong key;
            int fieldNumber;
            while (source.ReadFieldHeader() > 0)
            {
                switch (fieldNumber = source.FieldNumber)
                {
                    case 1:
                        if (value == null)
                        {
                            value = new global::Ocean.Proto.RefuseInviteOrRetractJoinRequest();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
    
                        // ReadUInt64 decodes according to the wire type that came with the header,
                        // which for data produced by the writer above is Fixed64.
                        key = source.ReadUInt64();
                        value.Group = key;
    
                        break;
                    default:
                        if (value == null)
                        {
                            value = new global::Ocean.Proto.RefuseInviteOrRetractJoinRequest();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        source.AppendExtensionData(value);
                        break;
                }
            }
            if (value == null)
            {
                value = new global::Ocean.Proto.RefuseInviteOrRetractJoinRequest();
                global::ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            return value;
        }
        /// <summary>
        /// Writes the RefuseInviteOrRetractJoinRequest opcode as field 1 with wire number 194.
        /// </summary>
        private static void Write(global::Ocean.Proto.RefuseInviteOrRetractJoinRequest.Opcode value, global::ProtoBuf.ProtoWriter dest)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            switch (value)
            {
                case RefuseInviteOrRetractJoinRequest.Opcode.OPCODE:
                    global::ProtoBuf.ProtoWriter.WriteInt32(194, dest);
                    break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                    break;
            }
        }
        /// <summary>
        /// Accepts only 194. Any other number goes to ThrowEnumException.
        /// </summary>
        private static global::Ocean.Proto.RefuseInviteOrRetractJoinRequest.Opcode Read(global::Ocean.Proto.RefuseInviteOrRetractJoinRequest.Opcode value, global::ProtoBuf.ProtoReader source)
        {
            global::Ocean.Proto.RefuseInviteOrRetractJoinRequest.Opcode key = default;
            int wireValue = source.ReadInt32();
            if(wireValue == 194) key = RefuseInviteOrRetractJoinRequest.Opcode.OPCODE;
            else source.ThrowEnumException(typeof(global::Ocean.Proto.RefuseInviteOrRetractJoinRequest.Opcode), wireValue);
            return key;
        }
        /// <summary>
        /// Writes ackBase as field 1 and ackWindow as field 2, both Fixed32, with headers 0x0D and
        /// 0x15. Both are always written, even when zero, so this part is always 2 × (1 + 4) = 10
        /// bytes before any extension data, whatever the counter values are.
        /// </summary>
        private static void Write(global::Ocean.Proto.ReliableHeader value, global::ProtoBuf.ProtoWriter dest)
        {
            if (value.GetType() != typeof(global::Ocean.Proto.ReliableHeader)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Proto.ReliableHeader), value.GetType());
            var __field_0_value = value.ackBase;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Fixed32, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(__field_0_value, dest);
            var __field_1_value = value.ackWindow;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(__field_1_value, dest);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
        }
        /// <summary>
        /// Fields may arrive in either order, and each case sets one member. A message holding only
        /// field 2 leaves ackBase at whatever the passed-in or newly built instance already held.
        /// </summary>
        private static global::Ocean.Proto.ReliableHeader Read(global::Ocean.Proto.ReliableHeader value, global::ProtoBuf.ProtoReader source)
        {
            // key is shared by both cases because both members are uint. Each case assigns it
            // right after reading, so no value carries over between fields.
            uint key;
            int fieldNumber;
            while (source.ReadFieldHeader() > 0)
            {
                switch (fieldNumber = source.FieldNumber)
                {
                    case 1:
                        if (value == null)
                        {
                            value = new global::Ocean.Proto.ReliableHeader();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
    
                        key = source.ReadUInt32();
                        value.ackBase = key;
    
                        break;
                    case 2:
                        if (value == null)
                        {
                            value = new global::Ocean.Proto.ReliableHeader();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
    
                        key = source.ReadUInt32();
                        value.ackWindow = key;
    
                        break;
                    default:
                        if (value == null)
                        {
                            value = new global::Ocean.Proto.ReliableHeader();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        source.AppendExtensionData(value);
                        break;
                }
            }
            if (value == null)
            {
                value = new global::Ocean.Proto.ReliableHeader();
                global::ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            return value;
        }
        /// <summary>
        /// Writes object_id as a varint in field 1, so small ids are compact. An id of 5 takes one
        /// byte after the 0x08 header, while 300 takes two, 0xAC 0x02.
        /// </summary>
        private static void Write(global::Ocean.Proto.RemoveBoat value, global::ProtoBuf.ProtoWriter dest)
        {
            if (value.GetType() != typeof(global::Ocean.Proto.RemoveBoat)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Proto.RemoveBoat), value.GetType());
            var __field_0_value = value.object_id;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            // The field is written unconditionally, so an id of 0 still appears on the wire as
            // 0x08 0x00.
            global::ProtoBuf.ProtoWriter.WriteUInt32(__field_0_value, dest);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
        }
        /// <summary>
        /// Reads object_id from field 1. A message without field 1 returns an instance whose
        /// object_id is left as constructed, or as it was on the passed-in object.
        /// </summary>
        private static global::Ocean.Proto.RemoveBoat Read(global::Ocean.Proto.RemoveBoat value, global::ProtoBuf.ProtoReader source)
        {
            uint key;
            int fieldNumber;
            while (source.ReadFieldHeader() > 0)
            {
                switch (fieldNumber = source.FieldNumber)
                {
                    case 1:
                        if (value == null)
                        {
                            value = new global::Ocean.Proto.RemoveBoat();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
    
                        key = source.ReadUInt32();
                        value.object_id = key;
    
                        break;
                    default:
                        if (value == null)
                        {
                            value = new global::Ocean.Proto.RemoveBoat();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        source.AppendExtensionData(value);
                        break;
                }
            }
            if (value == null)
            {
                value = new global::Ocean.Proto.RemoveBoat();
                global::ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            return value;
        }
        /// <summary>
        /// Writes the RemoveBoat opcode as field 1 with wire number 22, which fits in a single
        /// varint byte.
        /// </summary>
        private static void Write(global::Ocean.Proto.RemoveBoat.Opcode value, global::ProtoBuf.ProtoWriter dest)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            switch (value)
            {
                case RemoveBoat.Opcode.OPCODE:
                    global::ProtoBuf.ProtoWriter.WriteInt32(22, dest);
                    break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                    break;
            }
        }
        /// <summary>
        /// Accepts only 22. Any other number goes to ThrowEnumException.
        /// </summary>
        private static global::Ocean.Proto.RemoveBoat.Opcode Read(global::Ocean.Proto.RemoveBoat.Opcode value, global::ProtoBuf.ProtoReader source)
        {
            global::Ocean.Proto.RemoveBoat.Opcode key = default;
            int wireValue = source.ReadInt32();
            if(wireValue == 22) key = RemoveBoat.Opcode.OPCODE;
            else source.ThrowEnumException(typeof(global::Ocean.Proto.RemoveBoat.Opcode), wireValue);
            return key;
        }
        /// <summary>
        /// Same layout as the single-id messages above: user_id is a varint in field 1, followed by
        /// any stored extension data.
        /// </summary>
        private static void Write(global::Ocean.Proto.RemoveFriend value, global::ProtoBuf.ProtoWriter dest)
        {
            if (value.GetType() != typeof(global::Ocean.Proto.RemoveFriend)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Proto.RemoveFriend), value.GetType());
            var __field_0_value = value.user_id;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(__field_0_value, dest);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
        }
        /// <summary>
        /// Reads user_id from field 1, and any other field goes to extension data. Repeated field-1
        /// records leave the last one read.
        /// </summary>
        private static global::Ocean.Proto.RemoveFriend Read(global::Ocean.Proto.RemoveFriend value, global::ProtoBuf.ProtoReader source)
        {
            uint key;
            int fieldNumber;
            while (source.ReadFieldHeader() > 0)
            {
                switch (fieldNumber = source.FieldNumber)
                {
                    case 1:
                        if (value == null)
                        {
                            value = new global::Ocean.Proto.RemoveFriend();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
    
                        key = source.ReadUInt32();
                        value.user_id = key;
    
                        break;
                    default:
                        if (value == null)
                        {
                            value = new global::Ocean.Proto.RemoveFriend();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        source.AppendExtensionData(value);
                        break;
                }
            }
            if (value == null)
            {
                value = new global::Ocean.Proto.RemoveFriend();
                global::ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            return value;
        }
        /// <summary>
        /// Writes the RemoveFriend opcode as field 1 with wire number 143.
        /// </summary>
        private static void Write(global::Ocean.Proto.RemoveFriend.Opcode value, global::ProtoBuf.ProtoWriter dest)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            switch (value)
            {
                case RemoveFriend.Opcode.OPCODE:
                    global::ProtoBuf.ProtoWriter.WriteInt32(143, dest);
                    break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                    break;
            }
        }
        /// <summary>
        /// Accepts only 143. Any other number goes to ThrowEnumException.
        /// </summary>
        private static global::Ocean.Proto.RemoveFriend.Opcode Read(global::Ocean.Proto.RemoveFriend.Opcode value, global::ProtoBuf.ProtoReader source)
        {
            global::Ocean.Proto.RemoveFriend.Opcode key = default;
            int wireValue = source.ReadInt32();
            if(wireValue == 143) key = RemoveFriend.Opcode.OPCODE;
            else source.ThrowEnumException(typeof(global::Ocean.Proto.RemoveFriend.Opcode), wireValue);
            return key;
        }
        /// <summary>
        /// Each entry in items is written as its own field-1 record with wire type String, header
        /// 0x0A, holding a length-prefixed embedded Item. Two items produce two consecutive field-1
        /// records, the standard encoding of a repeated message field. A null or empty list writes
        /// no item records.
        /// </summary>
        private static void Write(global::Ocean.Proto.RemoveInventory value, global::ProtoBuf.ProtoWriter dest)
        {
            if (value.GetType() != typeof(global::Ocean.Proto.RemoveInventory)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Proto.RemoveInventory), value.GetType());
            var list = value.items;
            if (list != null)
            {
                foreach (var obj in list)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                    // StartSubItem opens the length-delimited region and returns a token.
                    // EndSubItem with the same token closes it and settles the length prefix, so
                    // the pair must enclose exactly the bytes of one Item.
                    var tok = global::ProtoBuf.ProtoWriter.StartSubItem(obj, dest);
                    Write(obj, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
        }
        /// <summary>
        /// Reads repeated field 1 as Item sub-messages, and other fields go to extension data.
        /// </summary>
        private static global::Ocean.Proto.RemoveInventory Read(global::Ocean.Proto.RemoveInventory value, global::ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while (source.ReadFieldHeader() > 0)
            {
                switch (fieldNumber = source.FieldNumber)
                {
                    case 1:
                        if (value == null)
                        {
                            value = new global::Ocean.Proto.RemoveInventory();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        // The list starts from the existing items when value already holds one.
                        // When items is null, a new list is created here.
                        var list = value.items;
                        if (list == null) list = new global::System.Collections.Generic.List<global::Ocean.Proto.Item>();
                        // The current field number is saved so that the inner loop can keep
                        // reading records while the next header repeats it.
                        var fieldNum = source.FieldNumber;
                        do {
                            {
                                // Each record is entered as a sub-item, so the Item reader sees
                                // only that item's bytes and stops at its end.
                                var tok = global::ProtoBuf.ProtoReader.StartSubItem(source);
                                // Passing null asks the Item reader for a new instance for each
                                // record, so no record is merged into an earlier item.
                                var obj = Read((global::Ocean.Proto.Item)null, source);
                                global::ProtoBuf.ProtoReader.EndSubItem(tok, source);
                                list.Add(obj);
                            }
                        } while (source.TryReadFieldHeader(fieldNum));
                        break;
                    default:
                        if (value == null)
                        {
                            value = new global::Ocean.Proto.RemoveInventory();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        source.AppendExtensionData(value);
                        break;
                }
            }
            if (value == null)
            {
                value = new global::Ocean.Proto.RemoveInventory();
                global::ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            return value;
        }
        /// <summary>
        /// Writes the RemoveInventory opcode as field 1 with wire number 30.
        /// </summary>
        private static void Write(global::Ocean.Proto.RemoveInventory.Opcode value, global::ProtoBuf.ProtoWriter dest)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            switch (value)
            {
                case RemoveInventory.Opcode.OPCODE:
                    global::ProtoBuf.ProtoWriter.WriteInt32(30, dest);
                    break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                    break;
            }
        }
        /// <summary>
        /// Accepts only 30. Any other number goes to ThrowEnumException.
        /// </summary>
        private static global::Ocean.Proto.RemoveInventory.Opcode Read(global::Ocean.Proto.RemoveInventory.Opcode value, global::ProtoBuf.ProtoReader source)
        {
            global::Ocean.Proto.RemoveInventory.Opcode key = default;
            int wireValue = source.ReadInt32();
            if(wireValue == 30) key = RemoveInventory.Opcode.OPCODE;
            else source.ThrowEnumException(typeof(global::Ocean.Proto.RemoveInventory.Opcode), wireValue);
            return key;
        }
        /// <summary>
        /// Writes object_id as a varint in field 1, then any stored extension data. This is the
        /// same layout as RemoveBoat but for a different message type.
        /// </summary>
        private static void Write(global::Ocean.Proto.RemoveObject value, global::ProtoBuf.ProtoWriter dest)
        {
            if (value.GetType() != typeof(global::Ocean.Proto.RemoveObject)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Proto.RemoveObject), value.GetType());
            var __field_0_value = value.object_id;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(__field_0_value, dest);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
        }
        /// <summary>
        /// Reads object_id from field 1, and every other field goes to extension data.
        /// </summary>
        private static global::Ocean.Proto.RemoveObject Read(global::Ocean.Proto.RemoveObject value, global::ProtoBuf.ProtoReader source)
        {
            uint key;
            int fieldNumber;
            while (source.ReadFieldHeader() > 0)
            {
                switch (fieldNumber = source.FieldNumber)
                {
                    case 1:
                        if (value == null)
                        {
                            value = new global::Ocean.Proto.RemoveObject();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
    
                        key = source.ReadUInt32();
                        value.object_id = key;
    
                        break;
                    default:
                        if (value == null)
                        {
                            value = new global::Ocean.Proto.RemoveObject();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        source.AppendExtensionData(value);
                        break;
                }
            }
            if (value == null)
            {
                value = new global::Ocean.Proto.RemoveObject();
                global::ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            return value;
        }
        /// <summary>
        /// Writes the RemoveObject opcode as field 1 with wire number 57.
        /// </summary>
        private static void Write(global::Ocean.Proto.RemoveObject.Opcode value, global::ProtoBuf.ProtoWriter dest)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            switch (value)
            {
                case RemoveObject.Opcode.OPCODE:
                    global::ProtoBuf.ProtoWriter.WriteInt32(57, dest);
                    break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                    break;
            }
        }
        /// <summary>
        /// Accepts only 57. Any other number goes to ThrowEnumException.
        /// </summary>
        private static global::Ocean.Proto.RemoveObject.Opcode Read(global::Ocean.Proto.RemoveObject.Opcode value, global::ProtoBuf.ProtoReader source)
        {
            global::Ocean.Proto.RemoveObject.Opcode key = default;
            int wireValue = source.ReadInt32();
            if(wireValue == 57) key = RemoveObject.Opcode.OPCODE;
            else source.ThrowEnumException(typeof(global::Ocean.Proto.RemoveObject.Opcode), wireValue);
            return key;
        }
        /// <summary>
        /// Writes quest_id as a varint in field 1. An id of 1000 takes two bytes, 0xE8 0x07, after
        /// the 0x08 header.
        /// </summary>
        private static void Write(global::Ocean.Proto.RemoveQuest value, global::ProtoBuf.ProtoWriter dest)
        {
            if (value.GetType() != typeof(global::Ocean.Proto.RemoveQuest)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Proto.RemoveQuest), value.GetType());
            var __field_0_value = value.quest_id;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(__field_0_value, dest);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
        }
        /// <summary>
        /// Reads quest_id from field 1, and every other field goes to extension data.
        /// </summary>
        private static global::Ocean.Proto.RemoveQuest Read(global::Ocean.Proto.RemoveQuest value, global::ProtoBuf.ProtoReader source)
        {
            uint key;
            int fieldNumber;
            while (source.ReadFieldHeader() > 0)
            {
                switch (fieldNumber = source.FieldNumber)
                {
                    case 1:
                        if (value == null)
                        {
                            value = new global::Ocean.Proto.RemoveQuest();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
    
                        key = source.ReadUInt32();
                        value.quest_id = key;
    
                        break;
                    default:
                        if (value == null)
                        {
                            value = new global::Ocean.Proto.RemoveQuest();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        source.AppendExtensionData(value);
                        break;
                }
            }
            if (value == null)
            {
                value = new global::Ocean.Proto.RemoveQuest();
                global::ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            return value;
        }
        /// <summary>
        /// Writes the RemoveQuest opcode as field 1 with wire number 217.
        /// </summary>
        private static void Write(global::Ocean.Proto.RemoveQuest.Opcode value, global::ProtoBuf.ProtoWriter dest)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            switch (value)
            {
                case RemoveQuest.Opcode.OPCODE:
                    global::ProtoBuf.ProtoWriter.WriteInt32(217, dest);
                    break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                    break;
            }
        }
        /// <summary>
        /// Accepts only 217. Any other number goes to ThrowEnumException.
        /// </summary>
        private static global::Ocean.Proto.RemoveQuest.Opcode Read(global::Ocean.Proto.RemoveQuest.Opcode value, global::ProtoBuf.ProtoReader source)
        {
            global::Ocean.Proto.RemoveQuest.Opcode key = default;
            int wireValue = source.ReadInt32();
            if(wireValue == 217) key = RemoveQuest.Opcode.OPCODE;
            else source.ThrowEnumException(typeof(global::Ocean.Proto.RemoveQuest.Opcode), wireValue);
            return key;
        }
        /// <summary>
        /// Writes quest_id as a varint in field 1. The layout is the same as RemoveQuest, so only
        /// the opcode tells the two messages apart.
        /// </summary>
        private static void Write(global::Ocean.Proto.RerollDailyQuest value, global::ProtoBuf.ProtoWriter dest)
        {
            if (value.GetType() != typeof(global::Ocean.Proto.RerollDailyQuest)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Proto.RerollDailyQuest), value.GetType());
            var __field_0_value = value.quest_id;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(__field_0_value, dest);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
        }
        /// <summary>
        /// Reads quest_id from field 1, and every other field goes to extension data.
        /// </summary>
        private static global::Ocean.Proto.RerollDailyQuest Read(global::Ocean.Proto.RerollDailyQuest value, global::ProtoBuf.ProtoReader source)
        {
            uint key;
            int fieldNumber;
            while (source.ReadFieldHeader() > 0)
            {
                switch (fieldNumber = source.FieldNumber)
                {
                    case 1:
                        if (value == null)
                        {
                            value = new global::Ocean.Proto.RerollDailyQuest();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
    
                        key = source.ReadUInt32();
                        value.quest_id = key;
    
                        break;
                    default:
                        if (value == null)
                        {
                            value = new global::Ocean.Proto.RerollDailyQuest();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        source.AppendExtensionData(value);
                        break;
                }
            }
            if (value == null)
            {
                value = new global::Ocean.Proto.RerollDailyQuest();
                global::ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            return value;
        }
        /// <summary>
        /// Writes the RerollDailyQuest opcode as field 1 with wire number 206.
        /// </summary>
        private static void Write(global::Ocean.Proto.RerollDailyQuest.Opcode value, global::ProtoBuf.ProtoWriter dest)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            switch (value)
            {
                case RerollDailyQuest.Opcode.OPCODE:
                    global::ProtoBuf.ProtoWriter.WriteInt32(206, dest);
                    break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                    break;
            }
        }
        /// <summary>
        /// Accepts only 206. Any other number goes to ThrowEnumException.
        /// </summary>
        private static global::Ocean.Proto.RerollDailyQuest.Opcode Read(global::Ocean.Proto.RerollDailyQuest.Opcode value, global::ProtoBuf.ProtoReader source)
        {
            global::Ocean.Proto.RerollDailyQuest.Opcode key = default;
            int wireValue = source.ReadInt32();
            if(wireValue == 206) key = RerollDailyQuest.Opcode.OPCODE;
            else source.ThrowEnumException(typeof(global::Ocean.Proto.RerollDailyQuest.Opcode), wireValue);
            return key;
        }
        /// <summary>
        /// Writes type as field 1 through an explicit table to wire values 0 to 5, then writes
        /// amount as a varint in field 2. For example, HC with amount 150 encodes as 0x08 0x02 0x10
        /// 0x96 0x01, where 0x10 is (2 &lt;&lt; 3) | 0 and 150 splits into the varint bytes 0x96
        /// 0x01.
        /// </summary>
        private static void Write(global::Ocean.Proto.Resource value, global::ProtoBuf.ProtoWriter dest)
        {
            if (value.GetType() != typeof(global::Ocean.Proto.Resource)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Proto.Resource), value.GetType());
            var __field_0_value = value.type;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            // The switch fixes each member's wire number separately from the enum's declared
            // values. A member not listed here goes to ThrowEnumException.
            switch (__field_0_value)
            {
                case global::Ocean.Data.ResourceType.Type.SC_CREW:
                    global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                    break;
                case global::Ocean.Data.ResourceType.Type.SC_ITEM:
                    global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                    break;
                case global::Ocean.Data.ResourceType.Type.HC:
                    global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                    break;
                case global::Ocean.Data.ResourceType.Type.VICTORY_TOKEN:
                    global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                    break;
                case global::Ocean.Data.ResourceType.Type.SC_AD:
                    global::ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                    break;
                case global::Ocean.Data.ResourceType.Type.SC_NAME_CHANGE:
                    global::ProtoBuf.ProtoWriter.WriteInt32(5, dest);
                    break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, __field_0_value);
                    break;
            }
            // amount is written even when it is zero, as 0x10 0x00.
            var __field_1_value = value.amount;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(__field_1_value, dest);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
        }
        /// <summary>
        /// Decodes field 1 through the inverse table and field 2 as a uint. Either field may be
        /// missing, and then that member keeps its prior or constructed value.
        /// </summary>
        private static global::Ocean.Proto.Resource Read(global::Ocean.Proto.Resource value, global::ProtoBuf.ProtoReader source)
        {
            // key is declared outside the loop and given a starting value because the language's
            // definite-assignment rule needs one on the ThrowEnumException branch. key0 holds
            // amount separately because its type differs.
            global::Ocean.Data.ResourceType.Type key = default;
            uint key0;
            int fieldNumber;
            while (source.ReadFieldHeader() > 0)
            {
                switch (fieldNumber = source.FieldNumber)
                {
                    case 1:
                        if (value == null)
                        {
                            value = new global::Ocean.Proto.Resource();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
    
                        int wireValue = source.ReadInt32();
                        switch (wireValue)
                        {
                            // For example, wire 3 becomes VICTORY_TOKEN, while 6 or any negative
                            // number goes to ThrowEnumException.
                            case 0: key = global::Ocean.Data.ResourceType.Type.SC_CREW; break;
                            case 1: key = global::Ocean.Data.ResourceType.Type.SC_ITEM; break;
                            case 2: key = global::Ocean.Data.ResourceType.Type.HC; break;
                            case 3: key = global::Ocean.Data.ResourceType.Type.VICTORY_TOKEN; break;
                            case 4: key = global::Ocean.Data.ResourceType.Type.SC_AD; break;
                            case 5: key = global::Ocean.Data.ResourceType.Type.SC_NAME_CHANGE; break;
                            default: source.ThrowEnumException(typeof(global::Ocean.Data.ResourceType.Type), wireValue); break;
                        }
                        value.type = key;
                        break;
                    case 2:
                        if (value == null)
                        {
                            value = new global::Ocean.Proto.Resource();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
    
                        key0 = source.ReadUInt32();
                        value.amount = key0;
    
                        break;
                    default:
                        if (value == null)
                        {
                            value = new global::Ocean.Proto.Resource();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        source.AppendExtensionData(value);
                        break;
                }
            }
            if (value == null)
            {
                value = new global::Ocean.Proto.Resource();
                global::ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            return value;
        }
    }
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
