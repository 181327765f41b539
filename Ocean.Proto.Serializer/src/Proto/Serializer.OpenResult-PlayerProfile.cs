/*
 * Encodes and decodes several network message types in the protobuf wire format through the
 * ProtoBuf reader and writer, with one static Write and Read overload per type, chosen by argument
 * type. Each message Read walks field headers until the reader reports none left, creates its
 * object on the first field seen and registers it with NoteObject, and stores unknown field
 * numbers as extension data. Each message Write appends that extension data after its known
 * fields. Nested messages (Vector3, Resource, Achievement) are framed by StartSubItem and
 * EndSubItem around a recursive call to the matching overload. The Opcode overloads map each
 * message's single enum member to a fixed number and throw on any other value, and optional
 * scalars carry a Specified flag that Read sets and Write checks.
 */
namespace Ocean.Proto
{
    public sealed partial class Serializer : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Decodes an OpenResult from the current reader scope, filling the instance passed in when
        /// there is one and creating it otherwise. Fields 1 and 2 are repeated, field 3 is an
        /// optional scalar, and any other field number goes to extension data. The return value is
        /// non-null even for an empty message.
        /// </summary>
        private static OpenResult Read(OpenResult value, ProtoBuf.ProtoReader reader)
        {
            int field;
            // ReadFieldHeader returns 0 at the end of the current scope (the whole input, or the
            // enclosing sub-item), which ends the loop. Fields may arrive in any order and may
            // repeat, and each branch ends with continue so a header is handled by exactly one
            // branch.
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                if (field == 1)
                {
                    // The object is created on first use rather than up front, so an instance
                    // supplied by the caller is filled in place. NoteObject registers the new
                    // instance with the reader before any of its fields are set; the same three
                    // steps recur in every branch below.
                    if (value == null)
                    {
                        OpenResult created = new OpenResult();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    // When transient_id already holds a list, elements are appended to it, so
                    // several occurrences of field 1 add to the list rather than replace one
                    // another.
                    System.Collections.Generic.List<uint> ids = value.transient_id;
                    if (ids == null)
                    {
                        ids = new System.Collections.Generic.List<uint>();
                    }
                    // Repeated uints can arrive unpacked or packed. For values 3 and 300 under
                    // field 1, unpacked is 08 03 08 AC 02, with a header before each element.
                    // Packed is 0A 03 03 AC 02: one length-delimited block (wire type String)
                    // holding the varints back to back.
                    if (reader.WireType != ProtoBuf.WireType.String)
                    {
                        // FieldNumber is captured so TryReadFieldHeader consumes the next header
                        // only when it repeats this same field. A header for a different field is
                        // left for the outer loop to read.
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            ids.Add(reader.ReadUInt32());
                        } while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    else
                    {
                        // Packed branch: HasSubValue keeps returning true until the block's length
                        // prefix is used up. EndSubItem then returns the reader to the enclosing
                        // message scope.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                        {
                            ids.Add(reader.ReadUInt32());
                        }
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                    continue;
                }
                if (field == 2)
                {
                    if (value == null)
                    {
                        OpenResult created = new OpenResult();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    // Resource elements are length-delimited sub-messages, so there is no packed
                    // branch here. Consecutive field 2 entries are read in a single do/while, one
                    // sub-item per element.
                    System.Collections.Generic.List<Ocean.Proto.Resource> resources = value.resources;
                    if (resources == null)
                    {
                        resources = new System.Collections.Generic.List<Ocean.Proto.Resource>();
                    }
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Each element is decoded with a null seed, so no existing Resource is
                        // passed in to receive the new fields. The StartSubItem/EndSubItem pair
                        // around the call limits the nested Read to this element's bytes.
                        Ocean.Proto.Resource resource = Read((Ocean.Proto.Resource)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        resources.Add(resource);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                if (field == 3)
                {
                    if (value == null)
                    {
                        OpenResult created = new OpenResult();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    // inventory_slots is optional. Setting its Specified flag records that field 3
                    // was on the wire, which separates a transmitted 0 from an absent field.
                    uint slots = reader.ReadUInt32();
                    value.inventory_slots = slots;
                    value.inventory_slotsSpecified = true;
                    continue;
                }
                // Reached for any field number without its own branch. The object is created here
                // too because an unknown field can be the first one in the message.
                if (value == null)
                {
                    OpenResult created = new OpenResult();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                // The raw field is kept on the object so a later Write can emit it again through
                // ProtoWriter.AppendExtensionData.
                reader.AppendExtensionData(value);
            }
            // Reached only when the message had no fields at all. Creating the object here keeps
            // the return value non-null.
            if (value == null)
            {
                OpenResult created = new OpenResult();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                value = created;
            }
            return value;
        }

        /// <summary>
        /// Writes the opcode as a field 1 varint. OPCODE maps to 106, giving tag byte 0x08 ((1
        /// &lt;&lt; 3) | 0) followed by 0x6A, since 106 fits in one varint byte. Any other enum
        /// value, such as an integer cast to the enum, goes to ThrowEnumException.
        /// </summary>
        private static void Write(OpenResult.Opcode value, ProtoBuf.ProtoWriter writer)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            if (value == OpenResult.Opcode.OPCODE)
            {
                ProtoBuf.ProtoWriter.WriteInt32(106, writer);
            }
            else
            {
                ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
            }
        }

        /// <summary>
        /// Reads only the value, so the caller must already have consumed the field header that the
        /// matching Write emits. The number 106 becomes OPCODE, and any other number is passed to
        /// ThrowEnumException with the enum type.
        /// </summary>
        private static OpenResult.Opcode Read(OpenResult.Opcode value, ProtoBuf.ProtoReader reader)
        {
            OpenResult.Opcode result = default(OpenResult.Opcode);
            int number = reader.ReadInt32();
            if (number == 106)
            {
                result = OpenResult.Opcode.OPCODE;
            }
            else
            {
                reader.ThrowEnumException(typeof(OpenResult.Opcode), number);
            }
            return result;
        }

        /// <summary>
        /// OutOfSync has no declared fields, so writing it emits only the extension data captured
        /// when it was read.
        /// </summary>
        private static void Write(OutOfSync value, ProtoBuf.ProtoWriter writer)
        {
            // The exact-type check rejects instances of derived classes. This overload encodes
            // only the layout of OutOfSync itself, so a derived object would be written without
            // its extra state. Each message Write below begins with the same check.
            if (value.GetType() != typeof(OutOfSync))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(OutOfSync), value.GetType());
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
        }

        /// <summary>
        /// Every field of an OutOfSync is unknown to this reader, so each one is copied into
        /// extension data. An empty message still returns a fresh instance.
        /// </summary>
        private static OutOfSync Read(OutOfSync value, ProtoBuf.ProtoReader reader)
        {
            while (reader.ReadFieldHeader() > 0)
            {
                if (value == null)
                {
                    OutOfSync created = new OutOfSync();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                reader.AppendExtensionData(value);
            }
            if (value == null)
            {
                OutOfSync created = new OutOfSync();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                value = created;
            }
            return value;
        }

        /// <summary>
        /// OPCODE maps to 15, which is written as the two bytes 08 0F.
        /// </summary>
        private static void Write(OutOfSync.Opcode value, ProtoBuf.ProtoWriter writer)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            if (value == OutOfSync.Opcode.OPCODE)
            {
                ProtoBuf.ProtoWriter.WriteInt32(15, writer);
            }
            else
            {
                ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
            }
        }

        /// <summary>
        /// Mirrors the writer above: only 15 is accepted, and the field header must already have
        /// been consumed.
        /// </summary>
        private static OutOfSync.Opcode Read(OutOfSync.Opcode value, ProtoBuf.ProtoReader reader)
        {
            OutOfSync.Opcode result = default(OutOfSync.Opcode);
            int number = reader.ReadInt32();
            if (number == 15)
            {
                result = OutOfSync.Opcode.OPCODE;
            }
            else
            {
                reader.ThrowEnumException(typeof(OutOfSync.Opcode), number);
            }
            return result;
        }

        /// <summary>
        /// Emits fields in the order 1, 2, then 4 through 13; no field 3 is written. object_id,
        /// orientation, turret_orientation and turret_pitch are written on every call, even when
        /// zero. The other scalars depend on their Specified flags, and the two vectors are written
        /// only when non-null.
        /// </summary>
        private static void Write(PhysUpdate value, ProtoBuf.ProtoWriter writer)
        {
            if (value.GetType() != typeof(PhysUpdate))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PhysUpdate), value.GetType());
            }
            uint objectId = value.object_id;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(objectId, writer);
            Ocean.Proto.Vector3 position = value.position;
            // One token variable serves both nested vectors. Each StartSubItem/EndSubItem pair
            // must close before the next opens, because the writer completes the sub-message's
            // length prefix at EndSubItem.
            ProtoBuf.SubItemToken token;
            if (position != null)
            {
                // Wire type String means length-delimited, so position's tag is (2 << 3) | 2 =
                // 0x12, followed by the length and bytes of the Vector3 body.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                token = ProtoBuf.ProtoWriter.StartSubItem(position, writer);
                Write(position, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            float orientation = value.orientation;
            // Floats use Fixed32: four little-endian bytes after tag (4 << 3) | 5 = 0x25. Since
            // orientation is unconditional, an orientation of 0.0 still costs five bytes.
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(orientation, writer);
            // angular_velocity is written only when its Specified flag is set, which Read does on
            // receiving field 5. A value assigned without setting the flag is left out of the
            // output.
            if (value.angular_velocitySpecified)
            {
                float angularVelocity = value.angular_velocity;
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Fixed32, writer);
                ProtoBuf.ProtoWriter.WriteSingle(angularVelocity, writer);
            }
            if (value.timestampSpecified)
            {
                uint timestamp = value.timestamp;
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(timestamp, writer);
            }
            if (value.throttleSpecified)
            {
                float throttle = value.throttle;
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Fixed32, writer);
                ProtoBuf.ProtoWriter.WriteSingle(throttle, writer);
            }
            // velocity follows the same framing as position under field 8 (tag 0x42) and reuses
            // the token declared above.
            Ocean.Proto.Vector3 velocity = value.velocity;
            if (velocity != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
                token = ProtoBuf.ProtoWriter.StartSubItem(velocity, writer);
                Write(velocity, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            float turretOrientation = value.turret_orientation;
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(turretOrientation, writer);
            if (value.turret_angular_velocitySpecified)
            {
                float turretAngularVelocity = value.turret_angular_velocity;
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Fixed32, writer);
                ProtoBuf.ProtoWriter.WriteSingle(turretAngularVelocity, writer);
            }
            // input_latency is the only optional varint in this message; the remaining optional
            // fields are floats.
            if (value.input_latencySpecified)
            {
                uint inputLatency = value.input_latency;
                ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(inputLatency, writer);
            }
            float turretPitch = value.turret_pitch;
            ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(turretPitch, writer);
            if (value.turret_pitch_velocitySpecified)
            {
                float turretPitchVelocity = value.turret_pitch_velocity;
                ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Fixed32, writer);
                ProtoBuf.ProtoWriter.WriteSingle(turretPitchVelocity, writer);
            }
            // Captured unknown fields are written last, after every known field, so a PhysUpdate
            // that is read and written again keeps them.
            ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
        }

        /// <summary>
        /// Fills a PhysUpdate from the current scope. For a repeated scalar field the last
        /// occurrence wins, and optional fields also set their Specified flags. Field 3 has no
        /// branch, so it falls through to extension data like any other unknown number.
        /// </summary>
        private static PhysUpdate Read(PhysUpdate value, ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                if (field == 1)
                {
                    if (value == null)
                    {
                        PhysUpdate created = new PhysUpdate();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    value.object_id = reader.ReadUInt32();
                    continue;
                }
                if (field == 2)
                {
                    if (value == null)
                    {
                        PhysUpdate created = new PhysUpdate();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    // The current position is passed as the seed to the Vector3 Read, and the
                    // result is assigned back only when non-null. A null result therefore leaves
                    // the existing position in place.
                    Ocean.Proto.Vector3 current = value.position;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    Ocean.Proto.Vector3 position = Read(current, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (position != null)
                    {
                        value.position = position;
                    }
                    continue;
                }
                if (field == 4)
                {
                    if (value == null)
                    {
                        PhysUpdate created = new PhysUpdate();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    // orientation has no Specified flag, and Write emits it on every call
                    // regardless.
                    value.orientation = reader.ReadSingle();
                    continue;
                }
                if (field == 5)
                {
                    if (value == null)
                    {
                        PhysUpdate created = new PhysUpdate();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    value.angular_velocity = reader.ReadSingle();
                    value.angular_velocitySpecified = true;
                    continue;
                }
                if (field == 6)
                {
                    if (value == null)
                    {
                        PhysUpdate created = new PhysUpdate();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    value.timestamp = reader.ReadUInt32();
                    value.timestampSpecified = true;
                    continue;
                }
                if (field == 7)
                {
                    if (value == null)
                    {
                        PhysUpdate created = new PhysUpdate();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    value.throttle = reader.ReadSingle();
                    value.throttleSpecified = true;
                    continue;
                }
                if (field == 8)
                {
                    if (value == null)
                    {
                        PhysUpdate created = new PhysUpdate();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    // velocity uses the same seeded read and non-null assignment as position in
                    // field 2.
                    Ocean.Proto.Vector3 current = value.velocity;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    Ocean.Proto.Vector3 velocity = Read(current, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (velocity != null)
                    {
                        value.velocity = velocity;
                    }
                    continue;
                }
                if (field == 9)
                {
                    if (value == null)
                    {
                        PhysUpdate created = new PhysUpdate();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    // turret_orientation, like turret_pitch in field 12, has no Specified flag,
                    // matching the unconditional writes in Write.
                    value.turret_orientation = reader.ReadSingle();
                    continue;
                }
                if (field == 10)
                {
                    if (value == null)
                    {
                        PhysUpdate created = new PhysUpdate();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    value.turret_angular_velocity = reader.ReadSingle();
                    value.turret_angular_velocitySpecified = true;
                    continue;
                }
                if (field == 11)
                {
                    if (value == null)
                    {
                        PhysUpdate created = new PhysUpdate();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    value.input_latency = reader.ReadUInt32();
                    value.input_latencySpecified = true;
                    continue;
                }
                if (field == 12)
                {
                    if (value == null)
                    {
                        PhysUpdate created = new PhysUpdate();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    value.turret_pitch = reader.ReadSingle();
                    continue;
                }
                if (field == 13)
                {
                    if (value == null)
                    {
                        PhysUpdate created = new PhysUpdate();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    value.turret_pitch_velocity = reader.ReadSingle();
                    value.turret_pitch_velocitySpecified = true;
                    continue;
                }
                if (value == null)
                {
                    PhysUpdate created = new PhysUpdate();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                // Unknown fields, including field 3, are kept on the object for later re-emission.
                reader.AppendExtensionData(value);
            }
            if (value == null)
            {
                PhysUpdate created = new PhysUpdate();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                value = created;
            }
            return value;
        }

        /// <summary>
        /// OPCODE maps to 25, which is written as 08 19.
        /// </summary>
        private static void Write(PhysUpdate.Opcode value, ProtoBuf.ProtoWriter writer)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            if (value == PhysUpdate.Opcode.OPCODE)
            {
                ProtoBuf.ProtoWriter.WriteInt32(25, writer);
            }
            else
            {
                ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
            }
        }

        /// <summary>
        /// Only 25 is accepted; any other number goes to ThrowEnumException.
        /// </summary>
        private static PhysUpdate.Opcode Read(PhysUpdate.Opcode value, ProtoBuf.ProtoReader reader)
        {
            PhysUpdate.Opcode result = default(PhysUpdate.Opcode);
            int number = reader.ReadInt32();
            if (number == 25)
            {
                result = PhysUpdate.Opcode.OPCODE;
            }
            else
            {
                reader.ThrowEnumException(typeof(PhysUpdate.Opcode), number);
            }
            return result;
        }

        /// <summary>
        /// All three fields are unconditional uints. For crew_member_id 7, level 3 and talent_index
        /// 0 the body is 08 07 10 03 18 00, followed by any extension data.
        /// </summary>
        private static void Write(PickTalent value, ProtoBuf.ProtoWriter writer)
        {
            if (value.GetType() != typeof(PickTalent))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PickTalent), value.GetType());
            }
            uint crewMemberId = value.crew_member_id;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(crewMemberId, writer);
            uint level = value.level;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(level, writer);
            uint talentIndex = value.talent_index;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(talentIndex, writer);
            ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
        }

        /// <summary>
        /// For each field the last occurrence wins. A field absent from the wire leaves the
        /// property as it was on the seed or the new instance.
        /// </summary>
        private static PickTalent Read(PickTalent value, ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                if (field == 1)
                {
                    if (value == null)
                    {
                        PickTalent created = new PickTalent();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    value.crew_member_id = reader.ReadUInt32();
                    continue;
                }
                if (field == 2)
                {
                    if (value == null)
                    {
                        PickTalent created = new PickTalent();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    value.level = reader.ReadUInt32();
                    continue;
                }
                if (field == 3)
                {
                    if (value == null)
                    {
                        PickTalent created = new PickTalent();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    value.talent_index = reader.ReadUInt32();
                    continue;
                }
                if (value == null)
                {
                    PickTalent created = new PickTalent();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                reader.AppendExtensionData(value);
            }
            if (value == null)
            {
                PickTalent created = new PickTalent();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                value = created;
            }
            return value;
        }

        /// <summary>
        /// 150 needs more than seven bits, so after the 0x08 tag it is written as the two varint
        /// bytes 0x96 0x01.
        /// </summary>
        private static void Write(PickTalent.Opcode value, ProtoBuf.ProtoWriter writer)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            if (value == PickTalent.Opcode.OPCODE)
            {
                ProtoBuf.ProtoWriter.WriteInt32(150, writer);
            }
            else
            {
                ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
            }
        }

        /// <summary>
        /// Only 150 maps to OPCODE; any other number goes to ThrowEnumException.
        /// </summary>
        private static PickTalent.Opcode Read(PickTalent.Opcode value, ProtoBuf.ProtoReader reader)
        {
            PickTalent.Opcode result = default(PickTalent.Opcode);
            int number = reader.ReadInt32();
            if (number == 150)
            {
                result = PickTalent.Opcode.OPCODE;
            }
            else
            {
                reader.ThrowEnumException(typeof(PickTalent.Opcode), number);
            }
            return result;
        }

        /// <summary>
        /// Writes fields 1 through 15 in order. Scalar uints and win_rate_30d are unconditional,
        /// name requires a non-null string, and the lists are skipped when null and otherwise
        /// produce one entry per element. The two guild fields depend on Specified flags.
        /// </summary>
        private static void Write(PlayerProfile value, ProtoBuf.ProtoWriter writer)
        {
            if (value.GetType() != typeof(PlayerProfile))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PlayerProfile), value.GetType());
            }
            uint userId = value.user_id;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(userId, writer);
            // A null name is skipped, so an absent name and a null name encode the same way. An
            // empty string is still written, as 12 00.
            string name = value.name;
            if (name != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(name, writer);
            }
            uint captainLevel = value.captain_level;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(captainLevel, writer);
            uint infamy = value.infamy;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(infamy, writer);
            uint battleCount = value.battle_count;
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(battleCount, writer);
            uint winCount = value.win_count;
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(winCount, writer);
            uint kills = value.kills;
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(kills, writer);
            // Repeated uints are written unpacked, with a header before each element. Ships 3 and
            // 300 become 40 03 40 AC 02; the Read below also accepts the packed form 42 03 03 AC
            // 02.
            System.Collections.Generic.List<uint> favouriteShips = value.favourite_ships;
            if (favouriteShips != null)
            {
                foreach (uint ship in favouriteShips)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteUInt32(ship, writer);
                }
            }
            System.Collections.Generic.List<uint> favouriteItems = value.favourite_items;
            if (favouriteItems != null)
            {
                foreach (uint item in favouriteItems)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteUInt32(item, writer);
                }
            }
            // Field 10 as Fixed32 gets tag (10 << 3) | 5 = 0x55 and is written even when the rate
            // is 0.
            float winRate = value.win_rate_30d;
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(winRate, writer);
            // Each achievement becomes its own length-delimited field 11 entry (tag 0x5A), with
            // the body produced by the Achievement writer at the end of this file.
            System.Collections.Generic.List<Ocean.Proto.PlayerProfile.Achievement> achievements = value.achievements;
            if (achievements != null)
            {
                foreach (Ocean.Proto.PlayerProfile.Achievement achievement in achievements)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(achievement, writer);
                    Write(achievement, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            uint country = value.country;
            ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(country, writer);
            // guild_name is written only when its Specified flag is set and the string is
            // non-null. If either condition fails, field 13 is omitted.
            if (value.guild_nameSpecified)
            {
                string guildName = value.guild_name;
                if (guildName != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(guildName, writer);
                }
            }
            // guild_id depends only on its Specified flag, so a flagged guild_id of 0 is still
            // written.
            if (value.guild_idSpecified)
            {
                uint guildId = value.guild_id;
                ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(guildId, writer);
            }
            uint topInfamy = value.top_infamy;
            ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(topInfamy, writer);
            ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
        }

        /// <summary>
        /// Fills a PlayerProfile from the current scope. Scalars take the last occurrence, lists
        /// append, and field numbers without a branch go to extension data. guild_name and guild_id
        /// set their Specified flags so a later Write emits them.
        /// </summary>
        private static PlayerProfile Read(PlayerProfile value, ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                if (field == 1)
                {
                    if (value == null)
                    {
                        PlayerProfile created = new PlayerProfile();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    value.user_id = reader.ReadUInt32();
                    continue;
                }
                if (field == 2)
                {
                    if (value == null)
                    {
                        PlayerProfile created = new PlayerProfile();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    // The string is assigned only when non-null, so the last field 2 carrying a
                    // string replaces any earlier name.
                    string name = reader.ReadString();
                    if (name != null)
                    {
                        value.name = name;
                    }
                    continue;
                }
                if (field == 3)
                {
                    if (value == null)
                    {
                        PlayerProfile created = new PlayerProfile();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    value.captain_level = reader.ReadUInt32();
                    continue;
                }
                if (field == 4)
                {
                    if (value == null)
                    {
                        PlayerProfile created = new PlayerProfile();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    value.infamy = reader.ReadUInt32();
                    continue;
                }
                if (field == 5)
                {
                    if (value == null)
                    {
                        PlayerProfile created = new PlayerProfile();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    value.battle_count = reader.ReadUInt32();
                    continue;
                }
                if (field == 6)
                {
                    if (value == null)
                    {
                        PlayerProfile created = new PlayerProfile();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    value.win_count = reader.ReadUInt32();
                    continue;
                }
                if (field == 7)
                {
                    if (value == null)
                    {
                        PlayerProfile created = new PlayerProfile();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    value.kills = reader.ReadUInt32();
                    continue;
                }
                if (field == 8)
                {
                    if (value == null)
                    {
                        PlayerProfile created = new PlayerProfile();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    // favourite_ships uses the same packed-or-unpacked handling as transient_id in
                    // the OpenResult reader, appending to the existing list when one is present.
                    System.Collections.Generic.List<uint> ships = value.favourite_ships;
                    if (ships == null)
                    {
                        ships = new System.Collections.Generic.List<uint>();
                    }
                    if (reader.WireType != ProtoBuf.WireType.String)
                    {
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            ships.Add(reader.ReadUInt32());
                        } while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    else
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                        {
                            ships.Add(reader.ReadUInt32());
                        }
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                    continue;
                }
                if (field == 9)
                {
                    if (value == null)
                    {
                        PlayerProfile created = new PlayerProfile();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    // favourite_items follows the same two encodings under field 9 (unpacked tag
                    // 0x48, packed tag 0x4A).
                    System.Collections.Generic.List<uint> items = value.favourite_items;
                    if (items == null)
                    {
                        items = new System.Collections.Generic.List<uint>();
                    }
                    if (reader.WireType != ProtoBuf.WireType.String)
                    {
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            items.Add(reader.ReadUInt32());
                        } while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    else
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                        {
                            items.Add(reader.ReadUInt32());
                        }
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                    continue;
                }
                if (field == 10)
                {
                    if (value == null)
                    {
                        PlayerProfile created = new PlayerProfile();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    value.win_rate_30d = reader.ReadSingle();
                    continue;
                }
                if (field == 11)
                {
                    if (value == null)
                    {
                        PlayerProfile created = new PlayerProfile();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    // Each achievement is read with a null seed inside its own sub-item, so every
                    // field 11 entry becomes a separate list element in the order it arrived.
                    System.Collections.Generic.List<Ocean.Proto.PlayerProfile.Achievement> achievements = value.achievements;
                    if (achievements == null)
                    {
                        achievements = new System.Collections.Generic.List<Ocean.Proto.PlayerProfile.Achievement>();
                    }
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        Ocean.Proto.PlayerProfile.Achievement achievement = Read((Ocean.Proto.PlayerProfile.Achievement)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        achievements.Add(achievement);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                if (field == 12)
                {
                    if (value == null)
                    {
                        PlayerProfile created = new PlayerProfile();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    value.country = reader.ReadUInt32();
                    continue;
                }
                if (field == 13)
                {
                    if (value == null)
                    {
                        PlayerProfile created = new PlayerProfile();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    // guild_nameSpecified is set even when ReadString yields null and the name is
                    // left unchanged, so the flag records that field 13 arrived, not that a value
                    // was stored.
                    string guildName = reader.ReadString();
                    if (guildName != null)
                    {
                        value.guild_name = guildName;
                    }
                    value.guild_nameSpecified = true;
                    continue;
                }
                if (field == 14)
                {
                    if (value == null)
                    {
                        PlayerProfile created = new PlayerProfile();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    // guild_id sets its flag together with the value, so Write emits it again even
                    // when the value is 0.
                    value.guild_id = reader.ReadUInt32();
                    value.guild_idSpecified = true;
                    continue;
                }
                if (field == 15)
                {
                    if (value == null)
                    {
                        PlayerProfile created = new PlayerProfile();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = created;
                    }
                    // top_infamy has no flag and matches the unconditional write of field 15.
                    value.top_infamy = reader.ReadUInt32();
                    continue;
                }
                if (value == null)
                {
                    PlayerProfile created = new PlayerProfile();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                // Field numbers without a branch, such as 16 and above, are kept as extension
                // data.
                reader.AppendExtensionData(value);
            }
            if (value == null)
            {
                PlayerProfile created = new PlayerProfile();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                value = created;
            }
            return value;
        }

        /// <summary>
        /// Achievement has two unconditional uints. For id 5 and count 2 the body is 08 05 10 02,
        /// which the PlayerProfile writer wraps as 5A 04 08 05 10 02.
        /// </summary>
        private static void Write(PlayerProfile.Achievement value, ProtoBuf.ProtoWriter writer)
        {
            if (value.GetType() != typeof(Ocean.Proto.PlayerProfile.Achievement))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Ocean.Proto.PlayerProfile.Achievement), value.GetType());
            }
            uint id = value.id;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(id, writer);
            uint count = value.count;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(count, writer);
            ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
        }
    }
}
