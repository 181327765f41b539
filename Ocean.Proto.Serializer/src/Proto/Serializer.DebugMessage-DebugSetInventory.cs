/*
 * Converts a set of debug messages to and from the protobuf wire format using protobuf-net's
 * ProtoReader and ProtoWriter, inside a TypeModel subclass. Each message type has a Write that
 * emits its known fields in ascending field-number order and then any stored extension data, and a
 * Read that loops over field headers, creates the instance lazily and routes unknown fields into
 * extension data. Each nested Opcode enum has its own Write and Read pair that turn its single
 * member into a fixed number in field 1 and back. Optional scalars depend on matching "Specified"
 * flags: Read sets the flag whenever the field arrives, and Write emits the field only when the
 * flag is set. Nested messages and list elements go through other Write and Read overloads of the
 * same class, each framed by StartSubItem and EndSubItem.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;

namespace Ocean.Proto
{
    public sealed partial class Serializer : TypeModel
    {
        /// <summary>
        /// Reads fields until ReadFieldHeader returns zero or less, which marks the end of this
        /// message's data. obj may be null on entry. If it is, an instance is created at the first
        /// field, or after the loop when no field arrives at all, so the result is never null. When
        /// a non-null obj is passed in, incoming fields are assigned onto that same instance and
        /// fields absent from the input keep their current values.
        /// </summary>
        private static DebugMessage Read(DebugMessage obj, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        // Every case starts with this same lazy-create block, so whichever field
                        // arrives first creates the instance. NoteObject registers the new object
                        // with the reader right after construction, before any of its fields are
                        // assigned.
                        if (obj == null)
                        {
                            var created = new DebugMessage();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        string text = reader.ReadString();
                        // A null result leaves any message already on obj in place instead of
                        // overwriting it with null.
                        if (text != null)
                        {
                            obj.message = text;
                        }
                        break;
                    case 2:
                        if (obj == null)
                        {
                            var created = new DebugMessage();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // A float has no "unset" value of its own, so the Specified flag records
                        // that the field was present. The flag is set even when the value on the
                        // wire is 0.0.
                        float displayTime = reader.ReadSingle();
                        obj.display_time = displayTime;
                        obj.display_timeSpecified = true;
                        break;
                    case 3:
                        if (obj == null)
                        {
                            var created = new DebugMessage();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // As with display_time, reading false still marks the field as present
                        // through its flag, so an explicit false can be told apart from an absent
                        // field.
                        bool dontShow = reader.ReadBoolean();
                        obj.dont_show_on_screen = dontShow;
                        obj.dont_show_on_screenSpecified = true;
                        break;
                    case 4:
                        if (obj == null)
                        {
                            var created = new DebugMessage();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // The value is read as an unsigned 32-bit varint, so the full range
                        // survives: for example 4294967295 comes back as that uint, not as a
                        // negative number.
                        uint colour = reader.ReadUInt32();
                        obj.colour = colour;
                        obj.colourSpecified = true;
                        break;
                    // Field numbers this method does not know, say a field 9, are not dropped.
                    // AppendExtensionData stores the raw field on obj, and
                    // ProtoWriter.AppendExtensionData in a Write for the same object can emit it
                    // again.
                    default:
                        if (obj == null)
                        {
                            var created = new DebugMessage();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        reader.AppendExtensionData(obj);
                        break;
                }
            }
            // Reached with obj still null only when the message held no fields, such as a
            // zero-length sub-item. An empty instance is still created and registered, so callers
            // never receive null.
            if (obj == null)
            {
                var created = new DebugMessage();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }

        /// <summary>
        /// Writes the opcode as field 1 with varint wire type and the number 10008. The header goes
        /// out before the switch, so an unrecognised enum value reaches ThrowEnumException after
        /// its header is already on the writer.
        /// </summary>
        private static void Write(DebugMessage.Opcode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case DebugMessage.Opcode.OPCODE:
                    ProtoWriter.WriteInt32(10008, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }

        /// <summary>
        /// Reads a varint and maps 10008 back to OPCODE. The default value set first only satisfies
        /// definite assignment, because any other number goes to ThrowEnumException, which raises
        /// an error.
        /// </summary>
        private static DebugMessage.Opcode Read(DebugMessage.Opcode value, ProtoReader reader)
        {
            DebugMessage.Opcode result = default(DebugMessage.Opcode);
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case 10008:
                    result = DebugMessage.Opcode.OPCODE;
                    break;
                default:
                    reader.ThrowEnumException(typeof(DebugMessage.Opcode), raw);
                    break;
            }
            return result;
        }

        /// <summary>
        /// obj must not be null, because GetType on null throws NullReferenceException. The runtime
        /// type must be exactly DebugOBBs: an instance of a derived type is rejected through
        /// ThrowUnexpectedSubtype rather than being written as the base type.
        /// </summary>
        private static void Write(DebugOBBs obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(DebugOBBs))
            {
                ThrowUnexpectedSubtype(typeof(DebugOBBs), obj.GetType());
            }
            List<OBB3> values = obj.values;
            // A null list and an empty list both write nothing, so the two cannot be told apart on
            // the wire.
            if (values != null)
            {
                List<OBB3> list = values;
                for (int i = 0; i < list.Count; i++)
                {
                    var item = list[i];
                    // Each element gets its own field-1 header with length-delimited wire type,
                    // and the values are not packed. StartSubItem and EndSubItem frame the nested
                    // OBB3 with its length. For example, three boxes produce three separate
                    // field-1 records, one after another.
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            // Unknown fields that an earlier Read kept on this object are written after the known
            // fields.
            ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Same read loop as the other message readers: lazy creation, field 1 for the repeated
        /// OBB3 values, and all other fields kept as extension data.
        /// </summary>
        private static DebugOBBs Read(DebugOBBs obj, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        if (obj == null)
                        {
                            var created = new DebugOBBs();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // values starts as the object's current list. When that list is null, a
                        // new list is created here in the local variable.
                        var values = obj.values;
                        if (values == null)
                        {
                            values = new List<OBB3>();
                        }
                        // The field number is saved so the do-while can keep consuming consecutive
                        // records of the same field. TryReadFieldHeader moves on only when the
                        // next header carries this number and otherwise leaves it for the outer
                        // while. For example, with the input fields 1, 1, 1, 3, the loop reads
                        // three boxes here, and field 3 goes to the default branch on the next
                        // outer pass.
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            var list = values;
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            // Each element starts from null, so the nested Read builds a fresh
                            // OBB3 instead of reading into an earlier element.
                            var item = Read((OBB3)null, reader);
                            ProtoReader.EndSubItem(token, reader);
                            list.Add(item);
                        } while (reader.TryReadFieldHeader(fieldNumber));
                        break;
                    default:
                        if (obj == null)
                        {
                            var created = new DebugOBBs();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        reader.AppendExtensionData(obj);
                        break;
                }
            }
            if (obj == null)
            {
                var created = new DebugOBBs();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }

        /// <summary>
        /// Writes DebugOBBs' opcode as field 1, varint 10015. It has the same layout as every other
        /// opcode writer in this class.
        /// </summary>
        private static void Write(DebugOBBs.Opcode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case DebugOBBs.Opcode.OPCODE:
                    ProtoWriter.WriteInt32(10015, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }

        /// <summary>
        /// Accepts only 10015. Any other raw number reaches ThrowEnumException with the
        /// DebugOBBs.Opcode type.
        /// </summary>
        private static DebugOBBs.Opcode Read(DebugOBBs.Opcode value, ProtoReader reader)
        {
            DebugOBBs.Opcode result = default(DebugOBBs.Opcode);
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case 10015:
                    result = DebugOBBs.Opcode.OPCODE;
                    break;
                default:
                    reader.ThrowEnumException(typeof(DebugOBBs.Opcode), raw);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Writes the two Vector2 fields (1 and 2), the optional bool (3) and the two Vector2i
        /// fields (4 and 5) in field-number order. Each nested vector is written only when it is
        /// non-null, so a missing point simply has no record. As with the other writers, obj must
        /// be non-null and of exactly this type.
        /// </summary>
        private static void Write(DebugPathFind obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(DebugPathFind))
            {
                ThrowUnexpectedSubtype(typeof(DebugPathFind), obj.GetType());
            }
            Vector2 start = obj.start;
            // One token variable is reused by all four sub-items. This works because each
            // StartSubItem is closed by its EndSubItem before the next one opens.
            SubItemToken token;
            if (start != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                token = ProtoWriter.StartSubItem(start, writer);
                Write(start, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            Vector2 goal = obj.goal;
            if (goal != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                token = ProtoWriter.StartSubItem(goal, writer);
                Write(goal, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            // verbose is sent only when its flag is set. Without the flag, a false verbose and an
            // unset one produce the same bytes, namely none.
            if (obj.verboseSpecified)
            {
                bool verbose = obj.verbose;
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteBoolean(verbose, writer);
            }
            Vector2i startI = obj.start_i;
            if (startI != null)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                token = ProtoWriter.StartSubItem(startI, writer);
                Write(startI, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            Vector2i goalI = obj.goal_i;
            if (goalI != null)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                token = ProtoWriter.StartSubItem(goalI, writer);
                Write(goalI, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Reads the path request field by field. For each nested vector, the value already on the
        /// object is handed to the nested Read, and the result is stored back.
        /// </summary>
        private static DebugPathFind Read(DebugPathFind obj, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                // These locals are declared once per loop pass and shared by the cases, since at
                // most one case runs per field header.
                SubItemToken token;
                Vector2 vector;
                Vector2i vectorI;
                switch (field)
                {
                    case 1:
                        if (obj == null)
                        {
                            var created = new DebugPathFind();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // The current start is passed to the nested Read, so a start that is
                        // already present is what that call receives. The returned value replaces
                        // it only when it is non-null, so a nested read cannot clear an existing
                        // start.
                        var start = obj.start;
                        token = ProtoReader.StartSubItem(reader);
                        var readStart = Read(start, reader);
                        ProtoReader.EndSubItem(token, reader);
                        vector = readStart;
                        if (vector != null)
                        {
                            obj.start = vector;
                        }
                        break;
                    case 2:
                        if (obj == null)
                        {
                            var created = new DebugPathFind();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // Same pattern as field 1: the existing goal goes into the nested Read,
                        // and only a non-null result is stored back.
                        var goal = obj.goal;
                        token = ProtoReader.StartSubItem(reader);
                        var readGoal = Read(goal, reader);
                        ProtoReader.EndSubItem(token, reader);
                        vector = readGoal;
                        if (vector != null)
                        {
                            obj.goal = vector;
                        }
                        break;
                    case 3:
                        if (obj == null)
                        {
                            var created = new DebugPathFind();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // As in DebugMessage, setting the flag means a read false is sent again by
                        // Write instead of being lost.
                        bool verbose = reader.ReadBoolean();
                        obj.verbose = verbose;
                        obj.verboseSpecified = true;
                        break;
                    case 4:
                        if (obj == null)
                        {
                            var created = new DebugPathFind();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // Integer-vector fields 4 and 5 follow the same keep-unless-null rule,
                        // using the Vector2i overloads of Read.
                        var startI = obj.start_i;
                        token = ProtoReader.StartSubItem(reader);
                        var readStartI = Read(startI, reader);
                        ProtoReader.EndSubItem(token, reader);
                        vectorI = readStartI;
                        if (vectorI != null)
                        {
                            obj.start_i = vectorI;
                        }
                        break;
                    case 5:
                        if (obj == null)
                        {
                            var created = new DebugPathFind();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        var goalI = obj.goal_i;
                        token = ProtoReader.StartSubItem(reader);
                        var readGoalI = Read(goalI, reader);
                        ProtoReader.EndSubItem(token, reader);
                        vectorI = readGoalI;
                        if (vectorI != null)
                        {
                            obj.goal_i = vectorI;
                        }
                        break;
                    default:
                        if (obj == null)
                        {
                            var created = new DebugPathFind();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // Any field other than 1 to 5, for example a field 6, is kept as extension
                        // data instead of being ignored.
                        reader.AppendExtensionData(obj);
                        break;
                }
            }
            if (obj == null)
            {
                var created = new DebugPathFind();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }

        /// <summary>
        /// Writes DebugPathFind's opcode as field 1, varint 10057.
        /// </summary>
        private static void Write(DebugPathFind.Opcode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case DebugPathFind.Opcode.OPCODE:
                    ProtoWriter.WriteInt32(10057, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }

        /// <summary>
        /// Maps 10057 back to the single enum member. Every other value raises an error through
        /// ThrowEnumException.
        /// </summary>
        private static DebugPathFind.Opcode Read(DebugPathFind.Opcode value, ProtoReader reader)
        {
            DebugPathFind.Opcode result = default(DebugPathFind.Opcode);
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case 10057:
                    result = DebugPathFind.Opcode.OPCODE;
                    break;
                default:
                    reader.ThrowEnumException(typeof(DebugPathFind.Opcode), raw);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Writes each path point as its own length-delimited field-1 record, in list order. For
        /// example, a path of four points produces four records. A null or empty path writes
        /// nothing apart from any stored extension data.
        /// </summary>
        private static void Write(DebugPathFindResult obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(DebugPathFindResult))
            {
                ThrowUnexpectedSubtype(typeof(DebugPathFindResult), obj.GetType());
            }
            List<Vector2> path = obj.path;
            if (path != null)
            {
                List<Vector2> list = path;
                for (int i = 0; i < list.Count; i++)
                {
                    var item = list[i];
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Mirrors the DebugOBBs reader, but with Vector2 elements in the repeated field 1.
        /// </summary>
        private static DebugPathFindResult Read(DebugPathFindResult obj, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        if (obj == null)
                        {
                            var created = new DebugPathFindResult();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        var path = obj.path;
                        if (path == null)
                        {
                            path = new List<Vector2>();
                        }
                        // Consecutive field-1 records are read in one go. For example, the inputs
                        // 1, 1, 2 give two points here, and field 2 goes back to the outer loop,
                        // which sends it to extension data.
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            var list = path;
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            // Each point is read starting from null, so every element is a
                            // separate Vector2 instance.
                            var item = Read((Vector2)null, reader);
                            ProtoReader.EndSubItem(token, reader);
                            list.Add(item);
                        } while (reader.TryReadFieldHeader(fieldNumber));
                        break;
                    default:
                        if (obj == null)
                        {
                            var created = new DebugPathFindResult();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        reader.AppendExtensionData(obj);
                        break;
                }
            }
            if (obj == null)
            {
                var created = new DebugPathFindResult();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }

        /// <summary>
        /// Writes DebugPathFindResult's opcode as field 1, varint 10058, which is the request's
        /// code plus one.
        /// </summary>
        private static void Write(DebugPathFindResult.Opcode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case DebugPathFindResult.Opcode.OPCODE:
                    ProtoWriter.WriteInt32(10058, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }

        /// <summary>
        /// Accepts only 10058. Any other number raises an error through ThrowEnumException.
        /// </summary>
        private static DebugPathFindResult.Opcode Read(DebugPathFindResult.Opcode value, ProtoReader reader)
        {
            DebugPathFindResult.Opcode result = default(DebugPathFindResult.Opcode);
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case 10058:
                    result = DebugPathFindResult.Opcode.OPCODE;
                    break;
                default:
                    reader.ThrowEnumException(typeof(DebugPathFindResult.Opcode), raw);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Each of the three uint fields is written only when its Specified flag is set. The
        /// payload also needs a non-null array, so a set flag with a null payload writes nothing
        /// for field 4.
        /// </summary>
        private static void Write(DebugPing obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(DebugPing))
            {
                ThrowUnexpectedSubtype(typeof(DebugPing), obj.GetType());
            }
            if (obj.response_countSpecified)
            {
                uint responseCount = obj.response_count;
                // WriteUInt32 uses varint encoding, so small counts stay short. For example, 300
                // is written as the two bytes 0xAC 0x02 after the one-byte header.
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(responseCount, writer);
            }
            if (obj.initial_delaySpecified)
            {
                uint initialDelay = obj.initial_delay;
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(initialDelay, writer);
            }
            if (obj.intervalSpecified)
            {
                uint interval = obj.interval;
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(interval, writer);
            }
            // Both checks are needed. The flag alone cannot tell a null array from an empty one,
            // and an empty non-null array with the flag set still writes a header and a zero
            // length.
            if (obj.payloadSpecified)
            {
                byte[] payload = obj.payload;
                if (payload != null)
                {
                    ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                    ProtoWriter.WriteBytes(payload, writer);
                }
            }
            ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Reads the ping settings. Each uint field sets its flag, so Write sends back exactly the
        /// fields that arrived.
        /// </summary>
        private static DebugPing Read(DebugPing obj, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        if (obj == null)
                        {
                            var created = new DebugPing();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        uint responseCount = reader.ReadUInt32();
                        obj.response_count = responseCount;
                        obj.response_countSpecified = true;
                        break;
                    case 2:
                        if (obj == null)
                        {
                            var created = new DebugPing();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        uint initialDelay = reader.ReadUInt32();
                        obj.initial_delay = initialDelay;
                        obj.initial_delaySpecified = true;
                        break;
                    case 3:
                        if (obj == null)
                        {
                            var created = new DebugPing();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        uint interval = reader.ReadUInt32();
                        obj.interval = interval;
                        obj.intervalSpecified = true;
                        break;
                    case 4:
                        if (obj == null)
                        {
                            var created = new DebugPing();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // AppendBytes adds the incoming bytes to the array already held in
                        // obj.payload. For example, an existing 3-byte payload followed by a
                        // field-4 record of 2 bytes gives a 5-byte array, and repeated field-4
                        // records are joined in order.
                        var payload = ProtoReader.AppendBytes(obj.payload, reader);
                        if (payload != null)
                        {
                            obj.payload = payload;
                        }
                        // The flag is set even when no array comes back, so after this case
                        // payloadSpecified can be true while payload is null. Write then skips the
                        // field.
                        obj.payloadSpecified = true;
                        break;
                    default:
                        if (obj == null)
                        {
                            var created = new DebugPing();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        reader.AppendExtensionData(obj);
                        break;
                }
            }
            if (obj == null)
            {
                var created = new DebugPing();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }

        /// <summary>
        /// Writes DebugPing's opcode as field 1, varint 10045.
        /// </summary>
        private static void Write(DebugPing.Opcode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case DebugPing.Opcode.OPCODE:
                    ProtoWriter.WriteInt32(10045, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }

        /// <summary>
        /// Maps 10045 back to OPCODE. Any other number raises an error through ThrowEnumException.
        /// </summary>
        private static DebugPing.Opcode Read(DebugPing.Opcode value, ProtoReader reader)
        {
            DebugPing.Opcode result = default(DebugPing.Opcode);
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case 10045:
                    result = DebugPing.Opcode.OPCODE;
                    break;
                default:
                    reader.ThrowEnumException(typeof(DebugPing.Opcode), raw);
                    break;
            }
            return result;
        }

        /// <summary>
        /// The payload is the only known field. It needs both its flag and a non-null array, just
        /// like DebugPing's field 4.
        /// </summary>
        private static void Write(DebugPong obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(DebugPong))
            {
                ThrowUnexpectedSubtype(typeof(DebugPong), obj.GetType());
            }
            if (obj.payloadSpecified)
            {
                byte[] payload = obj.payload;
                if (payload != null)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    ProtoWriter.WriteBytes(payload, writer);
                }
            }
            ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Reads field 1 by appending to the existing payload, so several field-1 records are
        /// joined together. All other fields go to extension data.
        /// </summary>
        private static DebugPong Read(DebugPong obj, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        if (obj == null)
                        {
                            var created = new DebugPong();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        var payload = ProtoReader.AppendBytes(obj.payload, reader);
                        if (payload != null)
                        {
                            obj.payload = payload;
                        }
                        obj.payloadSpecified = true;
                        break;
                    default:
                        if (obj == null)
                        {
                            var created = new DebugPong();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        reader.AppendExtensionData(obj);
                        break;
                }
            }
            if (obj == null)
            {
                var created = new DebugPong();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }

        /// <summary>
        /// Writes DebugPong's opcode as field 1, varint 10046, one above the ping's 10045.
        /// </summary>
        private static void Write(DebugPong.Opcode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case DebugPong.Opcode.OPCODE:
                    ProtoWriter.WriteInt32(10046, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }

        /// <summary>
        /// Accepts only 10046. Any other raw number raises an error through ThrowEnumException.
        /// </summary>
        private static DebugPong.Opcode Read(DebugPong.Opcode value, ProtoReader reader)
        {
            DebugPong.Opcode result = default(DebugPong.Opcode);
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case 10046:
                    result = DebugPong.Opcode.OPCODE;
                    break;
                default:
                    reader.ThrowEnumException(typeof(DebugPong.Opcode), raw);
                    break;
            }
            return result;
        }

        /// <summary>
        /// This message has no known fields, so after the exact-type check only extension data is
        /// written. With none stored, the encoded message is zero bytes long.
        /// </summary>
        private static void Write(DebugRerollAllDailyQuests obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(DebugRerollAllDailyQuests))
            {
                ThrowUnexpectedSubtype(typeof(DebugRerollAllDailyQuests), obj.GetType());
            }
            ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// With no named cases, every incoming field goes into extension data. An empty input still
        /// returns a new, registered instance.
        /// </summary>
        private static DebugRerollAllDailyQuests Read(DebugRerollAllDailyQuests obj, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    default:
                        if (obj == null)
                        {
                            var created = new DebugRerollAllDailyQuests();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        reader.AppendExtensionData(obj);
                        break;
                }
            }
            if (obj == null)
            {
                var created = new DebugRerollAllDailyQuests();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }

        /// <summary>
        /// Writes DebugRerollAllDailyQuests' opcode as field 1, varint 10054.
        /// </summary>
        private static void Write(DebugRerollAllDailyQuests.Opcode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case DebugRerollAllDailyQuests.Opcode.OPCODE:
                    ProtoWriter.WriteInt32(10054, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }

        /// <summary>
        /// Maps 10054 back to OPCODE. Any other number raises an error through ThrowEnumException.
        /// </summary>
        private static DebugRerollAllDailyQuests.Opcode Read(DebugRerollAllDailyQuests.Opcode value, ProtoReader reader)
        {
            DebugRerollAllDailyQuests.Opcode result = default(DebugRerollAllDailyQuests.Opcode);
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case 10054:
                    result = DebugRerollAllDailyQuests.Opcode.OPCODE;
                    break;
                default:
                    reader.ThrowEnumException(typeof(DebugRerollAllDailyQuests.Opcode), raw);
                    break;
            }
            return result;
        }

        /// <summary>
        /// quest_id has no Specified flag and is always written. Even 0 produces two bytes: the
        /// field-1 varint header 0x08 and the value 0x00.
        /// </summary>
        private static void Write(DebugRerollDailyQuest obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(DebugRerollDailyQuest))
            {
                ThrowUnexpectedSubtype(typeof(DebugRerollDailyQuest), obj.GetType());
            }
            uint questId = obj.quest_id;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(questId, writer);
            ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// quest_id is assigned directly with no presence flag. If field 1 appears more than once,
        /// the last value read is the one kept.
        /// </summary>
        private static DebugRerollDailyQuest Read(DebugRerollDailyQuest obj, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        if (obj == null)
                        {
                            var created = new DebugRerollDailyQuest();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        uint questId = reader.ReadUInt32();
                        obj.quest_id = questId;
                        break;
                    default:
                        if (obj == null)
                        {
                            var created = new DebugRerollDailyQuest();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        reader.AppendExtensionData(obj);
                        break;
                }
            }
            if (obj == null)
            {
                var created = new DebugRerollDailyQuest();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }

        /// <summary>
        /// Writes DebugRerollDailyQuest's opcode as field 1, varint 10053.
        /// </summary>
        private static void Write(DebugRerollDailyQuest.Opcode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case DebugRerollDailyQuest.Opcode.OPCODE:
                    ProtoWriter.WriteInt32(10053, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }

        /// <summary>
        /// Accepts only 10053. Any other value raises an error through ThrowEnumException.
        /// </summary>
        private static DebugRerollDailyQuest.Opcode Read(DebugRerollDailyQuest.Opcode value, ProtoReader reader)
        {
            DebugRerollDailyQuest.Opcode result = default(DebugRerollDailyQuest.Opcode);
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case 10053:
                    result = DebugRerollDailyQuest.Opcode.OPCODE;
                    break;
                default:
                    reader.ThrowEnumException(typeof(DebugRerollDailyQuest.Opcode), raw);
                    break;
            }
            return result;
        }

        /// <summary>
        /// offset is written every time, even when it is zero. WriteInt32 encodes a negative value
        /// as a sign-extended varint, so -1 takes ten bytes on the wire, while 3600 takes two.
        /// </summary>
        private static void Write(DebugServerTimeOffset obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(DebugServerTimeOffset))
            {
                ThrowUnexpectedSubtype(typeof(DebugServerTimeOffset), obj.GetType());
            }
            int offset = obj.offset;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(offset, writer);
            ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// offset is read as a signed 32-bit varint and assigned directly. A later field-1 record
        /// overwrites an earlier one.
        /// </summary>
        private static DebugServerTimeOffset Read(DebugServerTimeOffset obj, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        if (obj == null)
                        {
                            var created = new DebugServerTimeOffset();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        int offset = reader.ReadInt32();
                        obj.offset = offset;
                        break;
                    default:
                        if (obj == null)
                        {
                            var created = new DebugServerTimeOffset();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        reader.AppendExtensionData(obj);
                        break;
                }
            }
            if (obj == null)
            {
                var created = new DebugServerTimeOffset();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            return obj;
        }

        /// <summary>
        /// Writes DebugServerTimeOffset's opcode as field 1, varint 10030.
        /// </summary>
        private static void Write(DebugServerTimeOffset.Opcode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case DebugServerTimeOffset.Opcode.OPCODE:
                    ProtoWriter.WriteInt32(10030, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }

        /// <summary>
        /// Maps 10030 back to OPCODE. Any other raw number raises an error through
        /// ThrowEnumException.
        /// </summary>
        private static DebugServerTimeOffset.Opcode Read(DebugServerTimeOffset.Opcode value, ProtoReader reader)
        {
            DebugServerTimeOffset.Opcode result = default(DebugServerTimeOffset.Opcode);
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case 10030:
                    result = DebugServerTimeOffset.Opcode.OPCODE;
                    break;
                default:
                    reader.ThrowEnumException(typeof(DebugServerTimeOffset.Opcode), raw);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Writes every item as its own length-delimited field-1 record, then always writes the
        /// everything flag as field 2, even when it is false. The exact-type check and the non-null
        /// requirement on obj are the same as in the other writers.
        /// </summary>
        private static void Write(DebugSetInventory obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(DebugSetInventory))
            {
                ThrowUnexpectedSubtype(typeof(DebugSetInventory), obj.GetType());
            }
            List<Item> items = obj.items;
            if (items != null)
            {
                List<Item> list = items;
                for (int i = 0; i < list.Count; i++)
                {
                    var item = list[i];
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            bool everything = obj.everything;
            // everything has no Specified flag, so a false value is still written as the header
            // byte 0x10 followed by 0x00.
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(everything, writer);
            ProtoWriter.AppendExtensionData(obj, writer);
        }
    }
}
