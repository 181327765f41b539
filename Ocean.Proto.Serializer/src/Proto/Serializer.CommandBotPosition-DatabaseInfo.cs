/*
 * Converts a set of message types and their opcode enums to and from the protocol-buffer wire
 * format by hand, as static Write and Read overloads on the Serializer type model. Each message
 * Write checks that the instance has exactly the declared type and emits its fields in
 * field-number order with explicit headers. Nested messages go through the matching Write overload
 * inside start and end sub-item tokens, and any stored extension data is appended last. Each
 * message Read loops over field headers until the reader reports zero, creates and registers the
 * target object on the first field it meets, and stores unrecognised fields as extension data so a
 * later Write emits them again. Enum overloads translate between each member and a fixed integer
 * under field 1 and raise an error for any other value.
 */
namespace Ocean.Proto
{
    using global::System;
    using global::System.Collections;
    using global::System.Collections.Generic;
    using global::System.Reflection;
    using global::ProtoBuf;
    using global::ProtoBuf.Meta;
    using global::ProtoBuf.Serializers;
    
    public sealed partial class Serializer : TypeModel
    
    {
        /// <summary>
        /// Reads one varint and maps it back to an Opcode member; 218 is the only number accepted,
        /// and the typed x argument serves to select this overload for the caller.
        /// </summary>
        private static CommandBotPosition.Opcode Read(CommandBotPosition.Opcode x, ProtoReader source)
            {
                int num;
                CommandBotPosition.Opcode value = default (CommandBotPosition.Opcode);
                // ReadInt32 consumes the value whose header the caller has already read; num keeps
                // the raw number so the error path can report exactly what arrived.
                switch (num = source.ReadInt32())
                {
                    // 218 is the single number that maps to OPCODE.
                    case 218:
                        value = CommandBotPosition.Opcode.OPCODE;
                        break;
                    // Any other number, including 0, goes to ThrowEnumException, which raises an
                    // error, so default(Opcode) is never handed back as if it had been read.
                    default:
                        source.ThrowEnumException(typeof(CommandBotPosition.Opcode), num);
                        break;
                }
                return value;
            }
            /// <summary>
            /// Serialises a CommandBotResume as one varint field 1 holding user_id, followed by the
            /// instance's extension data. user_id has no presence flag, so it is written even when
            /// it is 0.
            /// </summary>
            private static void Write(CommandBotResume instance, ProtoWriter writer)
            {
                // Compares exact runtime types, so a subclass of CommandBotResume is rejected by
                // ThrowUnexpectedSubtype; this method writes only the declared type's fields.
                if ((object) instance.GetType() != (object)typeof(CommandBotResume))
                {
                    TypeModel.ThrowUnexpectedSubtype(typeof(CommandBotResume), instance.GetType());
                }
                // Field 1 is a plain unsigned varint; a user_id of 300, for example, takes two
                // bytes after the one-byte header.
                uint num = instance.user_id;
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(num, writer);
                // Writes back the fields that Read stored through AppendExtensionData, so unknown
                // fields survive a read-then-write round trip.
                ProtoWriter.AppendExtensionData(instance, writer);
            }
            /// <summary>
            /// Fills instance from the current message or sub-item, reading headers until
            /// ReadFieldHeader returns 0 at its end. A null instance is created only when a field
            /// arrives, or at the end if none did, so every path returns an object. Example: a
            /// payload with field 1 = 7 yields a new object with user_id 7; an empty payload yields
            /// a new object that this method leaves untouched.
            /// </summary>
            private static CommandBotResume Read(CommandBotResume instance, ProtoReader source)
            {
                int fieldNumber;
                // The loop ends when ReadFieldHeader returns 0, which marks the end of the
                // enclosing message or sub-item rather than an error.
                while ((fieldNumber = source.ReadFieldHeader()) > 0)
                {
                    switch (fieldNumber)
                    {
                        case 1:
                        {
                            // Creation and NoteObject come before the value is stored, so the
                            // reader has the object registered before any of its fields are set.
                            if (instance == null)
                            {
                                CommandBotResume commandBotResume = new CommandBotResume();
                                ProtoReader.NoteObject(commandBotResume, source);
                                instance = commandBotResume;
                            }
                            uint num = source.ReadUInt32();
                            instance.user_id = num;
                            // continue skips the fallback below; only field numbers that match no
                            // case reach the extension handling.
                            continue;
                        }
                    }
                    // Reached for any field number other than 1; the object must exist before the
                    // field can be stored on it.
                    if (instance == null)
                    {
                        CommandBotResume commandBotResume2 = new CommandBotResume();
                        ProtoReader.NoteObject(commandBotResume2, source);
                        instance = commandBotResume2;
                    }
                    // Keeps the unrecognised field in the instance's extension data instead of
                    // dropping it.
                    source.AppendExtensionData(instance);
                }
                // Covers a message with no fields: an empty payload still yields a fresh,
                // registered object.
                if (instance == null)
                {
                    CommandBotResume commandBotResume3 = new CommandBotResume();
                    ProtoReader.NoteObject(commandBotResume3, source);
                    instance = commandBotResume3;
                }
                return instance;
            }
            /// <summary>
            /// Writes the opcode under field number 1 wherever the caller is, encoding OPCODE as
            /// 220; Read(CommandBotResume.Opcode) accepts the same number.
            /// </summary>
            private static void Write(CommandBotResume.Opcode x, ProtoWriter dest)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                switch (x)
                {
                    case CommandBotResume.Opcode.OPCODE:
                        ProtoWriter.WriteInt32(220, dest);
                        break;
                    // A value outside the declared member, such as an integer cast to the enum,
                    // goes to ThrowEnumException; the field header has already been written by
                    // then.
                    default:
                        ProtoWriter.ThrowEnumException(dest, x);
                        break;
                }
            }
            /// <summary>
            /// Inverse of the Write above: 220 becomes OPCODE and every other number raises an enum
            /// error.
            /// </summary>
            private static CommandBotResume.Opcode Read(CommandBotResume.Opcode x, ProtoReader source)
            {
                int num;
                CommandBotResume.Opcode value = default(CommandBotResume.Opcode);
                switch (num = source.ReadInt32())
                {
                    case 220:
                        value = CommandBotResume.Opcode.OPCODE;
                        break;
                    default:
                        source.ThrowEnumException(typeof(CommandBotResume.Opcode), num);
                        break;
                }
                return value;
            }
            /// <summary>
            /// Encodes each Constants member as its own fixed integer under field 1. The same
            /// numbers appear again in Read(Constants), so adding or renumbering a member means
            /// changing both switches together.
            /// </summary>
            private static void Write(Constants x, ProtoWriter dest)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                switch (x)
                {
                    // Example: MAX_SEQUENCE_JUMP goes out as the varint 16384 and CTR_SEQ_BITS as
                    // 21. Every member here uses a distinct number, which is what lets Read map
                    // each one back without ambiguity.
                    case Constants.MAX_SEQUENCE_JUMP:
                        ProtoWriter.WriteInt32(16384, dest);
                        break;
                    case Constants.SESSIONID_BYTES:
                        ProtoWriter.WriteInt32(4, dest);
                        break;
                    case Constants.PLAINTEXT_BYTES:
                        ProtoWriter.WriteInt32(8, dest);
                        break;
                    case Constants.CTR_SEQ_BITS:
                        ProtoWriter.WriteInt32(21, dest);
                        break;
                    case Constants.CTR_SEM_BITS:
                        ProtoWriter.WriteInt32(3, dest);
                        break;
                    case Constants.OPCODE_BYTES:
                        ProtoWriter.WriteInt32(2, dest);
                        break;
                    case Constants.OPCODE_BITS:
                        ProtoWriter.WriteInt32(16, dest);
                        break;
                    case Constants.TICK_RATE:
                        ProtoWriter.WriteInt32(30, dest);
                        break;
                    case Constants.TICK_USEC:
                        ProtoWriter.WriteInt32(33333, dest);
                        break;
                    case Constants.TIMESYNC_INIT_INTERVAL:
                        ProtoWriter.WriteInt32(50000, dest);
                        break;
                    case Constants.TIMESYNC_INTERVAL:
                        ProtoWriter.WriteInt32(3000000, dest);
                        break;
                    case Constants.TIMESYNC_INIT_SAMPLES:
                        ProtoWriter.WriteInt32(20, dest);
                        break;
                    case Constants.CONNECTION_TIMEOUT_SECONDS:
                        ProtoWriter.WriteInt32(15, dest);
                        break;
                    case Constants.MESSAGE_BUFFER_SIZE:
                        ProtoWriter.WriteInt32(1500, dest);
                        break;
                    case Constants.WAVE_WRAP_SECONDS:
                        ProtoWriter.WriteInt32(86400, dest);
                        break;
                    case Constants.WAVE_SIMPLEXNOISE_SEED:
                        ProtoWriter.WriteInt32(24301, dest);
                        break;
                    case Constants.LARGE_PACKET_CHUNK_SIZE:
                        ProtoWriter.WriteInt32(1000, dest);
                        break;
                    case Constants.LARGE_PACKET_MAX_SIZE:
                        ProtoWriter.WriteInt32(262144, dest);
                        break;
                    // Values that match no case raise an enum error after the header has been
                    // written.
                    default:
                        ProtoWriter.ThrowEnumException(dest, x);
                        break;
                }
            }
            /// <summary>
            /// Maps a received varint back to the member that Write encodes with the same number.
            /// Example: reading 1500 returns MESSAGE_BUFFER_SIZE; reading 0 or 5 raises an enum
            /// error because no member uses those numbers.
            /// </summary>
            private static Constants Read(Constants x, ProtoReader source)
            {
                int num;
                Constants value = default(Constants);
                // Matching is by exact value only; there is no range or nearest-value handling.
                switch (num = source.ReadInt32())
                {
                    case 16384:
                        value = Constants.MAX_SEQUENCE_JUMP;
                        break;
                    case 4:
                        value = Constants.SESSIONID_BYTES;
                        break;
                    case 8:
                        value = Constants.PLAINTEXT_BYTES;
                        break;
                    case 21:
                        value = Constants.CTR_SEQ_BITS;
                        break;
                    case 3:
                        value = Constants.CTR_SEM_BITS;
                        break;
                    case 2:
                        value = Constants.OPCODE_BYTES;
                        break;
                    case 16:
                        value = Constants.OPCODE_BITS;
                        break;
                    case 30:
                        value = Constants.TICK_RATE;
                        break;
                    case 33333:
                        value = Constants.TICK_USEC;
                        break;
                    case 50000:
                        value = Constants.TIMESYNC_INIT_INTERVAL;
                        break;
                    case 3000000:
                        value = Constants.TIMESYNC_INTERVAL;
                        break;
                    case 20:
                        value = Constants.TIMESYNC_INIT_SAMPLES;
                        break;
                    case 15:
                        value = Constants.CONNECTION_TIMEOUT_SECONDS;
                        break;
                    case 1500:
                        value = Constants.MESSAGE_BUFFER_SIZE;
                        break;
                    case 86400:
                        value = Constants.WAVE_WRAP_SECONDS;
                        break;
                    case 24301:
                        value = Constants.WAVE_SIMPLEXNOISE_SEED;
                        break;
                    case 1000:
                        value = Constants.LARGE_PACKET_CHUNK_SIZE;
                        break;
                    case 262144:
                        value = Constants.LARGE_PACKET_MAX_SIZE;
                        break;
                    // Numbers used by no member end here; the default(Constants) set above is not
                    // returned for them because ThrowEnumException raises.
                    default:
                        source.ThrowEnumException(typeof(Constants), num);
                        break;
                }
                return value;
            }
            /// <summary>
            /// Writes each CrewMember in members as a repeated field 1, each one its own
            /// length-delimited sub-message, then appends extension data. A null list and an empty
            /// list produce the same bytes.
            /// </summary>
            private static void Write(Crew instance, ProtoWriter writer)
            {
                if ((object) instance.GetType() != (object)typeof(Crew))
                {
                    TypeModel.ThrowUnexpectedSubtype(typeof(Crew), instance.GetType());
                }
                // Elements are written in list order, which is the order Read appends them back
                // in.
                List<CrewMember> list = instance.members;
                if (list != null)
                {
                    List<CrewMember>.Enumerator enumerator = list.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        CrewMember current = enumerator.Current;
                        // Every element gets its own header because repeated messages are not
                        // packed; packed encoding applies only to scalar values.
                        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                        // StartSubItem returns a token that EndSubItem uses to finish the nested
                        // message and its length prefix; the nested Write must run between the two
                        // calls.
                        SubItemToken token = ProtoWriter.StartSubItem(current, writer);
                        Write(current, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
                // Extension data is written after the members, so any unknown fields follow the
                // known ones in the output.
                ProtoWriter.AppendExtensionData(instance, writer);
            }
            /// <summary>
            /// Reads a Crew message, reading every field-1 entry as a nested CrewMember and
            /// appending it to list in wire order; any other field number is kept as extension
            /// data.
            /// </summary>
            private static Crew Read(Crew instance, ProtoReader source)
            {
                int fieldNumber;
                while ((fieldNumber = source.ReadFieldHeader()) > 0)
                {
                    switch (fieldNumber)
                    {
                        // Field 1 carries CrewMember sub-messages; this case handles a whole run
                        // of consecutive ones at once.
                        case 1:
                        {
                            if (instance == null)
                            {
                                Crew crew = new Crew();
                                ProtoReader.NoteObject(crew, source);
                                instance = crew;
                            }
                            // If members is null a new list is created here to collect the
                            // entries.
                            List<CrewMember> list = instance.members;
                            if (list == null)
                            {
                                list = new List<CrewMember>();
                            }
                            // Remembers the current field number so the loop below keeps consuming
                            // consecutive entries with the same number.
                            int fieldNumber2 = source.FieldNumber;
                            // Each pass brackets one length-delimited CrewMember with StartSubItem
                            // and EndSubItem. TryReadFieldHeader advances only when the next
                            // header is field 1 again, so three back-to-back members are read in
                            // one visit, while a member that follows some other field comes back
                            // through the outer loop.
                            do
                            {
                                List<CrewMember> list2 = list;
                                SubItemToken token = ProtoReader.StartSubItem(source);
                                // Passing null makes Read(CrewMember) create a fresh object for
                                // each entry instead of merging into an earlier one.
                                CrewMember item = Read((CrewMember) null, source);
                                ProtoReader.EndSubItem(token, source);
                                list2.Add(item);
                            }
                            while (source.TryReadFieldHeader(fieldNumber2));
                            // After the run, control returns to the outer loop, which reads the
                            // next header that did not match.
                            continue;
                        }
                    }
                    // Any field number other than 1 lands here, after making sure the object
                    // exists.
                    if (instance == null)
                    {
                        Crew crew2 = new Crew();
                        ProtoReader.NoteObject(crew2, source);
                        instance = crew2;
                    }
                    source.AppendExtensionData(instance);
                }
                // An empty Crew payload still returns a new, registered Crew.
                if (instance == null)
                {
                    Crew crew3 = new Crew();
                    ProtoReader.NoteObject(crew3, source);
                    instance = crew3;
                }
                return instance;
            }
            /// <summary>
            /// Writes Crew.Opcode under field 1 as 146, the number Read(Crew.Opcode) accepts.
            /// </summary>
            private static void Write(Crew.Opcode x, ProtoWriter dest)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                switch (x)
                {
                    case Crew.Opcode.OPCODE:
                        ProtoWriter.WriteInt32(146, dest);
                        break;
                    default:
                        ProtoWriter.ThrowEnumException(dest, x);
                        break;
                }
            }
            /// <summary>
            /// Accepts only 146; any other number raises an enum error.
            /// </summary>
            private static Crew.Opcode Read(Crew.Opcode x, ProtoReader source)
            {
                int num;
                Crew.Opcode value = default (Crew.Opcode);
                switch (num = source.ReadInt32())
                {
                    case 146:
                        value = Crew.Opcode.OPCODE;
                        break;
                    default:
                        source.ThrowEnumException(typeof(Crew.Opcode), num);
                        break;
                }
                return value;
            }
            /// <summary>
            /// Serialises a CrewMember. id and level are always written, even when zero;
            /// training_finishes_at and respec_finishes_at only when their Specified flags are set.
            /// Both uint lists are written unpacked, one header per element in list order, and
            /// extension data comes last.
            /// </summary>
            private static void Write(CrewMember instance, ProtoWriter writer)
            {
                if ((object) instance.GetType() != (object)typeof(CrewMember))
                {
                    TypeModel.ThrowUnexpectedSubtype(typeof(CrewMember), instance.GetType());
                }
                // Fields 1 and 2 carry no presence flag, so a reader always sees them in output
                // from this method.
                uint num = instance.id;
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(num, writer);
                uint num2 = instance.level;
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(num2, writer);
                // The flag, not the value, decides presence: a flagged value of 0 is still
                // emitted, and an unflagged one is omitted whatever number it holds.
                if (instance.training_finishes_atSpecified)
                {
                    uint num3 = instance.training_finishes_at;
                    ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                    ProtoWriter.WriteUInt32(num3, writer);
                }
                // Example: talents [5, 7] produces two field-4 varint entries, 5 then 7; Read
                // accepts this form as well as a packed block.
                List<uint> list = instance.talents;
                if (list != null)
                {
                    List<uint>.Enumerator enumerator = list.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        uint current = enumerator.Current;
                        // Each element repeats the field-4 header, which costs one extra byte per
                        // element compared with a packed block.
                        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                        ProtoWriter.WriteUInt32(current, writer);
                    }
                }
                // Same presence rule as field 3, using respec_finishes_atSpecified.
                if (instance.respec_finishes_atSpecified)
                {
                    uint num4 = instance.respec_finishes_at;
                    ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                    ProtoWriter.WriteUInt32(num4, writer);
                }
                // Field 6 follows the same unpacked per-element scheme as talents in field 4.
                List<uint> list2 = instance.respec_talents;
                if (list2 != null)
                {
                    List<uint>.Enumerator enumerator2 = list2.GetEnumerator();
                    while (enumerator2.MoveNext())
                    {
                        uint current2 = enumerator2.Current;
                        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                        ProtoWriter.WriteUInt32(current2, writer);
                    }
                }
                // Extension data stored by Read is written after all six known fields.
                ProtoWriter.AppendExtensionData(instance, writer);
            }
            /// <summary>
            /// Reads a CrewMember field by field, creating the instance on first use as the other
            /// message Reads do. A scalar field that appears twice keeps its last value, while the
            /// list fields append every value they receive.
            /// </summary>
            private static CrewMember Read(CrewMember instance, ProtoReader source)
            {
                int fieldNumber;
                
                // Fields may arrive in any order; each header is handled independently by the
                // switch.
                while ((fieldNumber = source.ReadFieldHeader()) > 0)
                {
                    switch (fieldNumber)
                    {
                        // Field 1 sets id; a later field 1 overwrites it.
                        case 1:
                        {
                            if (instance == null)
                            {
                                CrewMember crewMember = new CrewMember();
                                ProtoReader.NoteObject(crewMember, source);
                                instance = crewMember;
                            }
                            uint num = source.ReadUInt32();
                            instance.id = num;
                            continue;
                        }
                        case 2:
                        {
                            if (instance == null)
                            {
                                CrewMember crewMember2 = new CrewMember();
                                ProtoReader.NoteObject(crewMember2, source);
                                instance = crewMember2;
                            }
                            uint num = source.ReadUInt32();
                            instance.level = num;
                            continue;
                        }
                        // Field 3 is the optional training_finishes_at.
                        case 3:
                        {
                            if (instance == null)
                            {
                                CrewMember crewMember3 = new CrewMember();
                                ProtoReader.NoteObject(crewMember3, source);
                                instance = crewMember3;
                            }
                            uint num = source.ReadUInt32();
                            instance.training_finishes_at = num;
                            // Reading the optional field sets its Specified flag, so Write emits
                            // it again even when the value read was 0.
                            instance.training_finishes_atSpecified = true;
                            continue;
                        }
                        case 4:
                        {
                            if (instance == null)
                            {
                                CrewMember crewMember4 = new CrewMember();
                                ProtoReader.NoteObject(crewMember4, source);
                                instance = crewMember4;
                            }
                            // If talents is null, a new list is created here to receive the
                            // values.
                            List<uint> list = instance.talents;
                            int num2;
                            if (list == null)
                            {
                                list = new List<uint>();
                            }
                            // Repeated scalars can arrive two ways: a varint wire type means
                            // unpacked entries with one header each, while WireType.String means a
                            // packed, length-prefixed block holding several varints.
                            if (source.WireType != WireType.String)
                            {
                                num2 = source.FieldNumber;
                                // Unpacked: reads the value for the header already consumed, then
                                // continues while the next header is field 4 again. Example:
                                // headers 4, 4, 2 read two talents and leave field 2 for the outer
                                // loop.
                                do
                                {
                                    list.Add(source.ReadUInt32());
                                }
                                while (source.TryReadFieldHeader(num2));
                                continue;
                            }
                            // Packed: StartSubItem enters the length-delimited block and
                            // HasSubValue reports whether bytes remain in it, so varints are read
                            // until the block is used up.
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            while (ProtoReader.HasSubValue(WireType.Variant, source))
                            {
                                list.Add(source.ReadUInt32());
                            }
                            // EndSubItem checks that the block was consumed and returns the reader
                            // to the enclosing CrewMember.
                            ProtoReader.EndSubItem(token, source);
                            continue;
                        }
                        // Field 5 is the optional respec_finishes_at.
                        case 5:
                        {
                            if (instance == null)
                            {
                                CrewMember crewMember5 = new CrewMember();
                                ProtoReader.NoteObject(crewMember5, source);
                                instance = crewMember5;
                            }
                            uint num = source.ReadUInt32();
                            instance.respec_finishes_at = num;
                            // As with field 3, setting the flag keeps field 5 in the output on the
                            // next Write.
                            instance.respec_finishes_atSpecified = true;
                            continue;
                        }
                        // Field 6 uses the same packed-or-unpacked handling as field 4, with the
                        // values collected in list2.
                        case 6:
                        {
                            if (instance == null)
                            {
                                CrewMember crewMember6 = new CrewMember();
                                ProtoReader.NoteObject(crewMember6, source);
                                instance = crewMember6;
                            }
                            List<uint> list2 = instance.respec_talents;
                            int num2;
                            if (list2 == null)
                            {
                                list2 = new List<uint>();
                            }
                            // Same wire-type test as field 4: anything other than a
                            // length-delimited block is taken as unpacked varints.
                            if (source.WireType != WireType.String)
                            {
                                num2 = source.FieldNumber;
                                do
                                {
                                    list2.Add(source.ReadUInt32());
                                }
                                while (source.TryReadFieldHeader(num2));
                                continue;
                            }
                            // A packed block for field 6 is read to its end exactly as for field
                            // 4.
                            SubItemToken token2 = ProtoReader.StartSubItem(source);
                            while (ProtoReader.HasSubValue(WireType.Variant, source))
                            {
                                list2.Add(source.ReadUInt32());
                            }
                            ProtoReader.EndSubItem(token2, source);
                            continue;
                        }
                    }
                    // Field numbers outside 1 to 6 are kept in extension data so a later Write
                    // passes them through.
                    if (instance == null)
                    {
                        CrewMember crewMember7 = new CrewMember();
                        ProtoReader.NoteObject(crewMember7, source);
                        instance = crewMember7;
                    }
                    source.AppendExtensionData(instance);
                }
                
                // An empty CrewMember payload still returns a new object, with nothing set by this
                // method.
                if (instance == null)
                {
                    CrewMember crewMember8 = new CrewMember();
                    ProtoReader.NoteObject(crewMember8, source);
                    instance = crewMember8;
                }
                return instance;
            }
            /// <summary>
            /// Writes both CrewTraining fields unconditionally as varints, crew_member_id under 1
            /// and finishes_at under 2, then any extension data.
            /// </summary>
            private static void Write(CrewTraining instance, ProtoWriter writer)
            {
                if ((object) instance.GetType() != (object)typeof(CrewTraining))
                {
                    TypeModel.ThrowUnexpectedSubtype(typeof(CrewTraining), instance.GetType());
                }
                // Neither field has a presence flag, so zeros are written like any other value.
                uint num = instance.crew_member_id;
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(num, writer);
                uint num2 = instance.finishes_at;
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(num2, writer);
                ProtoWriter.AppendExtensionData(instance, writer);
            }
            /// <summary>
            /// Reads fields 1 and 2 into crew_member_id and finishes_at, with the same lazy
            /// creation and extension fallback as the other message Reads; a field absent from the
            /// payload leaves its property untouched.
            /// </summary>
            private static CrewTraining Read(CrewTraining instance, ProtoReader source)
            {
                int fieldNumber;
                while ((fieldNumber = source.ReadFieldHeader()) > 0)
                {
                    switch (fieldNumber)
                    {
                        // Field 1 sets crew_member_id; repeats overwrite it.
                        case 1:
                        {
                            if (instance == null)
                            {
                                CrewTraining crewTraining = new CrewTraining();
                                ProtoReader.NoteObject(crewTraining, source);
                                instance = crewTraining;
                            }
                            uint num = source.ReadUInt32();
                            instance.crew_member_id = num;
                            continue;
                        }
                        case 2:
                        {
                            if (instance == null)
                            {
                                CrewTraining crewTraining2 = new CrewTraining();
                                ProtoReader.NoteObject(crewTraining2, source);
                                instance = crewTraining2;
                            }
                            uint num = source.ReadUInt32();
                            instance.finishes_at = num;
                            continue;
                        }
                    }
                    if (instance == null)
                    {
                        CrewTraining crewTraining3 = new CrewTraining();
                        ProtoReader.NoteObject(crewTraining3, source);
                        instance = crewTraining3;
                    }
                    source.AppendExtensionData(instance);
                }
                if (instance == null)
                {
                    CrewTraining crewTraining4 = new CrewTraining();
                    ProtoReader.NoteObject(crewTraining4, source);
                    instance = crewTraining4;
                }
                return instance;
            }
            /// <summary>
            /// CrewTraining.Opcode goes out as 148 under field 1.
            /// </summary>
            private static void Write(CrewTraining.Opcode x, ProtoWriter dest)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                switch (x)
                {
                    case CrewTraining.Opcode.OPCODE:
                        ProtoWriter.WriteInt32(148, dest);
                        break;
                    default:
                        ProtoWriter.ThrowEnumException(dest, x);
                        break;
                }
            }
            /// <summary>
            /// Only 148 maps back to OPCODE.
            /// </summary>
            private static CrewTraining.Opcode Read(CrewTraining.Opcode x, ProtoReader source)
            {
                int num;
                CrewTraining.Opcode value = default (CrewTraining.Opcode);
                switch (num = source.ReadInt32())
                {
                    case 148:
                        value = CrewTraining.Opcode.OPCODE;
                        break;
                    default:
                        source.ThrowEnumException(typeof(CrewTraining.Opcode), num);
                        break;
                }
                return value;
            }
            /// <summary>
            /// DailyQuestRerollAvailable has no known fields here, so writing it emits only the
            /// extension data it holds; with none, the message is empty.
            /// </summary>
            private static void Write(DailyQuestRerollAvailable instance, ProtoWriter writer)
            {
                if ((object) instance.GetType() != (object)typeof(DailyQuestRerollAvailable))
                {
                    TypeModel.ThrowUnexpectedSubtype(typeof(DailyQuestRerollAvailable), instance.GetType());
                }
                // This is the whole body of the message on the wire.
                ProtoWriter.AppendExtensionData(instance, writer);
            }
            /// <summary>
            /// Every field header is treated as unknown and kept as extension data, so content is
            /// preserved rather than rejected; an empty payload still produces a new instance.
            /// </summary>
            private static DailyQuestRerollAvailable Read(DailyQuestRerollAvailable instance, ProtoReader source)
            {
                int fieldNumber;
                // There is no switch here because no field number is recognised.
                while ((fieldNumber = source.ReadFieldHeader()) > 0)
                {
                    if (instance == null)
                    {
                        DailyQuestRerollAvailable dailyQuestRerollAvailable = new DailyQuestRerollAvailable();
                        ProtoReader.NoteObject(dailyQuestRerollAvailable, source);
                        instance = dailyQuestRerollAvailable;
                    }
                    source.AppendExtensionData(instance);
                }
                // Reached directly when the payload has no fields.
                if (instance == null)
                {
                    DailyQuestRerollAvailable dailyQuestRerollAvailable2 = new DailyQuestRerollAvailable();
                    ProtoReader.NoteObject(dailyQuestRerollAvailable2, source);
                    instance = dailyQuestRerollAvailable2;
                }
                return instance;
            }
            /// <summary>
            /// Encodes this opcode as 214 under field 1.
            /// </summary>
            private static void Write(DailyQuestRerollAvailable.Opcode x, ProtoWriter dest)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                switch (x)
                {
                    case DailyQuestRerollAvailable.Opcode.OPCODE:
                        ProtoWriter.WriteInt32(214, dest);
                        break;
                    default:
                        ProtoWriter.ThrowEnumException(dest, x);
                        break;
                }
            }
            /// <summary>
            /// Accepts only 214.
            /// </summary>
            private static DailyQuestRerollAvailable.Opcode Read(DailyQuestRerollAvailable.Opcode x, ProtoReader source)
            {
                int num;
                DailyQuestRerollAvailable.Opcode value = default (DailyQuestRerollAvailable.Opcode);
                switch (num = source.ReadInt32())
                {
                    case 214:
                        value = DailyQuestRerollAvailable.Opcode.OPCODE;
                        break;
                    default:
                        source.ThrowEnumException(typeof(DailyQuestRerollAvailable.Opcode), num);
                        break;
                }
                return value;
            }
            /// <summary>
            /// Writes dailies as repeated nested QuestState messages under field 1, weekly as one
            /// nested message under field 2 only when it is not null, then free_reroll_available
            /// and the two frame counters as varints that are always present.
            /// </summary>
            private static void Write(DailyQuestState instance, ProtoWriter writer)
            {
                if ((object) instance.GetType() != (object)typeof(DailyQuestState))
                {
                    TypeModel.ThrowUnexpectedSubtype(typeof(DailyQuestState), instance.GetType());
                }
                // Each daily entry is its own length-delimited sub-message, written in list order.
                List<QuestState> list = instance.dailies;
                if (list != null)
                {
                    List<QuestState>.Enumerator enumerator = list.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        QuestState current = enumerator.Current;
                        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                        SubItemToken token = ProtoWriter.StartSubItem(current, writer);
                        Write(current, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
                // A null weekly omits field 2 entirely; Read then leaves weekly as it was.
                QuestState weekly = instance.weekly;
                if (weekly != null)
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    SubItemToken token2 = ProtoWriter.StartSubItem(weekly, writer);
                    Write(weekly, writer);
                    ProtoWriter.EndSubItem(token2, writer);
                }
                // WriteBoolean stores the flag as a varint, so false still costs a one-byte header
                // and a one-byte value.
                bool num = instance.free_reroll_available;
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteBoolean(num, writer);
                // The two frame counters have no presence flags and are written even when zero.
                uint num2 = instance.next_quest_frame;
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(num2, writer);
                uint num3 = instance.next_weekly_quest_frame;
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(num3, writer);
                ProtoWriter.AppendExtensionData(instance, writer);
            }
            /// <summary>
            /// Reads a DailyQuestState: dailies entries are appended as new QuestState objects, the
            /// existing weekly is passed along to be filled, and the scalar fields overwrite
            /// earlier values.
            /// </summary>
            private static DailyQuestState Read(DailyQuestState instance, ProtoReader source)
            {
                int fieldNumber;
                while ((fieldNumber = source.ReadFieldHeader()) > 0)
                {
                    switch (fieldNumber)
                    {
                        // Field 1 carries the repeated dailies.
                        case 1:
                        {
                            if (instance == null)
                            {
                                DailyQuestState dailyQuestState = new DailyQuestState();
                                ProtoReader.NoteObject(dailyQuestState, source);
                                instance = dailyQuestState;
                            }
                            List<QuestState> list = instance.dailies;
                            if (list == null)
                            {
                                list = new List<QuestState>();
                            }
                            // Same run-of-entries loop as for Crew members: consecutive field-1
                            // headers are consumed here, each read as a fresh QuestState.
                            int fieldNumber2 = source.FieldNumber;
                            do
                            {
                                List<QuestState> list2 = list;
                                SubItemToken token = ProtoReader.StartSubItem(source);
                                QuestState item = Read((QuestState) null, source);
                                ProtoReader.EndSubItem(token, source);
                                list2.Add(item);
                            }
                            while (source.TryReadFieldHeader(fieldNumber2));
                            continue;
                        }
                        // Field 2 carries the single weekly sub-message.
                        case 2:
                        {
                            if (instance == null)
                            {
                                DailyQuestState dailyQuestState2 = new DailyQuestState();
                                ProtoReader.NoteObject(dailyQuestState2, source);
                                instance = dailyQuestState2;
                            }
                            // Unlike dailies, the current weekly is handed to Read(QuestState) as
                            // the instance to fill, instead of null.
                            QuestState questState = instance.weekly;
                            SubItemToken token2 = ProtoReader.StartSubItem(source);
                            QuestState questState2 = Read(questState, source);
                            ProtoReader.EndSubItem(token2, source);
                            // Only a non-null result is stored, so this branch never clears
                            // weekly.
                            if (questState2 != null)
                            {
                                instance.weekly = questState2;
                            }
                            continue;
                        }
                        // Field 3 sets free_reroll_available; if it is repeated, the last value
                        // wins.
                        case 3:
                        {
                            if (instance == null)
                            {
                                DailyQuestState dailyQuestState3 = new DailyQuestState();
                                ProtoReader.NoteObject(dailyQuestState3, source);
                                instance = dailyQuestState3;
                            }
                            bool flag = source.ReadBoolean();
                            instance.free_reroll_available = flag;
                            continue;
                        }
                        // Field 4 sets next_quest_frame, overwriting any earlier value.
                        case 4:
                        {
                            if (instance == null)
                            {
                                DailyQuestState dailyQuestState4 = new DailyQuestState();
                                ProtoReader.NoteObject(dailyQuestState4, source);
                                instance = dailyQuestState4;
                            }
                            uint num = source.ReadUInt32();
                            instance.next_quest_frame = num;
                            continue;
                        }
                        // Field 5 sets next_weekly_quest_frame, overwriting any earlier value.
                        case 5:
                        {
                            if (instance == null)
                            {
                                DailyQuestState dailyQuestState5 = new DailyQuestState();
                                ProtoReader.NoteObject(dailyQuestState5, source);
                                instance = dailyQuestState5;
                            }
                            uint num = source.ReadUInt32();
                            instance.next_weekly_quest_frame = num;
                            continue;
                        }
                    }
                    // Field numbers other than 1 to 5 are kept as extension data for the next
                    // Write.
                    if (instance == null)
                    {
                        DailyQuestState dailyQuestState6 = new DailyQuestState();
                        ProtoReader.NoteObject(dailyQuestState6, source);
                        instance = dailyQuestState6;
                    }
                    source.AppendExtensionData(instance);
                }
                // An empty payload still yields a new, registered DailyQuestState.
                if (instance == null)
                {
                    DailyQuestState dailyQuestState7 = new DailyQuestState();
                    ProtoReader.NoteObject(dailyQuestState7, source);
                    instance = dailyQuestState7;
                }
                return instance;
            }
            /// <summary>
            /// DailyQuestState.Opcode is written as 201 under field 1.
            /// </summary>
            private static void Write(DailyQuestState.Opcode x, ProtoWriter dest)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                switch (x)
                {
                    case DailyQuestState.Opcode.OPCODE:
                        ProtoWriter.WriteInt32(201, dest);
                        break;
                    default:
                        ProtoWriter.ThrowEnumException(dest, x);
                        break;
                }
            }
            /// <summary>
            /// 201 is the only number accepted.
            /// </summary>
            private static DailyQuestState.Opcode Read(DailyQuestState.Opcode x, ProtoReader source)
            {
                int num;
                DailyQuestState.Opcode value = default (DailyQuestState.Opcode);
                switch (num = source.ReadInt32())
                {
                    case 201:
                        value = DailyQuestState.Opcode.OPCODE;
                        break;
                    default:
                        source.ThrowEnumException(typeof(DailyQuestState.Opcode), num);
                        break;
                }
                return value;
            }
            /// <summary>
            /// Writes DatabaseInfo's two optional counters, open_connections under field 1 and
            /// target_open_connections under field 2, each only when its Specified flag is set,
            /// then extension data. With neither flag set and no extension data the message is
            /// empty.
            /// </summary>
            private static void Write(DatabaseInfo instance, ProtoWriter writer)
            {
                if ((object) instance.GetType() != (object)typeof(DatabaseInfo))
                {
                    TypeModel.ThrowUnexpectedSubtype(typeof(DatabaseInfo), instance.GetType());
                }
                // Presence comes from the flag: open_connections of 0 with the flag set is
                // written, while a nonzero value without the flag is dropped.
                if (instance.open_connectionsSpecified)
                {
                    uint num = instance.open_connections;
                    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                    ProtoWriter.WriteUInt32(num, writer);
                }
                // target_open_connections follows the same flag rule independently, so either
                // field can appear without the other.
                if (instance.target_open_connectionsSpecified)
                {
                    uint num2 = instance.target_open_connections;
                    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                    ProtoWriter.WriteUInt32(num2, writer);
                }
                // Extension data follows the known fields, the same order every message Write in
                // this file uses.
                ProtoWriter.AppendExtensionData(instance, writer);
            }
    }
}
