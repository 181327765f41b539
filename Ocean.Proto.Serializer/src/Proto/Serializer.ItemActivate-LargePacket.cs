/*
 * Converts seven message types to and from the protocol buffers wire format through protobuf-net's
 * ProtoWriter and ProtoReader, with one Write/Read overload pair per message and another pair for
 * each message's nested Opcode enum. Each message Write emits its known fields in ascending
 * field-number order. Plain scalars are always written, optional scalars only when their matching
 * Specified flag is set, and reference-typed fields only when non-null, with preserved unknown
 * fields appended last. Each message Read loops over field headers and creates the target object
 * the first time it is needed, registering it with NoteObject. It sets Specified flags for
 * optional fields, stores unrecognised fields as extension data, and never returns null. The
 * Opcode overloads translate a single enum member to a fixed integer and throw on any other value.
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
        /// Serialises an ItemActivate into the writer's current message or sub-item, producing
        /// field headers and values directly; the caller owns framing, such as any enclosing length
        /// prefix. The message must be non-null, since the first statement calls GetType on it.
        /// </summary>
        private static void Write(ItemActivate message, ProtoBuf.ProtoWriter writer) {
            // Only the exact ItemActivate type is accepted: a derived instance would carry members
            // this encoder knows nothing about, so ThrowUnexpectedSubtype raises an exception
            // before anything is written.
            if ((object) ( message).GetType() != typeof(ItemActivate)) TypeModel.ThrowUnexpectedSubtype(typeof(ItemActivate) ,(message).GetType());
            {
                // skill_index and timestamp have no Specified flag, so they are always emitted,
                // even when zero. A varint header for field 1 is the single byte 0x08, (1 << 3) |
                // 0, and a value such as 300 then takes two bytes, 0xAC 0x02.
                uint skillIndex = message.skill_index;
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(skillIndex, writer);
                uint timestamp = message.timestamp;
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(timestamp, writer);
                // Optional floats are written only when their Specified flag is set, so a
                // direction of 0 with the flag cleared produces no bytes at all. When present, the
                // Fixed32 header for field 3 is 0x1D, (3 << 3) | 5, followed by exactly four bytes
                // of IEEE single, whatever the value.
                if (message.directionSpecified)
                {
                        float direction = message.direction;
                        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, writer);
                        ProtoBuf.ProtoWriter.WriteSingle(direction, writer);
                }
                if (message.rangeSpecified)
                {
                        float range = message.range;
                        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed32, writer);
                        ProtoBuf.ProtoWriter.WriteSingle(range, writer);
                }
                {
                        // position is a nested message sent as a length-delimited field 5 with
                        // header byte 0x2A. A null reference simply omits the field, so a reader
                        // leaves whatever position the target already had.
                        Vector3 position = message.position;
                        if (object.ReferenceEquals(position, null)) {
                        } else {
                            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                            // StartSubItem reserves the length prefix for the nested Vector3 and
                            // EndSubItem fills it in once the body is written. The token must be
                            // passed back to EndSubItem on the same writer, and the two calls must
                            // nest properly around the Vector3 Write call.
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(position, writer);
                            Write((Vector3) position, writer);
                            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                        }
                }
                {
                        // velocity follows the same null-skip and sub-item framing as position,
                        // but uses field number 6.
                        Vector3 velocity = message.velocity;
                        if (object.ReferenceEquals(velocity, null)) {
                        } else {
                            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(velocity, writer);
                            Write((Vector3) velocity, writer);
                            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                        }
                }
                // player_id is optional: it is written only when player_idSpecified is true. The
                // Read side sets that flag whenever field 7 arrives, so a decoded message
                // round-trips with the same presence.
                if (message.player_idSpecified)
                {
                        uint playerId = message.player_id;
                        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteUInt32(playerId, writer);
                }
                // cooldown_end is written unconditionally, between the optional fields 7 and 9,
                // which keeps the output in ascending field-number order.
                uint cooldownEnd = message.cooldown_end;
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(cooldownEnd, writer);
                if (message.gravitySpecified)
                {
                        float gravity = message.gravity;
                        ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Fixed32, writer);
                        ProtoBuf.ProtoWriter.WriteSingle(gravity, writer);
                }
                if (message.userdataSpecified)
                {
                        uint userdata = message.userdata;
                        ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteUInt32(userdata, writer);
                }
                // A null angles list writes nothing, and an empty list also writes nothing because
                // the loop body never runs, so a reader cannot tell the two apart.
                if (message.angles != null)
                {
                    var anglesD = message.angles;
                        foreach (float value in anglesD)
                        {
                            // Each angle gets its own field-11 header (byte 0x5D) followed by four
                            // float bytes, which is the unpacked repeated encoding. For example,
                            // three angles cost 3 × (1 + 4) = 15 bytes, and element order is kept.
                            ProtoBuf.ProtoWriter.WriteFieldHeader(11, WireType.Fixed32, writer);
                            ProtoBuf.ProtoWriter.WriteSingle(value, writer);
                        }
                }
                if (message.activation_sequenceSpecified)
                {
                        uint activationSequence = message.activation_sequence;
                        ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteUInt32(activationSequence, writer);
                }
                // Unknown fields captured by an earlier Read are re-emitted after all known
                // fields. This lets a message pass through this code without losing data it does
                // not understand.
                ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) message, writer);
            }
        }
        /// <summary>
        /// Decodes ItemActivate fields from the reader until its current message or sub-item ends.
        /// When message is non-null, the fields are merged into that instance. When it is null, a
        /// new one is created on the first field, or at the end if the input is empty.
        /// </summary>
        private static ItemActivate Read(ItemActivate message, ProtoBuf.ProtoReader reader) {
            int field;
            // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends
            // the loop. Each case consumes exactly its own value and uses continue to fetch the
            // next header, so fields may arrive in any order.
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                    switch (field)
                    {
                        case 1:
                            {
                                {
                                    // The instance is created lazily inside each case, so an input
                                    // with fields never builds an object it does not use.
                                    // NoteObject records the new object with the reader, which
                                    // protobuf-net uses for its object tracking. This registration
                                    // has to happen before any field is assigned.
                                    if (object.ReferenceEquals(message, null))
                                    {
                                        ItemActivate created = new ItemActivate();
                                        ProtoBuf.ProtoReader.NoteObject( created, reader);
                                        message = created;
                                    }
                                    uint skillIndex;
                                    skillIndex = reader.ReadUInt32();
                                    message.@skill_index = skillIndex;
                                    // A repeated scalar field overwrites the earlier value, so the
                                    // last occurrence on the wire wins; the same holds for
                                    // timestamp and the other single-valued fields below.
                                    continue;
                                }
                            }
                        case 2:
                            {
                                {
                                    if (object.ReferenceEquals(message, null))
                                    {
                                        ItemActivate created = new ItemActivate();
                                        ProtoBuf.ProtoReader.NoteObject( created, reader);
                                        message = created;
                                    }
                                    uint timestamp;
                                    timestamp = reader.ReadUInt32();
                                    message.timestamp = timestamp;
                                    continue;
                                }
                            }
                        case 3:
                            {
                                {
                                    if (object.ReferenceEquals(message, null))
                                    {
                                        ItemActivate created = new ItemActivate();
                                        ProtoBuf.ProtoReader.NoteObject( created, reader);
                                        message = created;
                                    }
                                    float direction;
                                    direction = reader.ReadSingle();
                                    message.direction = direction;
                                    // Reading an optional field also marks it present. Because
                                    // Write checks this flag, a value decoded here, including 0,
                                    // will be written back out.
                                    message.directionSpecified = true;
                                    continue;
                                }
                            }
                        case 4:
                            {
                                {
                                    if (object.ReferenceEquals(message, null))
                                    {
                                        ItemActivate created = new ItemActivate();
                                        ProtoBuf.ProtoReader.NoteObject( created, reader);
                                        message = created;
                                    }
                                    float range;
                                    range = reader.ReadSingle();
                                    message.range = range;
                                    message.rangeSpecified = true;
                                    continue;
                                }
                            }
                        // The nested position is read inside its own sub-item: StartSubItem reads
                        // the length prefix and limits the inner Read to that many bytes, and
                        // EndSubItem checks that exactly that span was consumed.
                        case 5:
                            {
                                {
                                    Vector3 position;
                                    {
                                        if (object.ReferenceEquals(message, null))
                                    {
                                        ItemActivate created = new ItemActivate();
                                        ProtoBuf.ProtoReader.NoteObject( created, reader);
                                        message = created;
                                    }
                                        // The current position, possibly null, is handed to the
                                        // Vector3 Read overload, so a second field-5 occurrence
                                        // decodes against the value set by the first instead of
                                        // starting from a blank object.
                                        Vector3 existing = (message.@position);
                                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                        Vector3 read = (Read(existing, reader));
                                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                        position = read;
                                    }
                                    // The assignment is guarded, so a null result never clears a
                                    // position that is already present.
                                    if (position!=null) message.@position = position;
                                }
                                continue;
                            }
                        // velocity uses the same existing-value, sub-item and non-null-assign
                        // steps as position, but for field 6.
                        case 6:
                            {
                                {
                                    Vector3 velocity;
                                    {
                                        if (object.ReferenceEquals(message, null))
                                    {
                                        ItemActivate created = new ItemActivate();
                                        ProtoBuf.ProtoReader.NoteObject( created, reader);
                                        message = created;
                                    }
                                        Vector3 existing = (message.@velocity);
                                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                        Vector3 read = (Read(existing, reader));
                                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                        velocity = read;
                                    }
                                    if (velocity!=null) message.@velocity = velocity;
                                }
                                continue;
                            }
                        case 7:
                            {
                                {
                                    if (object.ReferenceEquals(message, null))
                                    {
                                        ItemActivate created = new ItemActivate();
                                        ProtoBuf.ProtoReader.NoteObject( created, reader);
                                        message = created;
                                    }
                                    uint playerId;
                                    playerId = reader.ReadUInt32();
                                    message.player_id = playerId;
                                    // Decoding field 7 sets both the value and player_idSpecified,
                                    // matching the flag Write checks.
                                    message.player_idSpecified = true;
                                    continue;
                                }
                            }
                        // cooldown_end has no presence flag; if field 8 is absent, the member
                        // keeps whatever the instance already held.
                        case 8:
                            {
                                {
                                    if (object.ReferenceEquals(message, null))
                                    {
                                        ItemActivate created = new ItemActivate();
                                        ProtoBuf.ProtoReader.NoteObject( created, reader);
                                        message = created;
                                    }
                                    uint cooldownEnd;
                                    cooldownEnd = reader.ReadUInt32();
                                    message.cooldown_end = cooldownEnd;
                                    continue;
                                }
                            }
                        case 9:
                            {
                                {
                                    if (object.ReferenceEquals(message, null))
                                    {
                                        ItemActivate created = new ItemActivate();
                                        ProtoBuf.ProtoReader.NoteObject( created, reader);
                                        message = created;
                                    }
                                    float gravity;
                                    gravity = reader.ReadSingle();
                                    message.gravity = gravity;
                                    message.gravitySpecified = true;
                                    continue;
                                }
                            }
                        case 10:
                            {
                                {
                                    if (object.ReferenceEquals(message, null))
                                    {
                                        ItemActivate created = new ItemActivate();
                                        ProtoBuf.ProtoReader.NoteObject( created, reader);
                                        message = created;
                                    }
                                    uint userdata;
                                    userdata = reader.ReadUInt32();
                                    message.userdata = userdata;
                                    message.userdataSpecified = true;
                                    continue;
                                }
                            }
                        // Field 11 may arrive in either repeated encoding, and both branches add
                        // to the same list in wire order.
                        case 11:
                            {
                                {
                                    if (object.ReferenceEquals(message, null))
                                    {
                                        ItemActivate created = new ItemActivate();
                                        ProtoBuf.ProtoReader.NoteObject( created, reader);
                                        message = created;
                                    }
                                    // If the instance has no angles list yet, a fresh List<float>
                                    // is used so the decoded values have somewhere to go.
                                    var anglesD = message.angles;
                                    if (object.ReferenceEquals(anglesD, null)) {
                                        anglesD = new List<float>();
                                    }
                                    // A wire type other than String means the unpacked form, which
                                    // Write produces: one Fixed32 value per header.
                                    if (reader.WireType != ProtoBuf.WireType.String) 
                                    {
                                        // FieldNumber is captured so TryReadFieldHeader can keep
                                        // consuming back-to-back field-11 entries in one pass. It
                                        // stops at the first header with a different number, which
                                        // the outer loop then handles.
                                        int repeatedField = reader.FieldNumber;
                                        do
                                        {
                                            anglesD.Add(reader.ReadSingle());
                                        } while (reader.TryReadFieldHeader(repeatedField));
                                    }
                                    else 
                                    {
                                        // The String wire type means the packed form: one
                                        // length-prefixed block of consecutive four-byte floats.
                                        // For example, a 12-byte block yields three angles.
                                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                        // HasSubValue stays true while bytes remain inside the
                                        // sub-item, and EndSubItem then confirms the block was
                                        // consumed exactly.
                                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Fixed32, reader)) 
                                        {
                                            anglesD.Add(reader.ReadSingle());
                                        }
                                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                    }
                                    continue;
                                }
                            }
                        case 12:
                            {
                                {
                                    if (object.ReferenceEquals(message, null))
                                    {
                                        ItemActivate created = new ItemActivate();
                                        ProtoBuf.ProtoReader.NoteObject( created, reader);
                                        message = created;
                                    }
                                    uint activationSequence;
                                    activationSequence = reader.ReadUInt32();
                                    message.activation_sequence = activationSequence;
                                    message.activation_sequenceSpecified = true;
                                    continue;
                                }
                            }
                        // Field numbers this code does not recognise, such as 13 or above, are not
                        // dropped: AppendExtensionData stores the raw field on the message so that
                        // Write can re-emit it.
                        default:
                            {
                                if (object.ReferenceEquals(message, null))
                                {
                                    ItemActivate created = new ItemActivate();
                                    ProtoBuf.ProtoReader.NoteObject( created, reader);
                                    message = created;
                                }
                                reader.AppendExtensionData(message);
                                continue;
                            }
                    }
            }
            // An empty input, or a sub-item of length zero, produces no field headers; this step
            // still returns a fresh default instance, so callers never receive null.
            if (object.ReferenceEquals(message, null))
            {
                ItemActivate created = new ItemActivate();
                ProtoBuf.ProtoReader.NoteObject( created, reader);
                message = created;
            }
            return message;
        }
        /// <summary>
        /// Encodes an ItemActivate.Opcode as field 1 with a varint value. Unlike the Read
        /// counterpart, this writes its own field header.
        /// </summary>
        private static void Write(ItemActivate.Opcode opcode, ProtoBuf.ProtoWriter writer) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            // Only the OPCODE member has a wire value, 43. Any other numeric value cast to this
            // enum reaches the default branch, and ThrowEnumException raises an exception instead
            // of writing an unmapped integer.
            switch (opcode)
            {
                case ItemActivate.Opcode.OPCODE:
                    {
                        ProtoBuf.ProtoWriter.WriteInt32((int) (43), writer);
                        break;
                    }
                default:
                    {
                        ProtoBuf.ProtoWriter.ThrowEnumException(writer,  (opcode));
                        break;
                    }
            }
        }
        /// <summary>
        /// Reads only the value: the caller must already have consumed the field header, because
        /// this begins straight with ReadInt32. The opcode argument plays no part in the result.
        /// </summary>
        private static ItemActivate.Opcode Read(ItemActivate.Opcode opcode, ProtoBuf.ProtoReader reader) {
            ItemActivate.Opcode result = default(ItemActivate.Opcode);
            // The raw integer is matched exactly: 43 becomes OPCODE, and any other value,
            // including 0, goes to ThrowEnumException instead of producing the enum's default.
            int wireValue = reader.ReadInt32();
            switch (wireValue)
            {
                case (int) (43):
                    {
                        result = ItemActivate.Opcode.OPCODE;
                        break;
                    }
                default:
                    {
                        reader.ThrowEnumException(typeof(ItemActivate.Opcode), wireValue);
                        break;
                    }
            }
            // Returned only after a successful match, because the default branch throws before
            // reaching here.
            return result;
        }
        /// <summary>
        /// Serialises an ItemActivationSequence, rejecting null or derived instances the same way
        /// as the other message writers.
        /// </summary>
        private static void Write(ItemActivationSequence message, ProtoBuf.ProtoWriter writer) {
            if ((object) ( message).GetType() != typeof(ItemActivationSequence)) TypeModel.ThrowUnexpectedSubtype(typeof(ItemActivationSequence) ,(message).GetType());
            {
                // user_data (field 1) and activation_sequence (field 2) are always written, zero
                // included. Only activation_time is gated by a Specified flag.
                uint userData = message.user_data;
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(userData, writer);
                uint activationSequence = message.activation_sequence;
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(activationSequence, writer);
                // activation_time is written as field 3 only when activation_timeSpecified is
                // true.
                if (message.activation_timeSpecified)
                {
                        uint activationTime = message.activation_time;
                        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteUInt32(activationTime, writer);
                }
                // Preserved unknown fields go out last, after field 3.
                ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) message, writer);
            }
        }
        /// <summary>
        /// Decodes ItemActivationSequence using the same lazy-create, last-value-wins and
        /// extension-capture loop as the other message readers. Merging into a supplied instance
        /// leaves absent fields untouched.
        /// </summary>
        private static ItemActivationSequence Read(ItemActivationSequence message, ProtoBuf.ProtoReader reader) {
            int field;
            // Decoding stops at the end of the current message or sub-item, not at any particular
            // field, so the three fields may appear in any order or not at all.
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                    switch (field)
                    {
                        case 1:
                            {
                                {
                                    if (object.ReferenceEquals(message, null))
                                    {
                                        ItemActivationSequence created = new ItemActivationSequence();
                                        ProtoBuf.ProtoReader.NoteObject( created, reader);
                                        message = created;
                                    }
                                    uint userData;
                                    userData = reader.ReadUInt32();
                                    message.user_data = userData;
                                    continue;
                                }
                            }
                        case 2:
                            {
                                {
                                    if (object.ReferenceEquals(message, null))
                                    {
                                        ItemActivationSequence created = new ItemActivationSequence();
                                        ProtoBuf.ProtoReader.NoteObject( created, reader);
                                        message = created;
                                    }
                                    uint activationSequence;
                                    activationSequence = reader.ReadUInt32();
                                    message.activation_sequence = activationSequence;
                                    continue;
                                }
                            }
                        // Field 3 is the only field here with a presence flag, and decoding it
                        // sets activation_timeSpecified so the value survives a later Write.
                        case 3:
                            {
                                {
                                    if (object.ReferenceEquals(message, null))
                                    {
                                        ItemActivationSequence created = new ItemActivationSequence();
                                        ProtoBuf.ProtoReader.NoteObject( created, reader);
                                        message = created;
                                    }
                                    uint activationTime;
                                    activationTime = reader.ReadUInt32();
                                    message.activation_time = activationTime;
                                    message.activation_timeSpecified = true;
                                    continue;
                                }
                            }
                        // Any field other than 1 to 3 is kept as extension data on the message.
                        default:
                            {
                                if (object.ReferenceEquals(message, null))
                                {
                                    ItemActivationSequence created = new ItemActivationSequence();
                                    ProtoBuf.ProtoReader.NoteObject( created, reader);
                                    message = created;
                                }
                                reader.AppendExtensionData(message);
                                continue;
                            }
                    }
            }
            // Guarantees a non-null result even when the input held no fields.
            if (object.ReferenceEquals(message, null))
            {
                ItemActivationSequence created = new ItemActivationSequence();
                ProtoBuf.ProtoReader.NoteObject( created, reader);
                message = created;
            }
            return message;
        }
        /// <summary>
        /// Writes field 1 with the fixed value 224 for the single OPCODE member; any other enum
        /// value throws through ThrowEnumException.
        /// </summary>
        private static void Write(ItemActivationSequence.Opcode opcode, ProtoBuf.ProtoWriter writer) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            switch (opcode)
            {
                case ItemActivationSequence.Opcode.OPCODE:
                    {
                        ProtoBuf.ProtoWriter.WriteInt32((int) (224), writer);
                        break;
                    }
                default:
                    {
                        ProtoBuf.ProtoWriter.ThrowEnumException(writer,  (opcode));
                        break;
                    }
            }
        }
        /// <summary>
        /// Expects the header already consumed by the caller. Only the integer 224 is accepted, and
        /// every other value throws.
        /// </summary>
        private static ItemActivationSequence.Opcode Read(ItemActivationSequence.Opcode opcode, ProtoBuf.ProtoReader reader) {
            ItemActivationSequence.Opcode result = default(ItemActivationSequence.Opcode);
            int wireValue = reader.ReadInt32();
            switch (wireValue)
            {
                case (int) (224):
                    {
                        result = ItemActivationSequence.Opcode.OPCODE;
                        break;
                    }
                default:
                    {
                        reader.ThrowEnumException(typeof(ItemActivationSequence.Opcode), wireValue);
                        break;
                    }
            }
            return result;
        }
        /// <summary>
        /// Serialises a Join: client_id, xp and team are always written, username only when
        /// non-null, and infamy only when infamySpecified is set.
        /// </summary>
        private static void Write(Join message, ProtoBuf.ProtoWriter writer) {
            // The subtype check throws for any type derived from Join, and a null message fails on
            // the GetType call itself.
            if ((object) ( message).GetType() != typeof(Join)) TypeModel.ThrowUnexpectedSubtype(typeof(Join) ,(message).GetType());
            {
                uint clientId = message.client_id;
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(clientId, writer);
                {
                        // A null username omits field 2 entirely, while an empty string is still
                        // written as field 2 with a zero length prefix. The two cases therefore
                        // differ on the wire.
                        string username = message.username;
                        if (object.ReferenceEquals(username, null)) {
                        } else {
                            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                            // WriteString encodes the text as UTF-8 after a varint byte-length
                            // prefix, so for example "abc" becomes 0x12 0x03 followed by three
                            // bytes.
                            ProtoBuf.ProtoWriter.WriteString(username, writer);
                        }
                }
                // infamy is optional and emitted as field 3 only when infamySpecified is true.
                if (message.infamySpecified)
                {
                        uint infamy = message.infamy;
                        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteUInt32(infamy, writer);
                }
                // xp and team follow as fields 4 and 5 with no presence check.
                uint xp = message.xp;
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(xp, writer);
                uint team = message.team;
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(team, writer);
                // Unknown fields captured earlier are appended after field 5.
                ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) message, writer);
            }
        }
        /// <summary>
        /// Decodes Join, merging into a supplied instance or building one lazily. Unrecognised
        /// fields are kept as extension data.
        /// </summary>
        private static Join Read(Join message, ProtoBuf.ProtoReader reader) {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                    switch (field)
                    {
                        case 1:
                            {
                                {
                                    if (object.ReferenceEquals(message, null))
                                    {
                                        Join created = new Join();
                                        ProtoBuf.ProtoReader.NoteObject( created, reader);
                                        message = created;
                                    }
                                    uint clientId;
                                    clientId = reader.ReadUInt32();
                                    message.client_id = clientId;
                                    continue;
                                }
                            }
                        // Field 2 is read as a length-prefixed string; a later occurrence replaces
                        // an earlier one.
                        case 2:
                            {
                                {
                                    string username;
                                    {
                                        if (object.ReferenceEquals(message, null))
                                    {
                                        Join created = new Join();
                                        ProtoBuf.ProtoReader.NoteObject( created, reader);
                                        message = created;
                                    }
                                        string read = (reader.ReadString());
                                        username = read;
                                    }
                                    // The null guard keeps an existing username when the read
                                    // yields no string.
                                    if (username!=null) message.@username = username;
                                }
                                continue;
                            }
                        case 3:
                            {
                                {
                                    if (object.ReferenceEquals(message, null))
                                    {
                                        Join created = new Join();
                                        ProtoBuf.ProtoReader.NoteObject( created, reader);
                                        message = created;
                                    }
                                    uint infamy;
                                    infamy = reader.ReadUInt32();
                                    message.infamy = infamy;
                                    // infamySpecified is set alongside the value so a round trip
                                    // keeps field 3.
                                    message.infamySpecified = true;
                                    continue;
                                }
                            }
                        case 4:
                            {
                                {
                                    if (object.ReferenceEquals(message, null))
                                    {
                                        Join created = new Join();
                                        ProtoBuf.ProtoReader.NoteObject( created, reader);
                                        message = created;
                                    }
                                    uint xp;
                                    xp = reader.ReadUInt32();
                                    message.xp = xp;
                                    continue;
                                }
                            }
                        case 5:
                            {
                                {
                                    if (object.ReferenceEquals(message, null))
                                    {
                                        Join created = new Join();
                                        ProtoBuf.ProtoReader.NoteObject( created, reader);
                                        message = created;
                                    }
                                    uint team;
                                    team = reader.ReadUInt32();
                                    message.team = team;
                                    continue;
                                }
                            }
                        // Fields beyond 5 are preserved on the message instead of being skipped.
                        default:
                            {
                                if (object.ReferenceEquals(message, null))
                                {
                                    Join created = new Join();
                                    ProtoBuf.ProtoReader.NoteObject( created, reader);
                                    message = created;
                                }
                                reader.AppendExtensionData(message);
                                continue;
                            }
                    }
            }
            // With no fields at all, a default Join is still returned.
            if (object.ReferenceEquals(message, null))
            {
                Join created = new Join();
                ProtoBuf.ProtoReader.NoteObject( created, reader);
                message = created;
            }
            return message;
        }
        /// <summary>
        /// Join.Opcode is encoded as field 1 with value 6; unmapped values throw.
        /// </summary>
        private static void Write(Join.Opcode opcode, ProtoBuf.ProtoWriter writer) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            switch (opcode)
            {
                case Join.Opcode.OPCODE:
                    {
                        ProtoBuf.ProtoWriter.WriteInt32((int) (6), writer);
                        break;
                    }
                default:
                    {
                        ProtoBuf.ProtoWriter.ThrowEnumException(writer,  (opcode));
                        break;
                    }
            }
        }
        /// <summary>
        /// Reads the bare value, with no header, and accepts only 6; anything else throws.
        /// </summary>
        private static Join.Opcode Read(Join.Opcode opcode, ProtoBuf.ProtoReader reader) {
            Join.Opcode result = default(Join.Opcode);
            int wireValue = reader.ReadInt32();
            switch (wireValue)
            {
                case (int) (6):
                    {
                        result = Join.Opcode.OPCODE;
                        break;
                    }
                default:
                    {
                        reader.ThrowEnumException(typeof(Join.Opcode), wireValue);
                        break;
                    }
            }
            return result;
        }
        /// <summary>
        /// Serialises a JoinGroup, whose only known field is Group.
        /// </summary>
        private static void Write(JoinGroup message, ProtoBuf.ProtoWriter writer) {
            if ((object) ( message).GetType() != typeof(JoinGroup)) TypeModel.ThrowUnexpectedSubtype(typeof(JoinGroup) ,(message).GetType());
            {
                ulong group = message.Group;
                // Group uses the Fixed64 wire type, so it always occupies a one-byte header (0x09)
                // plus eight bytes, even when the value is 0 or 1. It is written unconditionally.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Fixed64, writer);
                ProtoBuf.ProtoWriter.WriteUInt64(group, writer);
                ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) message, writer);
            }
        }
        /// <summary>
        /// Decodes JoinGroup; field 1 sets Group and any other field is kept as extension data.
        /// </summary>
        private static JoinGroup Read(JoinGroup message, ProtoBuf.ProtoReader reader) {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                    switch (field)
                    {
                        case 1:
                            {
                                {
                                    if (object.ReferenceEquals(message, null))
                                    {
                                        JoinGroup created = new JoinGroup();
                                        ProtoBuf.ProtoReader.NoteObject( created, reader);
                                        message = created;
                                    }
                                    ulong group;
                                    // ReadUInt64 decodes according to the wire type of the
                                    // incoming header.
                                    group = reader.ReadUInt64();
                                    // A repeated field 1 overwrites the earlier value, so the last
                                    // Group on the wire wins.
                                    message.Group = group;
                                    continue;
                                }
                            }
                        default:
                            {
                                if (object.ReferenceEquals(message, null))
                                {
                                    JoinGroup created = new JoinGroup();
                                    ProtoBuf.ProtoReader.NoteObject( created, reader);
                                    message = created;
                                }
                                reader.AppendExtensionData(message);
                                continue;
                            }
                    }
            }
            // An empty input still yields a non-null JoinGroup whose Group keeps its default.
            if (object.ReferenceEquals(message, null))
            {
                JoinGroup created = new JoinGroup();
                ProtoBuf.ProtoReader.NoteObject( created, reader);
                message = created;
            }
            return message;
        }
        /// <summary>
        /// Writes field 1 with the value 168 for OPCODE and throws for any other enum value.
        /// </summary>
        private static void Write(JoinGroup.Opcode opcode, ProtoBuf.ProtoWriter writer) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            switch (opcode)
            {
                case JoinGroup.Opcode.OPCODE:
                    {
                        ProtoBuf.ProtoWriter.WriteInt32((int) (168), writer);
                        break;
                    }
                default:
                    {
                        ProtoBuf.ProtoWriter.ThrowEnumException(writer,  (opcode));
                        break;
                    }
            }
        }
        /// <summary>
        /// Header already consumed by the caller; the value 168 maps to OPCODE and any other value
        /// throws.
        /// </summary>
        private static JoinGroup.Opcode Read(JoinGroup.Opcode opcode, ProtoBuf.ProtoReader reader) {
            JoinGroup.Opcode result = default(JoinGroup.Opcode);
            int wireValue = reader.ReadInt32();
            switch (wireValue)
            {
                case (int) (168):
                    {
                        result = JoinGroup.Opcode.OPCODE;
                        break;
                    }
                default:
                    {
                        reader.ThrowEnumException(typeof(JoinGroup.Opcode), wireValue);
                        break;
                    }
            }
            return result;
        }
        /// <summary>
        /// JoinMatchmaking has no known fields, so writing it emits only any preserved extension
        /// data. An instance without extension data therefore encodes to zero bytes.
        /// </summary>
        private static void Write(JoinMatchmaking message, ProtoBuf.ProtoWriter writer) {
            if ((object) ( message).GetType() != typeof(JoinMatchmaking)) TypeModel.ThrowUnexpectedSubtype(typeof(JoinMatchmaking) ,(message).GetType());
            {
                // The subtype check above still runs first, so derived types are rejected even
                // though nothing else is written.
                ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) message, writer);
            }
        }
        /// <summary>
        /// Every field header is treated as unknown: each field is stored as extension data on the
        /// message, which is created lazily on the first field.
        /// </summary>
        private static JoinMatchmaking Read(JoinMatchmaking message, ProtoBuf.ProtoReader reader) {
            int field;
            // There is no switch here because no field number is recognised, so each header goes
            // straight to AppendExtensionData until the message ends.
            while ((field = reader.ReadFieldHeader()) > 0)
                {
                {
                    if (object.ReferenceEquals(message, null))
                    {
                        JoinMatchmaking created = new JoinMatchmaking();
                        ProtoBuf.ProtoReader.NoteObject( created, reader);
                        message = created;
                    }
                        reader.AppendExtensionData(message);
                    continue;
                    }
                }
            // A zero-length input, the normal encoding for this message, takes this path and
            // returns a fresh instance.
            if (object.ReferenceEquals(message, null))
            {
                JoinMatchmaking created = new JoinMatchmaking();
                ProtoBuf.ProtoReader.NoteObject( created, reader);
                message = created;
            }
            return message;
        }
        /// <summary>
        /// Writes field 1 with value 10 for OPCODE; any other value throws.
        /// </summary>
        private static void Write(JoinMatchmaking.Opcode opcode, ProtoBuf.ProtoWriter writer) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            switch (opcode)
            {
                case JoinMatchmaking.Opcode.OPCODE:
                    {
                        ProtoBuf.ProtoWriter.WriteInt32((int) (10), writer);
                        break;
                    }
                default:
                    {
                        ProtoBuf.ProtoWriter.ThrowEnumException(writer,  (opcode));
                        break;
                    }
            }
        }
        /// <summary>
        /// Reads the bare value, with no header; only 10 is accepted, and any other value throws.
        /// </summary>
        private static JoinMatchmaking.Opcode Read(JoinMatchmaking.Opcode opcode, ProtoBuf.ProtoReader reader) {
            JoinMatchmaking.Opcode result = default(JoinMatchmaking.Opcode);
            int wireValue = reader.ReadInt32();
            switch (wireValue)
            {
                case (int) (10):
                    {
                        result = JoinMatchmaking.Opcode.OPCODE;
                        break;
                    }
                default:
                    {
                        reader.ThrowEnumException(typeof(JoinMatchmaking.Opcode), wireValue);
                        break;
                    }
            }
            return result;
        }
        /// <summary>
        /// Serialises a KickFromGroup: group_type as field 1, mapped to a small integer, then user
        /// as field 2, both unconditionally.
        /// </summary>
        private static void Write(KickFromGroup message, ProtoBuf.ProtoWriter writer) {
            if ((object) ( message).GetType() != typeof(KickFromGroup)) TypeModel.ThrowUnexpectedSubtype(typeof(KickFromGroup) ,(message).GetType());
            {
                // The field-1 header is written before the value is checked, so if the value turns
                // out to be unmapped, the exception is raised after the header is already in the
                // output.
                Ocean.Data.Group.Type groupType = message.group_type;
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                {
                    Ocean.Data.Group.Type mapped =  (groupType);
                    // Only the five Ocean.Data.Group.Type values 0 to 4 are accepted, each written
                    // as the same integer. For example, the value 3 is written as varint 3, while
                    // a cast value such as 7 falls through to ThrowEnumException. object.Equals
                    // compares the boxed enum values.
                    if (object.Equals(mapped, (Ocean.Data.Group.Type) ( 0))) ProtoBuf.ProtoWriter.WriteInt32((int) (0), writer); else if (object.Equals(mapped, (Ocean.Data.Group.Type) ( 1))) ProtoBuf.ProtoWriter.WriteInt32((int) (1), writer); else if (object.Equals(mapped, (Ocean.Data.Group.Type) ( 2))) ProtoBuf.ProtoWriter.WriteInt32((int) (2), writer); else if (object.Equals(mapped, (Ocean.Data.Group.Type) ( 3))) ProtoBuf.ProtoWriter.WriteInt32((int) (3), writer); else if (object.Equals(mapped, (Ocean.Data.Group.Type) ( 4))) ProtoBuf.ProtoWriter.WriteInt32((int) (4), writer); else ProtoBuf.ProtoWriter.ThrowEnumException(writer, groupType);
                }
                // user is always written as field 2, even when zero.
                uint user = message.user;
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(user, writer);
                ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) message, writer);
            }
        }
        /// <summary>
        /// Decodes KickFromGroup, translating the field-1 integer back into Ocean.Data.Group.Type.
        /// </summary>
        private static KickFromGroup Read(KickFromGroup message, ProtoBuf.ProtoReader reader) {
            // This local starts at the enum default and is reassigned on every field-1 occurrence
            // before being stored, so only a value actually read is ever written to the message.
            Ocean.Data.Group.Type groupType = default(Ocean.Data.Group.Type);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                    switch (field)
                    {
                        case 1:
                            {
                                {
                                    if (object.ReferenceEquals(message, null))
                                    {
                                        KickFromGroup created = new KickFromGroup();
                                        ProtoBuf.ProtoReader.NoteObject( created, reader);
                                        message = created;
                                    }
                                    {
                                        // The mirror of the Write mapping: integers 0 to 4 become
                                        // the enum values with the same numbers.
                                        int wireValue = reader.ReadInt32();
                                        switch ( wireValue)
                                        {
                                            case (int) (0):            groupType = (Ocean.Data.Group.Type) ( 0); break;
                                            case (int) (1):            groupType = (Ocean.Data.Group.Type) ( 1); break;
                                            case (int) (2):            groupType = (Ocean.Data.Group.Type) ( 2); break;
                                            case (int) (3):            groupType = (Ocean.Data.Group.Type) ( 3); break;
                                            case (int) (4):            groupType = (Ocean.Data.Group.Type) ( 4); break;
                                            // Any other integer, such as 5 or a negative value,
                                            // throws instead of producing an unmapped enum value.
                                            default:            reader.ThrowEnumException(typeof(Ocean.Data.Group.Type), wireValue);  break;
                                        }
                                    }
                                    // Repeated field-1 occurrences overwrite each other, so the
                                    // last one on the wire wins.
                                    message.group_type = groupType;
                                    continue;
                                }
                            }
                        case 2:
                            {
                                {
                                    if (object.ReferenceEquals(message, null))
                                    {
                                        KickFromGroup created = new KickFromGroup();
                                        ProtoBuf.ProtoReader.NoteObject( created, reader);
                                        message = created;
                                    }
                                    uint user;
                                    user = reader.ReadUInt32();
                                    message.user = user;
                                    continue;
                                }
                            }
                        // Fields other than 1 and 2 are retained as extension data.
                        default:
                            {
                                if (object.ReferenceEquals(message, null))
                                {
                                    KickFromGroup created = new KickFromGroup();
                                    ProtoBuf.ProtoReader.NoteObject( created, reader);
                                    message = created;
                                }
                                reader.AppendExtensionData(message);
                                continue;
                            }
                    }
            }
            // An empty input returns a default KickFromGroup instead of null.
            if (object.ReferenceEquals(message, null))
            {
                KickFromGroup created = new KickFromGroup();
                ProtoBuf.ProtoReader.NoteObject( created, reader);
                message = created;
            }
            return message;
        }
        /// <summary>
        /// Writes field 1 with the value 166 for OPCODE; any other value throws.
        /// </summary>
        private static void Write(KickFromGroup.Opcode opcode, ProtoBuf.ProtoWriter writer) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            switch (opcode)
            {
                case KickFromGroup.Opcode.OPCODE:
                    {
                        ProtoBuf.ProtoWriter.WriteInt32((int) (166), writer);
                        break;
                    }
                default:
                    {
                        ProtoBuf.ProtoWriter.ThrowEnumException(writer,  (opcode));
                        break;
                    }
            }
        }
        /// <summary>
        /// Header already consumed by the caller; accepts only 166, and any other value throws.
        /// </summary>
        private static KickFromGroup.Opcode Read(KickFromGroup.Opcode opcode, ProtoBuf.ProtoReader reader) {
            KickFromGroup.Opcode result = default(KickFromGroup.Opcode);
            int wireValue = reader.ReadInt32();
            switch (wireValue)
            {
                case (int) (166):
                    {
                        result = KickFromGroup.Opcode.OPCODE;
                        break;
                    }
                default:
                    {
                        reader.ThrowEnumException(typeof(KickFromGroup.Opcode), wireValue);
                        break;
                    }
            }
            return result;
        }
        /// <summary>
        /// Serialises a LargePacket: remaining is always written, nested_opcode only when flagged,
        /// and nested_data only when non-null.
        /// </summary>
        private static void Write(LargePacket message, ProtoBuf.ProtoWriter writer) {
            if ((object) ( message).GetType() != typeof(LargePacket)) TypeModel.ThrowUnexpectedSubtype(typeof(LargePacket) ,(message).GetType());
            {
                // remaining is a plain varint, so small counts stay compact; for example, 5 takes
                // the header byte 0x08 plus one value byte.
                uint remaining = message.remaining;
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(remaining, writer);
                // nested_opcode is written as field 2 only when nested_opcodeSpecified is true.
                if (message.nested_opcodeSpecified)
                {
                        uint nestedOpcode = message.nested_opcode;
                        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteUInt32(nestedOpcode, writer);
                }
                {
                        // A null nested_data omits field 3, while a zero-length array is still
                        // written as the header byte 0x1A and a zero length.
                        byte[] nestedData = message.nested_data;
                        if (object.ReferenceEquals(nestedData, null)) {
                        } else {
                            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                            // WriteBytes puts a varint length before the raw bytes, so a 200-byte
                            // payload costs one header byte, two length bytes and 200 data bytes.
                            ProtoBuf.ProtoWriter.WriteBytes(nestedData, writer);
                        }
                }
                // Preserved unknown fields are written after field 3.
                ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) message, writer);
            }
        }
        /// <summary>
        /// Decodes LargePacket, merging into a supplied instance or building one lazily. Field 3 is
        /// accumulated rather than replaced.
        /// </summary>
        private static LargePacket Read(LargePacket message, ProtoBuf.ProtoReader reader) {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                    switch (field)
                    {
                        case 1:
                            {
                                {
                                    if (object.ReferenceEquals(message, null))
                                    {
                                        LargePacket created = new LargePacket();
                                        ProtoBuf.ProtoReader.NoteObject( created, reader);
                                        message = created;
                                    }
                                    uint remaining;
                                    remaining = reader.ReadUInt32();
                                    message.remaining = remaining;
                                    continue;
                                }
                            }
                        case 2:
                            {
                                {
                                    if (object.ReferenceEquals(message, null))
                                    {
                                        LargePacket created = new LargePacket();
                                        ProtoBuf.ProtoReader.NoteObject( created, reader);
                                        message = created;
                                    }
                                    uint nestedOpcode;
                                    nestedOpcode = reader.ReadUInt32();
                                    message.nested_opcode = nestedOpcode;
                                    // Setting nested_opcodeSpecified makes a decoded field 2
                                    // survive a later Write.
                                    message.nested_opcodeSpecified = true;
                                    continue;
                                }
                            }
                        case 3:
                            {
                                {
                                    if (object.ReferenceEquals(message, null))
                                    {
                                        LargePacket created = new LargePacket();
                                        ProtoBuf.ProtoReader.NoteObject( created, reader);
                                        message = created;
                                    }
                                    byte[] nestedData;
                                    {
                                // The current nested_data, possibly null, is passed to AppendBytes
                                // along with the reader.
                                byte[] existing = (message.@nested_data);
                                        // AppendBytes appends the newly read bytes to the existing
                                        // array. For example, an instance already holding 3 bytes
                                        // that reads a 5-byte field 3 ends up with 8 bytes, and
                                        // several field-3 occurrences in one input are joined in
                                        // wire order. When existing is null, the result is just
                                        // the bytes read.
                                        byte[] read = (ProtoBuf.ProtoReader.AppendBytes(existing, reader));
                                        nestedData = read;
                                    }
                                    // The guard means a null result never clears data that is
                                    // already present.
                                    if (nestedData!=null) message.@nested_data = nestedData;
                                }
                                continue;
                            }
                        default:
                            {
                                if (object.ReferenceEquals(message, null))
                                {
                                    LargePacket created = new LargePacket();
                                    ProtoBuf.ProtoReader.NoteObject( created, reader);
                                    message = created;
                                }
                                reader.AppendExtensionData(message);
                                continue;
                            }
                    }
            }
            // With no fields in the input, a default LargePacket is still returned.
            if (object.ReferenceEquals(message, null))
            {
                LargePacket created = new LargePacket();
                ProtoBuf.ProtoReader.NoteObject( created, reader);
                message = created;
            }
            return message;
        }
        /// <summary>
        /// Writes field 1 with the value 107 for OPCODE; any other enum value throws.
        /// </summary>
        private static void Write(LargePacket.Opcode opcode, ProtoBuf.ProtoWriter writer) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            switch (opcode)
            {
                case LargePacket.Opcode.OPCODE:
                    {
                        ProtoBuf.ProtoWriter.WriteInt32((int) (107), writer);
                        break;
                    }
                default:
                    {
                        ProtoBuf.ProtoWriter.ThrowEnumException(writer,  (opcode));
                        break;
                    }
            }
        }
        /// <summary>
        /// Reads the bare opcode value, the header having been consumed by the caller; only 107
        /// maps to OPCODE.
        /// </summary>
        private static LargePacket.Opcode Read(LargePacket.Opcode opcode, ProtoBuf.ProtoReader reader) {
            LargePacket.Opcode result = default(LargePacket.Opcode);
            int wireValue = reader.ReadInt32();
            switch (wireValue)
            {
                case (int) (107):
                    {
                        result = LargePacket.Opcode.OPCODE;
                        break;
                    }
                default:
                    {
                        // Any value other than 107 throws, so the default initial result is never
                        // returned for unknown input.
                        reader.ThrowEnumException(typeof(LargePacket.Opcode), wireValue);
                        break;
                    }
            }
            return result;
        }
    }
}
