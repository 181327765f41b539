/*
 * Converts a set of message types to and from the protobuf wire format with one hand-coded Write
 * and Read routine per type, all collected in a partial TypeModel. Each message Write first
 * refuses any subclass, then emits its numbered fields and finally any stored extension data. Each
 * message Read loops over field headers until the reader reports the end, creating the instance
 * only when needed, and stores unknown field numbers as extension data instead of discarding them.
 * Optional scalars are paired with a "Specified" flag: Read sets the flag when the field arrives,
 * and Write emits the field only while the flag is set. Each nested Opcode enum has its own
 * Write/Read pair, which maps its single member to a fixed field-1 number and rejects every other
 * value. A nested message is written between StartSubItem and EndSubItem, and it is read back
 * through the Read overload that matches its type.
 */
#pragma warning disable CS1591, CS0612, NS1591
namespace Ocean.Proto {
    public sealed partial class Serializer : global::ProtoBuf.Meta.TypeModel {
        /// <summary>
        /// Fills a DatabaseInfo from the reader, using the passed instance if there is one and
        /// allocating one if not. ReadFieldHeader returns zero or less at the end of the current
        /// message or sub-item, so the loop reads exactly this message's fields. Field numbers 1
        /// and 2 carry unsigned varints; any other number is kept as extension data.
        /// </summary>
        private static global::Ocean.Proto.DatabaseInfo Read(global::Ocean.Proto.DatabaseInfo instance, global::ProtoBuf.ProtoReader source) {
            int field;
            // The condition both fetches the next field number and tests it. An empty payload
            // never enters the body and drops straight to the null check after the loop.
            while ((field = source.ReadFieldHeader()) > 0) {
                switch (field) {
                    case 1:
                        {
                            // The instance is created lazily inside each case, not before the
                            // loop, so a caller-supplied object is reused and only a null one
                            // causes allocation. NoteObject registers the new object with the
                            // reader before any field is assigned to it.
                            if (instance == null) {
                                var tmp = new global::Ocean.Proto.DatabaseInfo();
                                global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                                instance = tmp;
                            }
                            var tmpValue = source.ReadUInt32();
                            instance.open_connections = tmpValue;
                            // Setting the flag next to the value records that the field was
                            // present on the wire. This lets an explicit zero be told apart from a
                            // field that never arrived.
                            instance.open_connectionsSpecified = true;
                            break;
                        }
                    case 2:
                        {
                            if (instance == null) {
                                var tmp = new global::Ocean.Proto.DatabaseInfo();
                                global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                                instance = tmp;
                            }
                            var tmpValue = source.ReadUInt32();
                            instance.target_open_connections = tmpValue;
                            // The same presence rule applies to target_open_connections. Its flag
                            // stays false when field 2 is absent, even if field 1 was read.
                            instance.target_open_connectionsSpecified = true;
                            break;
                        }
                    // Unrecognised field numbers are not rejected. AppendExtensionData keeps the
                    // raw field on the instance so a later Write can send it back out unchanged,
                    // which is why the instance must exist before the call.
                    default:
                        if (instance == null) {
                            var tmp = new global::Ocean.Proto.DatabaseInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            instance = tmp;
                        }
                        source.AppendExtensionData(instance);
                        break;
                }
            }

            // The instance is still null here only when the payload contained no fields at all,
            // for example a zero-length sub-item. Returning a fresh default object means callers
            // never get null back.
            if (instance == null) {
                var tmp = new global::Ocean.Proto.DatabaseInfo();
                global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                instance = tmp;
            }
            return instance;
        }

        /// <summary>
        /// Writes the DatabaseInfo opcode as field 1 with varint wire type. The header goes out
        /// before the switch, so a rejected value fails after the header is already in dest.
        /// </summary>
        private static void Write(global::Ocean.Proto.DatabaseInfo.Opcode value, global::ProtoBuf.ProtoWriter dest) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            switch (value) {
                case global::Ocean.Proto.DatabaseInfo.Opcode.OPCODE:
                    // The OPCODE member is sent as the fixed number 174, not as its CLR enum
                    // value, so the wire number and the C# value need not agree. Because 174 is
                    // above 127, it takes two varint bytes.
                    global::ProtoBuf.ProtoWriter.WriteInt32(174, dest); break;
                // Any other value, such as an arbitrary integer cast to the enum, is handed to
                // ThrowEnumException instead of being written.
                default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value); break;
            }
        }

        /// <summary>
        /// Performs the reverse mapping. The result depends only on the signed varint read, and
        /// only 174 is accepted. This routine must stay in step with the Write above: changing the
        /// number in one but not the other breaks round trips.
        /// </summary>
        private static global::Ocean.Proto.DatabaseInfo.Opcode Read(global::Ocean.Proto.DatabaseInfo.Opcode value, global::ProtoBuf.ProtoReader source) {
            global::Ocean.Proto.DatabaseInfo.Opcode oc = default;
            int tmpValue = source.ReadInt32();
            switch (tmpValue) {
                case 174: oc = global::Ocean.Proto.DatabaseInfo.Opcode.OPCODE; break;
                // Unknown numbers go to ThrowEnumException instead of passing through, so a peer
                // sending a different opcode number is not silently accepted as OPCODE.
                default: source.ThrowEnumException(typeof(Ocean.Proto.DatabaseInfo.Opcode), tmpValue); break;
            }

            return oc;
        }

        /// <summary>
        /// Serializes DebugAddAchievementProgress. The exact-type check calls
        /// ThrowUnexpectedSubtype for any subclass, because this routine writes only the fields of
        /// the declared type and would silently drop a subclass's extra state.
        /// </summary>
        private static void Write(global::Ocean.Proto.DebugAddAchievementProgress instance, global::ProtoBuf.ProtoWriter dest) {
            var tmpConcreteType = instance.GetType();
            if (!ReferenceEquals(tmpConcreteType, typeof(global::Ocean.Proto.DebugAddAchievementProgress))) {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Proto.DebugAddAchievementProgress), tmpConcreteType);
            }
            // id and prog have no Specified flag and are always written, so even a zero value
            // costs a one-byte header plus a one-byte varint.
            uint tmpValue = instance.id;  // .id
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(tmpValue, dest);
            ulong tmpValue1 = instance.prog;  // .prog
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            // prog is a 64-bit unsigned varint: 300 encodes in two bytes, while values near the
            // ulong maximum need ten.
            global::ProtoBuf.ProtoWriter.WriteUInt64(tmpValue1, dest);
            // Extension data captured by an earlier Read is appended after the known fields.
            // Unknown fields therefore survive a read-then-write cycle, but they always end up
            // last on the wire.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Field 1 is assigned to id and field 2 to prog, with no presence flags. A missing field
        /// leaves the property at whatever value the new or reused instance already held.
        /// </summary>
        private static global::Ocean.Proto.DebugAddAchievementProgress Read(global::Ocean.Proto.DebugAddAchievementProgress instance, global::ProtoBuf.ProtoReader source) {
            int field;
            while ((field = source.ReadFieldHeader()) > 0) {
                switch (field) {
                    case 1:
                        {
                            if (instance == null) {
                                var tmp = new global::Ocean.Proto.DebugAddAchievementProgress();
                                global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                                instance = tmp;
                            }
                            var tmpValue = source.ReadUInt32();
                            instance.id = tmpValue;
                            break;
                        }
                    case 2:
                        {
                            if (instance == null) {
                                var tmp = new global::Ocean.Proto.DebugAddAchievementProgress();
                                global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                                instance = tmp;
                            }
                            var tmpValue = source.ReadUInt64();
                            // If field 2 appears more than once, each occurrence overwrites prog,
                            // so the last value in the stream wins.
                            instance.prog = tmpValue;
                            break;
                        }
                    default:
                        if (instance == null) {
                            var tmp = new global::Ocean.Proto.DebugAddAchievementProgress();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            instance = tmp;
                        }
                        source.AppendExtensionData(instance);
                        break;
                }
            }

            if (instance == null) {
                var tmp = new global::Ocean.Proto.DebugAddAchievementProgress();
                global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                instance = tmp;
            }
            return instance;
        }

        /// <summary>
        /// Writes the DebugAddAchievementProgress opcode under field 1 with the same
        /// header-then-switch order as the other opcode writers.
        /// </summary>
        private static void Write(global::Ocean.Proto.DebugAddAchievementProgress.Opcode value, global::ProtoBuf.ProtoWriter dest) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            switch (value) {
                case global::Ocean.Proto.DebugAddAchievementProgress.Opcode.OPCODE:
                    // 10024 lies between 128 and 16383, so it encodes as a two-byte varint after
                    // the one-byte header.
                    global::ProtoBuf.ProtoWriter.WriteInt32(10024, dest); break;
                default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value); break;
            }
        }

        private static global::Ocean.Proto.DebugAddAchievementProgress.Opcode Read(global::Ocean.Proto.DebugAddAchievementProgress.Opcode value, global::ProtoBuf.ProtoReader source) {
            global::Ocean.Proto.DebugAddAchievementProgress.Opcode oc = default;
            int tmpValue = source.ReadInt32();
            switch (tmpValue) {
                // Only 10024 maps back to OPCODE; this number must match the one used in the
                // writer above.
                case 10024: oc = global::Ocean.Proto.DebugAddAchievementProgress.Opcode.OPCODE; break;
                default: source.ThrowEnumException(typeof(Ocean.Proto.DebugAddAchievementProgress.Opcode), tmpValue); break;
            }

            return oc;
        }

        /// <summary>
        /// Serializes DebugAddQuestProgress as three unsigned varints in fields 1, 2 and 3. All
        /// three are always written, so an instance with every value at zero still produces six
        /// bytes: three one-byte headers and three one-byte zeros.
        /// </summary>
        private static void Write(global::Ocean.Proto.DebugAddQuestProgress instance, global::ProtoBuf.ProtoWriter dest) {
            var tmpConcreteType = instance.GetType();
            if (!ReferenceEquals(tmpConcreteType, typeof(global::Ocean.Proto.DebugAddQuestProgress))) {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Proto.DebugAddQuestProgress), tmpConcreteType);
            }
            uint tmpValue = instance.quest;  // .quest
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(tmpValue, dest);
            uint tmpValue1 = instance.objective;  // .objective
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(tmpValue1, dest);
            uint tmpValue2 = instance.amount;  // .amount
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(tmpValue2, dest);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Fields may arrive in any order, because each case simply assigns its property. A
        /// repeated field number overwrites the earlier value, and numbers other than 1 to 3 go to
        /// extension data.
        /// </summary>
        private static global::Ocean.Proto.DebugAddQuestProgress Read(global::Ocean.Proto.DebugAddQuestProgress instance, global::ProtoBuf.ProtoReader source) {
            int field;
            while ((field = source.ReadFieldHeader()) > 0) {
                switch (field) {
                    case 1:
                        {
                            if (instance == null) {
                                var tmp = new global::Ocean.Proto.DebugAddQuestProgress();
                                global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                                instance = tmp;
                            }
                            var tmpValue = source.ReadUInt32();
                            instance.quest = tmpValue;
                            break;
                        }
                    case 2:
                        {
                            if (instance == null) {
                                var tmp = new global::Ocean.Proto.DebugAddQuestProgress();
                                global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                                instance = tmp;
                            }
                            var tmpValue = source.ReadUInt32();
                            instance.objective = tmpValue;
                            break;
                        }
                    case 3:
                        {
                            if (instance == null) {
                                var tmp = new global::Ocean.Proto.DebugAddQuestProgress();
                                global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                                instance = tmp;
                            }
                            var tmpValue = source.ReadUInt32();
                            // amount has no presence flag, so after a read, an amount of zero
                            // cannot be told apart from an amount that was never sent.
                            instance.amount = tmpValue;
                            break;
                        }
                    default:
                        if (instance == null) {
                            var tmp = new global::Ocean.Proto.DebugAddQuestProgress();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            instance = tmp;
                        }
                        source.AppendExtensionData(instance);
                        break;
                }
            }

            if (instance == null) {
                var tmp = new global::Ocean.Proto.DebugAddQuestProgress();
                global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                instance = tmp;
            }
            return instance;
        }

        /// <summary>
        /// Writes the DebugAddQuestProgress opcode under field 1; the header is written even if the
        /// value is then rejected.
        /// </summary>
        private static void Write(global::Ocean.Proto.DebugAddQuestProgress.Opcode value, global::ProtoBuf.ProtoWriter dest) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            switch (value) {
                case global::Ocean.Proto.DebugAddQuestProgress.Opcode.OPCODE:
                    global::ProtoBuf.ProtoWriter.WriteInt32(10052, dest); break;
                default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value); break;
            }
        }

        private static global::Ocean.Proto.DebugAddQuestProgress.Opcode Read(global::Ocean.Proto.DebugAddQuestProgress.Opcode value, global::ProtoBuf.ProtoReader source) {
            global::Ocean.Proto.DebugAddQuestProgress.Opcode oc = default;
            int tmpValue = source.ReadInt32();
            switch (tmpValue) {
                // Only 10052 is accepted here, matching the writer's number; anything else goes to
                // ThrowEnumException.
                case 10052: oc = global::Ocean.Proto.DebugAddQuestProgress.Opcode.OPCODE; break;
                default: source.ThrowEnumException(typeof(Ocean.Proto.DebugAddQuestProgress.Opcode), tmpValue); break;
            }

            return oc;
        }

        /// <summary>
        /// Serializes DebugAdInfo, whose only known field is name in field 1.
        /// </summary>
        private static void Write(global::Ocean.Proto.DebugAdInfo instance, global::ProtoBuf.ProtoWriter dest) {
            var tmpConcreteType = instance.GetType();
            if (!ReferenceEquals(tmpConcreteType, typeof(global::Ocean.Proto.DebugAdInfo))) {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Proto.DebugAdInfo), tmpConcreteType);
            }
            string tmpValue = instance.name;
            // The null check decides presence. A null name produces no bytes at all, while an
            // empty string still writes the header and a zero length.
            if (tmpValue != null) {
                // WireType.String means length-delimited: a length prefix is followed by the UTF-8
                // bytes of the text.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(tmpValue, dest);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        private static global::Ocean.Proto.DebugAdInfo Read(global::Ocean.Proto.DebugAdInfo instance, global::ProtoBuf.ProtoReader source) {
            int field;
            while ((field = source.ReadFieldHeader()) > 0) {
                switch (field) {
                    case 1:
                        {
                            if (instance == null) {
                                var tmp = new global::Ocean.Proto.DebugAdInfo();
                                global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                                instance = tmp;
                            }
                            string tmpValue = source.ReadString();
                            // A null result from ReadString is not assigned, so a name already on
                            // a reused instance is kept. A zero-length string is assigned as an
                            // empty string.
                            if (tmpValue != null) instance.name = tmpValue;

                            break;
                        }
                    default:
                        if (instance == null) {
                            var tmp = new global::Ocean.Proto.DebugAdInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            instance = tmp;
                        }
                        source.AppendExtensionData(instance);
                        break;
                }
            }

            if (instance == null) {
                var tmp = new global::Ocean.Proto.DebugAdInfo();
                global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                instance = tmp;
            }
            return instance;
        }

        private static void Write(global::Ocean.Proto.DebugAdInfo.Opcode value, global::ProtoBuf.ProtoWriter dest) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            switch (value) {
                case global::Ocean.Proto.DebugAdInfo.Opcode.OPCODE:
                    // 10034 is the wire number for this opcode and takes two varint bytes.
                    global::ProtoBuf.ProtoWriter.WriteInt32(10034, dest); break;
                default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value); break;
            }
        }

        private static global::Ocean.Proto.DebugAdInfo.Opcode Read(global::Ocean.Proto.DebugAdInfo.Opcode value, global::ProtoBuf.ProtoReader source) {
            global::Ocean.Proto.DebugAdInfo.Opcode oc = default;
            int tmpValue = source.ReadInt32();
            switch (tmpValue) {
                // The reader accepts only 10034; this must stay identical to the number in the
                // writer above.
                case 10034: oc = global::Ocean.Proto.DebugAdInfo.Opcode.OPCODE; break;
                default: source.ThrowEnumException(typeof(Ocean.Proto.DebugAdInfo.Opcode), tmpValue); break;
            }

            return oc;
        }

        /// <summary>
        /// Serializes DebugAdjustServerTimeOffset, whose only known field is number 2; nothing is
        /// written under field 1.
        /// </summary>
        private static void Write(global::Ocean.Proto.DebugAdjustServerTimeOffset instance, global::ProtoBuf.ProtoWriter dest) {
            var tmpConcreteType = instance.GetType();
            if (!ReferenceEquals(tmpConcreteType, typeof(global::Ocean.Proto.DebugAdjustServerTimeOffset))) {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Proto.DebugAdjustServerTimeOffset), tmpConcreteType);
            }
            int tmpValue = instance.offset;  // .offset
            // offset is a signed int sent as a plain varint without zigzag encoding. Under
            // protobuf rules, +60 fits in one byte, but -1 is sign-extended to ten bytes.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmpValue, dest);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Only field 2 is recognised. A field 1 in the payload is routed to extension data instead
        /// of being mapped to offset.
        /// </summary>
        private static global::Ocean.Proto.DebugAdjustServerTimeOffset Read(global::Ocean.Proto.DebugAdjustServerTimeOffset instance, global::ProtoBuf.ProtoReader source) {
            int field;
            while ((field = source.ReadFieldHeader()) > 0) {
                switch (field) {
                    case 2:
                        {
                            if (instance == null) {
                                var tmp = new global::Ocean.Proto.DebugAdjustServerTimeOffset();
                                global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                                instance = tmp;
                            }
                            // ReadInt32 reverses the writer's sign extension, so a ten-byte -1
                            // comes back as -1.
                            int tmpValue = source.ReadInt32();
                            instance.offset = tmpValue;
                            break;
                        }
                    default:
                        if (instance == null) {
                            var tmp = new global::Ocean.Proto.DebugAdjustServerTimeOffset();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            instance = tmp;
                        }
                        source.AppendExtensionData(instance);
                        break;
                }
            }

            if (instance == null) {
                var tmp = new global::Ocean.Proto.DebugAdjustServerTimeOffset();
                global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                instance = tmp;
            }
            return instance;
        }

        private static void Write(global::Ocean.Proto.DebugAdjustServerTimeOffset.Opcode value, global::ProtoBuf.ProtoWriter dest) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            switch (value) {
                case global::Ocean.Proto.DebugAdjustServerTimeOffset.Opcode.OPCODE:
                    // 10031 is written for OPCODE; other values are rejected after the header has
                    // been emitted.
                    global::ProtoBuf.ProtoWriter.WriteInt32(10031, dest); break;
                default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value); break;
            }
        }

        private static global::Ocean.Proto.DebugAdjustServerTimeOffset.Opcode Read(global::Ocean.Proto.DebugAdjustServerTimeOffset.Opcode value, global::ProtoBuf.ProtoReader source) {
            global::Ocean.Proto.DebugAdjustServerTimeOffset.Opcode oc = default;
            int tmpValue = source.ReadInt32();
            switch (tmpValue) {
                // Only 10031 maps back to OPCODE.
                case 10031: oc = global::Ocean.Proto.DebugAdjustServerTimeOffset.Opcode.OPCODE; break;
                default: source.ThrowEnumException(typeof(Ocean.Proto.DebugAdjustServerTimeOffset.Opcode), tmpValue); break;
            }

            return oc;
        }

        /// <summary>
        /// Serializes DebugAdPlacement with the same layout as DebugAdInfo: the name string goes in
        /// field 1, written only when it is not null.
        /// </summary>
        private static void Write(global::Ocean.Proto.DebugAdPlacement instance, global::ProtoBuf.ProtoWriter dest) {
            var tmpConcreteType = instance.GetType();
            if (!ReferenceEquals(tmpConcreteType, typeof(global::Ocean.Proto.DebugAdPlacement))) {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Proto.DebugAdPlacement), tmpConcreteType);
            }
            string tmpValue = instance.name;
            if (tmpValue != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(tmpValue, dest);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads field 1 into name and keeps every other field number as extension data. An empty
        /// payload still yields a new instance.
        /// </summary>
        private static global::Ocean.Proto.DebugAdPlacement Read(global::Ocean.Proto.DebugAdPlacement instance, global::ProtoBuf.ProtoReader source) {
            int field;
            while ((field = source.ReadFieldHeader()) > 0) {
                switch (field) {
                    case 1:
                        {
                            if (instance == null) {
                                var tmp = new global::Ocean.Proto.DebugAdPlacement();
                                global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                                instance = tmp;
                            }
                            string tmpValue = source.ReadString();
                            // A reused instance keeps its earlier name when the string read is
                            // null.
                            if (tmpValue != null) instance.name = tmpValue;

                            break;
                        }
                    default:
                        if (instance == null) {
                            var tmp = new global::Ocean.Proto.DebugAdPlacement();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            instance = tmp;
                        }
                        source.AppendExtensionData(instance);
                        break;
                }
            }

            if (instance == null) {
                var tmp = new global::Ocean.Proto.DebugAdPlacement();
                global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                instance = tmp;
            }
            return instance;
        }

        private static void Write(global::Ocean.Proto.DebugAdPlacement.Opcode value, global::ProtoBuf.ProtoWriter dest) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            switch (value) {
                case global::Ocean.Proto.DebugAdPlacement.Opcode.OPCODE:
                    // 10032 is written for OPCODE under field 1.
                    global::ProtoBuf.ProtoWriter.WriteInt32(10032, dest); break;
                default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value); break;
            }
        }

        private static global::Ocean.Proto.DebugAdPlacement.Opcode Read(global::Ocean.Proto.DebugAdPlacement.Opcode value, global::ProtoBuf.ProtoReader source) {
            global::Ocean.Proto.DebugAdPlacement.Opcode oc = default;
            int tmpValue = source.ReadInt32();
            switch (tmpValue) {
                // The reader accepts only 10032, matching the writer.
                case 10032: oc = global::Ocean.Proto.DebugAdPlacement.Opcode.OPCODE; break;
                default: source.ThrowEnumException(typeof(Ocean.Proto.DebugAdPlacement.Opcode), tmpValue); break;
            }

            return oc;
        }

        /// <summary>
        /// Serializes DebugAdShow: the name string goes in field 1, written only when it is not
        /// null, followed by any extension data.
        /// </summary>
        private static void Write(global::Ocean.Proto.DebugAdShow instance, global::ProtoBuf.ProtoWriter dest) {
            var tmpConcreteType = instance.GetType();
            if (!ReferenceEquals(tmpConcreteType, typeof(global::Ocean.Proto.DebugAdShow))) {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Proto.DebugAdShow), tmpConcreteType);
            }
            string tmpValue = instance.name;
            if (tmpValue != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(tmpValue, dest);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Rebuilds DebugAdShow. Field 1 is taken as name and all other field numbers are kept as
        /// extension data for a later rewrite.
        /// </summary>
        private static global::Ocean.Proto.DebugAdShow Read(global::Ocean.Proto.DebugAdShow instance, global::ProtoBuf.ProtoReader source) {
            int field;
            while ((field = source.ReadFieldHeader()) > 0) {
                switch (field) {
                    case 1:
                        {
                            if (instance == null) {
                                var tmp = new global::Ocean.Proto.DebugAdShow();
                                global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                                instance = tmp;
                            }
                            string tmpValue = source.ReadString();
                            if (tmpValue != null) instance.name = tmpValue;

                            break;
                        }
                    default:
                        if (instance == null) {
                            var tmp = new global::Ocean.Proto.DebugAdShow();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            instance = tmp;
                        }
                        source.AppendExtensionData(instance);
                        break;
                }
            }

            if (instance == null) {
                var tmp = new global::Ocean.Proto.DebugAdShow();
                global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                instance = tmp;
            }
            return instance;
        }

        private static void Write(global::Ocean.Proto.DebugAdShow.Opcode value, global::ProtoBuf.ProtoWriter dest) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            switch (value) {
                case global::Ocean.Proto.DebugAdShow.Opcode.OPCODE:
                    // 10033 is the wire number for this opcode.
                    global::ProtoBuf.ProtoWriter.WriteInt32(10033, dest); break;
                default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value); break;
            }
        }

        private static global::Ocean.Proto.DebugAdShow.Opcode Read(global::Ocean.Proto.DebugAdShow.Opcode value, global::ProtoBuf.ProtoReader source) {
            global::Ocean.Proto.DebugAdShow.Opcode oc = default;
            int tmpValue = source.ReadInt32();
            switch (tmpValue) {
                // Only 10033 is accepted; it must match the writer's number.
                case 10033: oc = global::Ocean.Proto.DebugAdShow.Opcode.OPCODE; break;
                default: source.ThrowEnumException(typeof(Ocean.Proto.DebugAdShow.Opcode), tmpValue); break;
            }

            return oc;
        }

        /// <summary>
        /// DebugAllItems has no known fields, so Write emits only stored extension data. A freshly
        /// constructed instance therefore serializes to zero bytes.
        /// </summary>
        private static void Write(global::Ocean.Proto.DebugAllItems instance, global::ProtoBuf.ProtoWriter dest) {
            var tmpConcreteType = instance.GetType();
            if (!ReferenceEquals(tmpConcreteType, typeof(global::Ocean.Proto.DebugAllItems))) {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Proto.DebugAllItems), tmpConcreteType);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Every field header lands in the default case, so all incoming content is kept as
        /// extension data on the instance.
        /// </summary>
        private static global::Ocean.Proto.DebugAllItems Read(global::Ocean.Proto.DebugAllItems instance, global::ProtoBuf.ProtoReader source) {
            int field;
            while ((field = source.ReadFieldHeader()) > 0) {
                switch (field) {
                    default:
                        if (instance == null) {
                            var tmp = new global::Ocean.Proto.DebugAllItems();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            instance = tmp;
                        }
                        source.AppendExtensionData(instance);
                        break;
                }
            }

            // An empty payload, the normal case for a type with no fields, reaches this check with
            // a null instance and gets a new default object.
            if (instance == null) {
                var tmp = new global::Ocean.Proto.DebugAllItems();
                global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                instance = tmp;
            }
            return instance;
        }

        private static void Write(global::Ocean.Proto.DebugAllItems.Opcode value, global::ProtoBuf.ProtoWriter dest) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            switch (value) {
                case global::Ocean.Proto.DebugAllItems.Opcode.OPCODE:
                    // 10041 is written for OPCODE under field 1.
                    global::ProtoBuf.ProtoWriter.WriteInt32(10041, dest); break;
                default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value); break;
            }
        }

        private static global::Ocean.Proto.DebugAllItems.Opcode Read(global::Ocean.Proto.DebugAllItems.Opcode value, global::ProtoBuf.ProtoReader source) {
            global::Ocean.Proto.DebugAllItems.Opcode oc = default;
            int tmpValue = source.ReadInt32();
            switch (tmpValue) {
                // The reader accepts only 10041.
                case 10041: oc = global::Ocean.Proto.DebugAllItems.Opcode.OPCODE; break;
                default: source.ThrowEnumException(typeof(Ocean.Proto.DebugAllItems.Opcode), tmpValue); break;
            }

            return oc;
        }

        /// <summary>
        /// Serializes DebugAnalyticsEvent: its type string goes in field 1 and is skipped when
        /// null.
        /// </summary>
        private static void Write(global::Ocean.Proto.DebugAnalyticsEvent instance, global::ProtoBuf.ProtoWriter dest) {
            var tmpConcreteType = instance.GetType();
            if (!ReferenceEquals(tmpConcreteType, typeof(global::Ocean.Proto.DebugAnalyticsEvent))) {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Proto.DebugAnalyticsEvent), tmpConcreteType);
            }
            string tmpValue = instance.type;
            if (tmpValue != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(tmpValue, dest);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Rebuilds DebugAnalyticsEvent. Field 1 fills type and other field numbers are kept as
        /// extension data.
        /// </summary>
        private static global::Ocean.Proto.DebugAnalyticsEvent Read(global::Ocean.Proto.DebugAnalyticsEvent instance, global::ProtoBuf.ProtoReader source) {
            int field;
            while ((field = source.ReadFieldHeader()) > 0) {
                switch (field) {
                    case 1:
                        {
                            if (instance == null) {
                                var tmp = new global::Ocean.Proto.DebugAnalyticsEvent();
                                global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                                instance = tmp;
                            }
                            string tmpValue = source.ReadString();
                            // As with the other string fields, a null read leaves any existing
                            // type value in place.
                            if (tmpValue != null) instance.type = tmpValue;

                            break;
                        }
                    default:
                        if (instance == null) {
                            var tmp = new global::Ocean.Proto.DebugAnalyticsEvent();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            instance = tmp;
                        }
                        source.AppendExtensionData(instance);
                        break;
                }
            }

            if (instance == null) {
                var tmp = new global::Ocean.Proto.DebugAnalyticsEvent();
                global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                instance = tmp;
            }
            return instance;
        }

        private static void Write(global::Ocean.Proto.DebugAnalyticsEvent.Opcode value, global::ProtoBuf.ProtoWriter dest) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            switch (value) {
                case global::Ocean.Proto.DebugAnalyticsEvent.Opcode.OPCODE:
                    // 10036 is written for OPCODE under field 1.
                    global::ProtoBuf.ProtoWriter.WriteInt32(10036, dest); break;
                default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value); break;
            }
        }

        private static global::Ocean.Proto.DebugAnalyticsEvent.Opcode Read(global::Ocean.Proto.DebugAnalyticsEvent.Opcode value, global::ProtoBuf.ProtoReader source) {
            global::Ocean.Proto.DebugAnalyticsEvent.Opcode oc = default;
            int tmpValue = source.ReadInt32();
            switch (tmpValue) {
                // Only 10036 maps back to OPCODE.
                case 10036: oc = global::Ocean.Proto.DebugAnalyticsEvent.Opcode.OPCODE; break;
                default: source.ThrowEnumException(typeof(Ocean.Proto.DebugAnalyticsEvent.Opcode), tmpValue); break;
            }

            return oc;
        }

        /// <summary>
        /// DebugAssert has no known fields; only extension data is written, and an instance without
        /// any produces no bytes.
        /// </summary>
        private static void Write(global::Ocean.Proto.DebugAssert instance, global::ProtoBuf.ProtoWriter dest) {
            var tmpConcreteType = instance.GetType();
            if (!ReferenceEquals(tmpConcreteType, typeof(global::Ocean.Proto.DebugAssert))) {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Proto.DebugAssert), tmpConcreteType);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// All fields read here are kept as extension data, since no field number is mapped to a
        /// property.
        /// </summary>
        private static global::Ocean.Proto.DebugAssert Read(global::Ocean.Proto.DebugAssert instance, global::ProtoBuf.ProtoReader source) {
            int field;
            while ((field = source.ReadFieldHeader()) > 0) {
                switch (field) {
                    default:
                        if (instance == null) {
                            var tmp = new global::Ocean.Proto.DebugAssert();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            instance = tmp;
                        }
                        source.AppendExtensionData(instance);
                        break;
                }
            }

            if (instance == null) {
                var tmp = new global::Ocean.Proto.DebugAssert();
                global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                instance = tmp;
            }
            return instance;
        }

        private static void Write(global::Ocean.Proto.DebugAssert.Opcode value, global::ProtoBuf.ProtoWriter dest) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            switch (value) {
                case global::Ocean.Proto.DebugAssert.Opcode.OPCODE:
                    // 10039 is written for OPCODE under field 1.
                    global::ProtoBuf.ProtoWriter.WriteInt32(10039, dest); break;
                default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value); break;
            }
        }

        private static global::Ocean.Proto.DebugAssert.Opcode Read(global::Ocean.Proto.DebugAssert.Opcode value, global::ProtoBuf.ProtoReader source) {
            global::Ocean.Proto.DebugAssert.Opcode oc = default;
            int tmpValue = source.ReadInt32();
            switch (tmpValue) {
                // The reader accepts only 10039, matching the writer.
                case 10039: oc = global::Ocean.Proto.DebugAssert.Opcode.OPCODE; break;
                default: source.ThrowEnumException(typeof(Ocean.Proto.DebugAssert.Opcode), tmpValue); break;
            }

            return oc;
        }

        /// <summary>
        /// Serializes DebugBulletTrajectory in three fields. line is a nested message in field 1
        /// and is skipped when null. colour is a uint in field 2 and is always written. duration is
        /// a float in field 3 and is written only while durationSpecified is set.
        /// </summary>
        private static void Write(global::Ocean.Proto.DebugBulletTrajectory instance, global::ProtoBuf.ProtoWriter dest) {
            var tmpConcreteType = instance.GetType();
            if (!ReferenceEquals(tmpConcreteType, typeof(global::Ocean.Proto.DebugBulletTrajectory))) {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Proto.DebugBulletTrajectory), tmpConcreteType);
            }
            var tmpValue = instance.line;
            if (tmpValue != null) {
                // The length-delimited wire type is used for nested messages as well as for text.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                // StartSubItem and EndSubItem bracket the nested write so the writer can emit the
                // length prefix of line's payload. The returned token must be passed back to
                // EndSubItem. The inner Write call resolves to the overload for line's declared
                // type.
                var tok = global::ProtoBuf.ProtoWriter.StartSubItem(tmpValue, dest);
                Write(tmpValue, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
            }
            uint tmpValue1 = instance.colour;  // .colour
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(tmpValue1, dest);
            // A duration assigned without also setting durationSpecified is not sent; on the
            // receiving side duration then keeps its default value and the flag stays false.
            if (instance.durationSpecified) {
                float tmpValue2 = instance.duration;  // .duration
                // Fixed32 always uses four bytes, so 0.5f and 1000000f both take one header byte
                // plus four value bytes.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, dest);
                global::ProtoBuf.ProtoWriter.WriteSingle(tmpValue2, dest);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Rebuilds DebugBulletTrajectory. Field 1 is a nested message, field 2 is colour, field 3
        /// is duration together with its flag, and other numbers go to extension data.
        /// </summary>
        private static global::Ocean.Proto.DebugBulletTrajectory Read(global::Ocean.Proto.DebugBulletTrajectory instance, global::ProtoBuf.ProtoReader source) {
            int field;
            while ((field = source.ReadFieldHeader()) > 0) {
                switch (field) {
                    case 1:
                        {
                            if (instance == null) {
                                var tmp = new global::Ocean.Proto.DebugBulletTrajectory();
                                global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                                instance = tmp;
                            }
                            // The current line is passed into the nested Read, so an existing
                            // object is filled in rather than replaced. When line is null, the
                            // nested Read creates a new one.
                            var tmpValue = instance.line;
                            // StartSubItem reads the length prefix and limits the nested Read to
                            // that many bytes. The inner loop stops at that boundary because
                            // ReadFieldHeader returns zero there, and EndSubItem then resumes the
                            // outer message.
                            var tok = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            tmpValue = Read(tmpValue, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(tok, source);
                            // The assignment only happens for a non-null result, so line is never
                            // reset to null by this case.
                            if (tmpValue != null) instance.line = tmpValue;

                            break;
                        }
                    case 2:
                        {
                            if (instance == null) {
                                var tmp = new global::Ocean.Proto.DebugBulletTrajectory();
                                global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                                instance = tmp;
                            }
                            var tmpValue = source.ReadUInt32();
                            instance.colour = tmpValue;
                            break;
                        }
                    case 3:
                        {
                            if (instance == null) {
                                var tmp = new global::Ocean.Proto.DebugBulletTrajectory();
                                global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                                instance = tmp;
                            }
                            var tmpValue = source.ReadSingle();
                            instance.duration = tmpValue;
                            // Setting durationSpecified here means a trajectory read from the wire
                            // writes duration back out, keeping round trips symmetric.
                            instance.durationSpecified = true;
                            break;
                        }
                    default:
                        if (instance == null) {
                            var tmp = new global::Ocean.Proto.DebugBulletTrajectory();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            instance = tmp;
                        }
                        source.AppendExtensionData(instance);
                        break;
                }
            }

            if (instance == null) {
                var tmp = new global::Ocean.Proto.DebugBulletTrajectory();
                global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                instance = tmp;
            }
            return instance;
        }

        private static void Write(global::Ocean.Proto.DebugBulletTrajectory.Opcode value, global::ProtoBuf.ProtoWriter dest) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            switch (value) {
                case global::Ocean.Proto.DebugBulletTrajectory.Opcode.OPCODE:
                    // 10037 is written for OPCODE under field 1.
                    global::ProtoBuf.ProtoWriter.WriteInt32(10037, dest); break;
                default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value); break;
            }
        }

        private static global::Ocean.Proto.DebugBulletTrajectory.Opcode Read(global::Ocean.Proto.DebugBulletTrajectory.Opcode value, global::ProtoBuf.ProtoReader source) {
            global::Ocean.Proto.DebugBulletTrajectory.Opcode oc = default;
            int tmpValue = source.ReadInt32();
            switch (tmpValue) {
                // Only 10037 is accepted when reading this opcode.
                case 10037: oc = global::Ocean.Proto.DebugBulletTrajectory.Opcode.OPCODE; break;
                default: source.ThrowEnumException(typeof(Ocean.Proto.DebugBulletTrajectory.Opcode), tmpValue); break;
            }

            return oc;
        }

        /// <summary>
        /// Serializes DebugChangeConfig. setting is a string in field 1, skipped when null. uvalue
        /// and fvalue are optional fields 2 and 3, each gated by its own flag, so both, either or
        /// neither may be sent; this routine does not require exactly one of them.
        /// </summary>
        private static void Write(global::Ocean.Proto.DebugChangeConfig instance, global::ProtoBuf.ProtoWriter dest) {
            var tmpConcreteType = instance.GetType();
            if (!ReferenceEquals(tmpConcreteType, typeof(global::Ocean.Proto.DebugChangeConfig))) {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Proto.DebugChangeConfig), tmpConcreteType);
            }
            string tmpValue = instance.setting;
            if (tmpValue != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(tmpValue, dest);
            }
            // With uvalueSpecified set and uvalue 5, this writes a one-byte header and a one-byte
            // varint. With the flag clear, nothing is written for field 2, even if uvalue is
            // non-zero.
            if (instance.uvalueSpecified) {
                uint tmpValue1 = instance.uvalue;  // .uvalue
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(tmpValue1, dest);
            }
            // fvalue follows the same flag rule as uvalue but uses the fixed four-byte float
            // encoding under field 3.
            if (instance.fvalueSpecified) {
                float tmpValue2 = instance.fvalue;  // .fvalue
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, dest);
                global::ProtoBuf.ProtoWriter.WriteSingle(tmpValue2, dest);
            }
            // Extension data goes last, after the three known fields, as in every other message
            // writer here.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
    }
}
#pragma warning restore CS1591, CS0612, NS1591
