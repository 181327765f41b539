/*
 * Converts a set of debug command messages to and from the protobuf wire format, using
 * protobuf-net's ProtoReader and ProtoWriter inside the partial Serializer type model. Each
 * message Write emits its known fields in field-number order, then appends any unknown fields
 * stored on the instance. Each message Read loops over field headers, creates the instance only
 * when needed, and merges the values it decodes into it. Unknown fields seen by a Read are kept
 * through AppendExtensionData, and the matching Write emits them again, so they survive a
 * read-then-write round trip. The nested Opcode enums have writers and readers that accept exactly
 * one numeric value and throw on any other.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace Ocean.Proto
{
    public sealed partial class Serializer : TypeModel
    {
        /// <summary>
        /// Merges a DebugChangeConfig from source into x, or into a new instance when x is null.
        /// Decoding stops when ReadFieldHeader returns zero, which marks the end of the current
        /// message or length-limited sub-message.
        /// </summary>
        private static DebugChangeConfig Read(DebugChangeConfig x, ProtoBuf.ProtoReader source)
        {
            int field;
            // Each pass handles one field. A field number the switch does not match falls through
            // to the extension-data path below the switch instead of failing.
            while ((field = source.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        {
                            // The instance is created only when a field arrives, so an x supplied
                            // by the caller is kept and merged into rather than replaced.
                            // NoteObject registers the new object with the reader before any field
                            // fills it.
                            if (x == null)
                            {
                                DebugChangeConfig created = new DebugChangeConfig();
                                ProtoBuf.ProtoReader.NoteObject(created, source);
                                x = created;
                            }
                            // If ReadString yields null, the check below leaves the earlier
                            // setting in place instead of clearing it.
                            string setting = source.ReadString();
                            if (setting != null)
                            {
                                x.setting = setting;
                            }
                            continue;
                        }
                    case 2:
                        {
                            if (x == null)
                            {
                                DebugChangeConfig created = new DebugChangeConfig();
                                ProtoBuf.ProtoReader.NoteObject(created, source);
                                x = created;
                            }
                            uint uvalue = source.ReadUInt32();
                            // The uvalueSpecified flag records that field 2 was present. A value
                            // of 0 received on the wire is therefore still marked as present.
                            x.uvalue = uvalue;
                            x.uvalueSpecified = true;
                            continue;
                        }
                    case 3:
                        {
                            if (x == null)
                            {
                                DebugChangeConfig created = new DebugChangeConfig();
                                ProtoBuf.ProtoReader.NoteObject(created, source);
                                x = created;
                            }
                            // ReadSingle decodes a 32-bit float. If the field appears more than
                            // once, the last occurrence wins, because each one overwrites fvalue.
                            float fvalue = source.ReadSingle();
                            x.fvalue = fvalue;
                            x.fvalueSpecified = true;
                            continue;
                        }
                }
                // This runs only for field numbers the switch did not handle. An instance is
                // needed first, because AppendExtensionData stores the raw field on that object so
                // a later Write can emit it again.
                if (x == null)
                {
                    DebugChangeConfig created = new DebugChangeConfig();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    x = created;
                }
                source.AppendExtensionData(x);
            }
            // An empty message never enters the loop. In that case a default instance is created
            // here, so the caller never gets null back.
            if (x == null)
            {
                DebugChangeConfig created = new DebugChangeConfig();
                ProtoBuf.ProtoReader.NoteObject(created, source);
                x = created;
            }
            return x;
        }

        /// <summary>
        /// Writes the opcode as field 1 with varint encoding. 10025 is the only value this writer
        /// accepts; any other value raises an enum exception through the writer.
        /// </summary>
        private static void Write(DebugChangeConfig.Opcode value, ProtoBuf.ProtoWriter dest)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            if ((int)value != 10025)
            {
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
            }
            else
            {
                global::ProtoBuf.ProtoWriter.WriteInt32(10025, dest);
            }
        }

        /// <summary>
        /// Reads the opcode from the wire. The result depends only on the decoded integer, not on
        /// the value argument.
        /// </summary>
        private static DebugChangeConfig.Opcode Read(DebugChangeConfig.Opcode value, ProtoBuf.ProtoReader source)
        {
            DebugChangeConfig.Opcode result = default(DebugChangeConfig.Opcode);
            // A raw value of 10025 is cast to the enum and returned. Any other number, for example
            // 10026, goes to ThrowEnumException with the enum type and that number.
            int raw = source.ReadInt32();
            if (raw != 10025)
            {
                source.ThrowEnumException(typeof(DebugChangeConfig.Opcode), raw);
            }
            else
            {
                result = (DebugChangeConfig.Opcode)raw;
            }
            return result;
        }

        /// <summary>
        /// Writes a DebugChangeDefaultLevel. Each optional field is emitted only when its Specified
        /// flag is set, and retained unknown fields are appended last.
        /// </summary>
        private static void Write(DebugChangeDefaultLevel obj, ProtoBuf.ProtoWriter dest)
        {
            // The runtime type must match exactly. A subclass instance is rejected through
            // ThrowUnexpectedSubtype, because this writer only knows the fields of
            // DebugChangeDefaultLevel.
            if ((object)((object)obj).GetType() != typeof(DebugChangeDefaultLevel))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(DebugChangeDefaultLevel), ((object)obj).GetType());
            }
            // Presence is decided by the flag, not by the value. With map_idSpecified true, a
            // map_id of 0 is still written as field 1. With the flag false, even a map_id of 42 is
            // left out.
            if (obj.map_idSpecified)
            {
                uint mapId = obj.map_id;
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(mapId, dest);
            }
            // The name needs both the flag and a non-null string. If map_name is null, field 2 is
            // omitted even though the flag is set.
            if (obj.map_nameSpecified)
            {
                string text = obj.map_name;
                if (text != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                    global::ProtoBuf.ProtoWriter.WriteString(text, dest);
                }
            }
            // Unknown fields captured by an earlier Read are written after the known ones, so they
            // pass through unchanged.
            ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
        }

        /// <summary>
        /// Merges a DebugChangeDefaultLevel from source into x, or into a new instance when x is
        /// null, using the same lazy-creation loop as the other readers in this partial class.
        /// </summary>
        private static DebugChangeDefaultLevel Read(DebugChangeDefaultLevel x, ProtoBuf.ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        {
                            if (x == null)
                            {
                                DebugChangeDefaultLevel created = new DebugChangeDefaultLevel();
                                ProtoBuf.ProtoReader.NoteObject(created, source);
                                x = created;
                            }
                            uint mapId = source.ReadUInt32();
                            x.map_id = mapId;
                            // Setting the flag lets the matching Write emit map_id again, even
                            // when the decoded value is 0.
                            x.map_idSpecified = true;
                            continue;
                        }
                    case 2:
                        {
                            if (x == null)
                            {
                                DebugChangeDefaultLevel created = new DebugChangeDefaultLevel();
                                ProtoBuf.ProtoReader.NoteObject(created, source);
                                x = created;
                            }
                            string mapName = source.ReadString();
                            // When ReadString yields null, the earlier map_name stays in place.
                            if (mapName != null)
                            {
                                x.map_name = mapName;
                            }
                            // The flag is set whenever field 2 appears, whether or not a non-null
                            // string replaced the earlier value.
                            x.map_nameSpecified = true;
                            continue;
                        }
                }
                if (x == null)
                {
                    DebugChangeDefaultLevel created = new DebugChangeDefaultLevel();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    x = created;
                }
                // Field numbers other than 1 and 2 are kept as extension data and are not dropped.
                source.AppendExtensionData(x);
            }
            // Empty input produces a default instance, with both Specified flags left at their
            // default.
            if (x == null)
            {
                DebugChangeDefaultLevel created = new DebugChangeDefaultLevel();
                ProtoBuf.ProtoReader.NoteObject(created, source);
                x = created;
            }
            return x;
        }

        /// <summary>
        /// Opcode writer for DebugChangeDefaultLevel. It emits field 1 as a varint and accepts only
        /// the value 10022.
        /// </summary>
        private static void Write(DebugChangeDefaultLevel.Opcode value, ProtoBuf.ProtoWriter dest)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            if ((int)value != 10022)
            {
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
            }
            else
            {
                global::ProtoBuf.ProtoWriter.WriteInt32(10022, dest);
            }
        }

        private static DebugChangeDefaultLevel.Opcode Read(DebugChangeDefaultLevel.Opcode value, ProtoBuf.ProtoReader source)
        {
            DebugChangeDefaultLevel.Opcode result = default(DebugChangeDefaultLevel.Opcode);
            // Only 10022 is accepted as the opcode. Any other decoded integer raises an enum
            // exception that names this enum type.
            int raw = source.ReadInt32();
            if (raw != 10022)
            {
                source.ThrowEnumException(typeof(DebugChangeDefaultLevel.Opcode), raw);
            }
            else
            {
                result = (DebugChangeDefaultLevel.Opcode)raw;
            }
            return result;
        }

        /// <summary>
        /// Writes a DebugChangeInfamy. absolute_value and delta are separate optional fields, so
        /// one, both or neither may be emitted. The intValue local is reused for both.
        /// </summary>
        private static void Write(DebugChangeInfamy obj, ProtoBuf.ProtoWriter dest)
        {
            int intValue;
            if ((object)((object)obj).GetType() != typeof(DebugChangeInfamy))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(DebugChangeInfamy), ((object)obj).GetType());
            }
            // absolute_value is written as field 1 only when its flag is set. It is written
            // regardless of the delta flag.
            if (obj.absolute_valueSpecified)
            {
                intValue = obj.absolute_value;
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                // WriteInt32 with varint encoding sign-extends negative numbers. An absolute_value
                // of 5 takes one byte, while -1 takes ten bytes on the wire.
                ProtoBuf.ProtoWriter.WriteInt32(intValue, dest);
            }
            // delta follows as field 2, so the output stays in field-number order even when both
            // fields are present.
            if (obj.deltaSpecified)
            {
                intValue = obj.delta;
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(intValue, dest);
            }
            // Unknown fields retained from an earlier read are appended after fields 1 and 2.
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Merges a DebugChangeInfamy from source into x. Field 1 fills absolute_value and field 2
        /// fills delta, each also setting its Specified flag.
        /// </summary>
        private static DebugChangeInfamy Read(DebugChangeInfamy x, ProtoBuf.ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                int intValue;
                switch (field)
                {
                    case 1:
                        {
                            if (x == null)
                            {
                                DebugChangeInfamy created = new DebugChangeInfamy();
                                ProtoBuf.ProtoReader.NoteObject(created, source);
                                x = created;
                            }
                            // A repeated field 1 overwrites the earlier value. Reading 3 and then
                            // 8 leaves absolute_value at 8.
                            intValue = source.ReadInt32();
                            x.absolute_value = intValue;
                            x.absolute_valueSpecified = true;
                            continue;
                        }
                    case 2:
                        {
                            if (x == null)
                            {
                                DebugChangeInfamy created = new DebugChangeInfamy();
                                ProtoBuf.ProtoReader.NoteObject(created, source);
                                x = created;
                            }
                            intValue = source.ReadInt32();
                            // delta is stored as decoded and its flag is set, so even a delta of 0
                            // counts as present when written again.
                            x.delta = intValue;
                            x.deltaSpecified = true;
                            continue;
                        }
                }
                if (x == null)
                {
                    DebugChangeInfamy created = new DebugChangeInfamy();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    x = created;
                }
                // Fields other than 1 and 2 are preserved as extension data on the instance.
                source.AppendExtensionData(x);
            }
            // With no fields at all, the result is a default instance with neither flag set.
            if (x == null)
            {
                DebugChangeInfamy created = new DebugChangeInfamy();
                ProtoBuf.ProtoReader.NoteObject(created, source);
                x = created;
            }
            return x;
        }

        /// <summary>
        /// Opcode writer for DebugChangeInfamy. It emits field 1 as a varint and only the value
        /// 10035 is accepted.
        /// </summary>
        private static void Write(DebugChangeInfamy.Opcode value, ProtoBuf.ProtoWriter dest)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            if ((int)value != 10035)
            {
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
            }
            else
            {
                global::ProtoBuf.ProtoWriter.WriteInt32(10035, dest);
            }
        }

        private static DebugChangeInfamy.Opcode Read(DebugChangeInfamy.Opcode value, ProtoBuf.ProtoReader source)
        {
            DebugChangeInfamy.Opcode result = default(DebugChangeInfamy.Opcode);
            // The decoded integer must equal 10035. Any other value triggers ThrowEnumException
            // for this enum type.
            int raw = source.ReadInt32();
            if (raw != 10035)
            {
                source.ThrowEnumException(typeof(DebugChangeInfamy.Opcode), raw);
            }
            else
            {
                result = (DebugChangeInfamy.Opcode)raw;
            }
            return result;
        }

        /// <summary>
        /// Writes a DebugChangeTeamSize. There is no presence flag, so team_size is always emitted
        /// as field 1, including when it is 0.
        /// </summary>
        private static void Write(DebugChangeTeamSize obj, ProtoBuf.ProtoWriter dest)
        {
            if ((object)((object)obj).GetType() != typeof(DebugChangeTeamSize))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(DebugChangeTeamSize), ((object)obj).GetType());
            }
            // A team_size of 0 is still written as a header followed by a single zero varint byte.
            uint teamSize = obj.team_size;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(teamSize, dest);
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Merges a DebugChangeTeamSize from source into x. The type has one known field, so an
        /// if/else replaces the switch: field 1 sets team_size and anything else becomes extension
        /// data.
        /// </summary>
        private static DebugChangeTeamSize Read(DebugChangeTeamSize x, ProtoBuf.ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                if (field == 1)
                {
                    if (x == null)
                    {
                        DebugChangeTeamSize created = new DebugChangeTeamSize();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        x = created;
                    }
                    // No flag is set here, because the writer sends team_size unconditionally.
                    uint teamSize = source.ReadUInt32();
                    x.team_size = teamSize;
                }
                else
                {
                    if (x == null)
                    {
                        DebugChangeTeamSize created = new DebugChangeTeamSize();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        x = created;
                    }
                    source.AppendExtensionData(x);
                }
            }
            // An empty message yields a default instance whose team_size is 0.
            if (x == null)
            {
                DebugChangeTeamSize created = new DebugChangeTeamSize();
                ProtoBuf.ProtoReader.NoteObject(created, source);
                x = created;
            }
            return x;
        }

        /// <summary>
        /// Opcode writer for DebugChangeTeamSize. It emits field 1 as a varint and accepts only
        /// 10026.
        /// </summary>
        private static void Write(DebugChangeTeamSize.Opcode value, ProtoBuf.ProtoWriter dest)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            if ((int)value != 10026)
            {
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
            }
            else
            {
                global::ProtoBuf.ProtoWriter.WriteInt32(10026, dest);
            }
        }

        private static DebugChangeTeamSize.Opcode Read(DebugChangeTeamSize.Opcode value, ProtoBuf.ProtoReader source)
        {
            DebugChangeTeamSize.Opcode result = default(DebugChangeTeamSize.Opcode);
            // Only 10026 maps to the enum. Any other number raises an enum exception.
            int raw = source.ReadInt32();
            if (raw != 10026)
            {
                source.ThrowEnumException(typeof(DebugChangeTeamSize.Opcode), raw);
            }
            else
            {
                result = (DebugChangeTeamSize.Opcode)raw;
            }
            return result;
        }

        /// <summary>
        /// Writes a DebugCheatItems message with three optional booleans (fields 1, 2 and 5) and
        /// two repeated unsigned lists (fields 3 and 4), in field-number order.
        /// </summary>
        private static void Write(DebugCheatItems obj, ProtoBuf.ProtoWriter dest)
        {
            if ((object)((object)obj).GetType() != typeof(DebugCheatItems))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(DebugCheatItems), ((object)obj).GetType());
            }
            // items is emitted only when itemsSpecified is set. WriteBoolean writes 1 for true and
            // 0 for false.
            if (obj.itemsSpecified)
            {
                bool items = obj.items;
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteBoolean(items, dest);
            }
            // perks is handled the same way under field 2. A false value with the flag set is
            // still written.
            if (obj.perksSpecified)
            {
                bool perks = obj.perks;
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteBoolean(perks, dest);
            }
            // The rarity entries are written unpacked, each with its own field-3 header. For [3,
            // 7], the output is header 3, varint 3, header 3, varint 7. A null or empty list
            // writes nothing.
            List<uint> rarity = obj.rarity;
            if (rarity != null)
            {
                using (List<uint>.Enumerator enumerator = rarity.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        uint current = enumerator.Current;
                        ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
                        ProtoBuf.ProtoWriter.WriteUInt32(current, dest);
                    }
                }
            }
            // evo uses the same unpacked layout under field 4. Element order in the list is kept
            // on the wire.
            List<uint> evo = obj.evo;
            if (evo != null)
            {
                using (List<uint>.Enumerator enumerator = evo.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        uint current = enumerator.Current;
                        ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
                        ProtoBuf.ProtoWriter.WriteUInt32(current, dest);
                    }
                }
            }
            // boxes comes after both lists so the output stays ordered by field number.
            if (obj.boxesSpecified)
            {
                bool boxes = obj.boxes;
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteBoolean(boxes, dest);
            }
            // Unknown fields captured by a previous Read are appended at the end.
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Merges a DebugCheatItems from source into x. Repeated fields 3 and 4 accept both the
        /// packed and the unpacked encoding, while the writer above produces only the unpacked one.
        /// </summary>
        private static DebugCheatItems Read(DebugCheatItems x, ProtoBuf.ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                // Holds the field number for the unpacked list loops, so TryReadFieldHeader keeps
                // reading only entries of that same field.
                int fieldNumber;
                switch (field)
                {
                    case 1:
                        {
                            if (x == null)
                            {
                                DebugCheatItems created = new DebugCheatItems();
                                ProtoBuf.ProtoReader.NoteObject(created, source);
                                x = created;
                            }
                            bool items = source.ReadBoolean();
                            x.items = items;
                            x.itemsSpecified = true;
                            continue;
                        }
                    case 2:
                        {
                            if (x == null)
                            {
                                DebugCheatItems created = new DebugCheatItems();
                                ProtoBuf.ProtoReader.NoteObject(created, source);
                                x = created;
                            }
                            bool perks = source.ReadBoolean();
                            x.perks = perks;
                            x.perksSpecified = true;
                            continue;
                        }
                    case 3:
                        {
                            if (x == null)
                            {
                                DebugCheatItems created = new DebugCheatItems();
                                ProtoBuf.ProtoReader.NoteObject(created, source);
                                x = created;
                            }
                            // When x already has a rarity list, decoded values are appended after
                            // its existing entries rather than replacing them.
                            List<uint> rarity = x.rarity;
                            if (rarity == null)
                            {
                                rarity = new List<uint>();
                            }
                            // A length-delimited wire type means the values are packed into one
                            // block. StartSubItem limits reading to that block, HasSubValue stays
                            // true while bytes remain, and EndSubItem returns to the outer
                            // message. A block containing bytes 03 07 adds 3 and then 7.
                            if (source.WireType == WireType.String)
                            {
                                SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                                while (ProtoBuf.ProtoReader.HasSubValue(WireType.Variant, source))
                                {
                                    rarity.Add(source.ReadUInt32());
                                }
                                ProtoBuf.ProtoReader.EndSubItem(token, source);
                            }
                            else
                            {
                                // In the unpacked form the first value already has its header
                                // consumed. TryReadFieldHeader reads the next header only if it
                                // carries the same field number, so a run of consecutive field-3
                                // entries is read in one pass. A different header is left for the
                                // outer loop.
                                fieldNumber = source.FieldNumber;
                                do rarity.Add(source.ReadUInt32());
                                while (source.TryReadFieldHeader(fieldNumber));
                            }
                            continue;
                        }
                    case 4:
                        {
                            if (x == null)
                            {
                                DebugCheatItems created = new DebugCheatItems();
                                ProtoBuf.ProtoReader.NoteObject(created, source);
                                x = created;
                            }
                            // Same merge rule as rarity: existing evo entries are kept, and
                            // decoded values are added after them.
                            List<uint> evo = x.evo;
                            if (evo == null)
                            {
                                evo = new List<uint>();
                            }
                            // The packed and unpacked branches for evo mirror those of field 3,
                            // using field number 4.
                            if (source.WireType == WireType.String)
                            {
                                SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                                while (ProtoBuf.ProtoReader.HasSubValue(WireType.Variant, source))
                                {
                                    evo.Add(source.ReadUInt32());
                                }
                                ProtoBuf.ProtoReader.EndSubItem(token, source);
                            }
                            else
                            {
                                fieldNumber = source.FieldNumber;
                                do evo.Add(source.ReadUInt32());
                                while (source.TryReadFieldHeader(fieldNumber));
                            }
                            continue;
                        }
                    case 5:
                        {
                            if (x == null)
                            {
                                DebugCheatItems created = new DebugCheatItems();
                                ProtoBuf.ProtoReader.NoteObject(created, source);
                                x = created;
                            }
                            // boxes is set and flagged whenever field 5 appears, so a received
                            // false is written again.
                            bool boxes = source.ReadBoolean();
                            x.boxes = boxes;
                            x.boxesSpecified = true;
                            continue;
                        }
                }
                if (x == null)
                {
                    DebugCheatItems created = new DebugCheatItems();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    x = created;
                }
                // Field numbers outside 1 to 5 are kept as extension data for round-tripping.
                source.AppendExtensionData(x);
            }
            // An empty message returns a default instance with no flags set.
            if (x == null)
            {
                DebugCheatItems created = new DebugCheatItems();
                ProtoBuf.ProtoReader.NoteObject(created, source);
                x = created;
            }
            return x;
        }

        /// <summary>
        /// Opcode writer for DebugCheatItems. It emits field 1 as a varint and accepts only 10043.
        /// </summary>
        private static void Write(DebugCheatItems.Opcode value, ProtoBuf.ProtoWriter dest)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            if ((int)value != 10043)
            {
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
            }
            else
            {
                global::ProtoBuf.ProtoWriter.WriteInt32(10043, dest);
            }
        }

        private static DebugCheatItems.Opcode Read(DebugCheatItems.Opcode value, ProtoBuf.ProtoReader source)
        {
            DebugCheatItems.Opcode result = default(DebugCheatItems.Opcode);
            // Any decoded value other than 10043 raises an enum exception for
            // DebugCheatItems.Opcode.
            int raw = source.ReadInt32();
            if (raw != 10043)
            {
                source.ThrowEnumException(typeof(DebugCheatItems.Opcode), raw);
            }
            else
            {
                result = (DebugCheatItems.Opcode)raw;
            }
            return result;
        }

        /// <summary>
        /// Writes a DebugCheatPerks, which has no known fields. The output consists only of the
        /// unknown fields stored on the instance, and is empty when there are none.
        /// </summary>
        private static void Write(DebugCheatPerks obj, ProtoBuf.ProtoWriter dest)
        {
            if ((object)((object)obj).GetType() != typeof(DebugCheatPerks))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(DebugCheatPerks), ((object)obj).GetType());
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Every field read for DebugCheatPerks is stored as extension data, since no field numbers
        /// are recognised. The instance is created on the first field, or at the end if there were
        /// none.
        /// </summary>
        private static DebugCheatPerks Read(DebugCheatPerks x, ProtoBuf.ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                if (x == null)
                {
                    DebugCheatPerks created = new DebugCheatPerks();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    x = created;
                }
                source.AppendExtensionData(x);
            }
            if (x == null)
            {
                DebugCheatPerks created = new DebugCheatPerks();
                ProtoBuf.ProtoReader.NoteObject(created, source);
                x = created;
            }
            return x;
        }

        /// <summary>
        /// Opcode writer for DebugCheatPerks. It emits field 1 as a varint and only 10044 is
        /// accepted.
        /// </summary>
        private static void Write(DebugCheatPerks.Opcode value, ProtoBuf.ProtoWriter dest)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            if ((int)value != 10044)
            {
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
            }
            else
            {
                global::ProtoBuf.ProtoWriter.WriteInt32(10044, dest);
            }
        }

        private static DebugCheatPerks.Opcode Read(DebugCheatPerks.Opcode value, ProtoBuf.ProtoReader source)
        {
            DebugCheatPerks.Opcode result = default(DebugCheatPerks.Opcode);
            // Only 10044 is accepted as the opcode; any other number triggers an enum exception.
            int raw = source.ReadInt32();
            if (raw != 10044)
            {
                source.ThrowEnumException(typeof(DebugCheatPerks.Opcode), raw);
            }
            else
            {
                result = (DebugCheatPerks.Opcode)raw;
            }
            return result;
        }

        /// <summary>
        /// Writes a DebugCheatShip. item_id has no presence flag and is always emitted as field 1,
        /// even when it is 0.
        /// </summary>
        private static void Write(DebugCheatShip obj, ProtoBuf.ProtoWriter dest)
        {
            if ((object)((object)obj).GetType() != typeof(DebugCheatShip))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(DebugCheatShip), ((object)obj).GetType());
            }
            uint itemId = obj.item_id;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(itemId, dest);
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Merges a DebugCheatShip from source into x. Field 1 sets item_id and is last-wins if it
        /// repeats; other fields become extension data.
        /// </summary>
        private static DebugCheatShip Read(DebugCheatShip x, ProtoBuf.ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                if (field == 1)
                {
                    if (x == null)
                    {
                        DebugCheatShip created = new DebugCheatShip();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        x = created;
                    }
                    uint itemId = source.ReadUInt32();
                    x.item_id = itemId;
                }
                else
                {
                    if (x == null)
                    {
                        DebugCheatShip created = new DebugCheatShip();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        x = created;
                    }
                    source.AppendExtensionData(x);
                }
            }
            // With no fields in the input, item_id stays at its default of 0 on the new instance.
            if (x == null)
            {
                DebugCheatShip created = new DebugCheatShip();
                ProtoBuf.ProtoReader.NoteObject(created, source);
                x = created;
            }
            return x;
        }

        /// <summary>
        /// Opcode writer for DebugCheatShip. It emits field 1 as a varint and accepts only 10028.
        /// </summary>
        private static void Write(DebugCheatShip.Opcode value, ProtoBuf.ProtoWriter dest)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            if ((int)value != 10028)
            {
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
            }
            else
            {
                global::ProtoBuf.ProtoWriter.WriteInt32(10028, dest);
            }
        }

        private static DebugCheatShip.Opcode Read(DebugCheatShip.Opcode value, ProtoBuf.ProtoReader source)
        {
            DebugCheatShip.Opcode result = default(DebugCheatShip.Opcode);
            // A decoded 10028 becomes the enum value. Anything else raises an enum exception.
            int raw = source.ReadInt32();
            if (raw != 10028)
            {
                source.ThrowEnumException(typeof(DebugCheatShip.Opcode), raw);
            }
            else
            {
                result = (DebugCheatShip.Opcode)raw;
            }
            return result;
        }

        /// <summary>
        /// Writes a DebugClearInventory, which has no known fields. Only stored extension data is
        /// emitted.
        /// </summary>
        private static void Write(DebugClearInventory obj, ProtoBuf.ProtoWriter dest)
        {
            if ((object)((object)obj).GetType() != typeof(DebugClearInventory))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(DebugClearInventory), ((object)obj).GetType());
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Every field read for DebugClearInventory goes into extension data. An empty message
        /// still yields an instance.
        /// </summary>
        private static DebugClearInventory Read(DebugClearInventory x, ProtoBuf.ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                if (x == null)
                {
                    DebugClearInventory created = new DebugClearInventory();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    x = created;
                }
                source.AppendExtensionData(x);
            }
            if (x == null)
            {
                DebugClearInventory created = new DebugClearInventory();
                ProtoBuf.ProtoReader.NoteObject(created, source);
                x = created;
            }
            return x;
        }

        /// <summary>
        /// Opcode writer for DebugClearInventory. It emits field 1 as a varint and accepts only
        /// 10047.
        /// </summary>
        private static void Write(DebugClearInventory.Opcode value, ProtoBuf.ProtoWriter dest)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            if ((int)value != 10047)
            {
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
            }
            else
            {
                global::ProtoBuf.ProtoWriter.WriteInt32(10047, dest);
            }
        }

        private static DebugClearInventory.Opcode Read(DebugClearInventory.Opcode value, ProtoBuf.ProtoReader source)
        {
            DebugClearInventory.Opcode result = default(DebugClearInventory.Opcode);
            // Only 10047 passes; every other value raises an enum exception.
            int raw = source.ReadInt32();
            if (raw != 10047)
            {
                source.ThrowEnumException(typeof(DebugClearInventory.Opcode), raw);
            }
            else
            {
                result = (DebugClearInventory.Opcode)raw;
            }
            return result;
        }

        /// <summary>
        /// Writes a DebugDisableTimeout, which carries no known fields. The output is limited to
        /// retained extension data.
        /// </summary>
        private static void Write(DebugDisableTimeout obj, ProtoBuf.ProtoWriter dest)
        {
            if ((object)((object)obj).GetType() != typeof(DebugDisableTimeout))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(DebugDisableTimeout), ((object)obj).GetType());
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// All fields read for DebugDisableTimeout are treated as unknown and stored as extension
        /// data on the instance.
        /// </summary>
        private static DebugDisableTimeout Read(DebugDisableTimeout x, ProtoBuf.ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                if (x == null)
                {
                    DebugDisableTimeout created = new DebugDisableTimeout();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    x = created;
                }
                source.AppendExtensionData(x);
            }
            if (x == null)
            {
                DebugDisableTimeout created = new DebugDisableTimeout();
                ProtoBuf.ProtoReader.NoteObject(created, source);
                x = created;
            }
            return x;
        }

        /// <summary>
        /// Opcode writer for DebugDisableTimeout. It emits field 1 as a varint and accepts only
        /// 10006.
        /// </summary>
        private static void Write(DebugDisableTimeout.Opcode value, ProtoBuf.ProtoWriter dest)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            if ((int)value != 10006)
            {
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
            }
            else
            {
                global::ProtoBuf.ProtoWriter.WriteInt32(10006, dest);
            }
        }

        private static DebugDisableTimeout.Opcode Read(DebugDisableTimeout.Opcode value, ProtoBuf.ProtoReader source)
        {
            DebugDisableTimeout.Opcode result = default(DebugDisableTimeout.Opcode);
            // The decoded integer must be 10006; otherwise ThrowEnumException is called for this
            // enum type.
            int raw = source.ReadInt32();
            if (raw != 10006)
            {
                source.ThrowEnumException(typeof(DebugDisableTimeout.Opcode), raw);
            }
            else
            {
                result = (DebugDisableTimeout.Opcode)raw;
            }
            return result;
        }

        /// <summary>
        /// Writes a DebugDoUpgrade. Both id (field 1) and time (field 2) are always written, with
        /// no presence flags, and one local is reused for the two values.
        /// </summary>
        private static void Write(DebugDoUpgrade obj, ProtoBuf.ProtoWriter dest)
        {
            if ((object)((object)obj).GetType() != typeof(DebugDoUpgrade))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(DebugDoUpgrade), ((object)obj).GetType());
            }
            // id goes first and time second, so the fields appear in ascending order. A time of 0
            // is still written.
            uint uintValue = obj.id;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(uintValue, dest);
            uintValue = obj.time;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(uintValue, dest);
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Merges a DebugDoUpgrade from source into x. A field missing from the input leaves the
        /// value already in x, or the default on a newly created instance.
        /// </summary>
        private static DebugDoUpgrade Read(DebugDoUpgrade x, ProtoBuf.ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                uint uintValue;
                switch (field)
                {
                    case 1:
                        {
                            if (x == null)
                            {
                                DebugDoUpgrade created = new DebugDoUpgrade();
                                ProtoBuf.ProtoReader.NoteObject(created, source);
                                x = created;
                            }
                            // A repeated field 1 replaces the earlier id. Reading 4 and then 9
                            // leaves id at 9.
                            uintValue = source.ReadUInt32();
                            x.id = uintValue;
                            continue;
                        }
                    case 2:
                        {
                            if (x == null)
                            {
                                DebugDoUpgrade created = new DebugDoUpgrade();
                                ProtoBuf.ProtoReader.NoteObject(created, source);
                                x = created;
                            }
                            uintValue = source.ReadUInt32();
                            x.time = uintValue;
                            continue;
                        }
                }
                if (x == null)
                {
                    DebugDoUpgrade created = new DebugDoUpgrade();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    x = created;
                }
                source.AppendExtensionData(x);
            }
            if (x == null)
            {
                DebugDoUpgrade created = new DebugDoUpgrade();
                ProtoBuf.ProtoReader.NoteObject(created, source);
                x = created;
            }
            return x;
        }

        /// <summary>
        /// Opcode writer for DebugDoUpgrade. It emits field 1 as a varint and accepts only 10021.
        /// </summary>
        private static void Write(DebugDoUpgrade.Opcode value, ProtoBuf.ProtoWriter dest)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            if ((int)value != 10021)
            {
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
            }
            else
            {
                global::ProtoBuf.ProtoWriter.WriteInt32(10021, dest);
            }
        }

        private static DebugDoUpgrade.Opcode Read(DebugDoUpgrade.Opcode value, ProtoBuf.ProtoReader source)
        {
            DebugDoUpgrade.Opcode result = default(DebugDoUpgrade.Opcode);
            // Only 10021 is accepted; any other decoded number raises an enum exception.
            int raw = source.ReadInt32();
            if (raw != 10021)
            {
                source.ThrowEnumException(typeof(DebugDoUpgrade.Opcode), raw);
            }
            else
            {
                result = (DebugDoUpgrade.Opcode)raw;
            }
            return result;
        }

        /// <summary>
        /// Writes a DebugDropBuoy, which has no known fields. Only unknown fields stored on the
        /// instance are written.
        /// </summary>
        private static void Write(DebugDropBuoy obj, ProtoBuf.ProtoWriter dest)
        {
            if ((object)((object)obj).GetType() != typeof(DebugDropBuoy))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(DebugDropBuoy), ((object)obj).GetType());
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Every field read for DebugDropBuoy is kept as extension data. An instance is returned
        /// even for empty input.
        /// </summary>
        private static DebugDropBuoy Read(DebugDropBuoy x, ProtoBuf.ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                if (x == null)
                {
                    DebugDropBuoy created = new DebugDropBuoy();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    x = created;
                }
                source.AppendExtensionData(x);
            }
            if (x == null)
            {
                DebugDropBuoy created = new DebugDropBuoy();
                ProtoBuf.ProtoReader.NoteObject(created, source);
                x = created;
            }
            return x;
        }

        /// <summary>
        /// Opcode writer for DebugDropBuoy. It emits field 1 as a varint and accepts only 10018;
        /// any other value raises an enum exception.
        /// </summary>
        private static void Write(DebugDropBuoy.Opcode value, ProtoBuf.ProtoWriter dest)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            if ((int)value != 10018)
            {
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
            }
            else
            {
                global::ProtoBuf.ProtoWriter.WriteInt32(10018, dest);
            }
        }
    }
}
