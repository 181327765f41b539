/*
 * Reads and writes the arena result, arena state, bot and buff messages of the Ocean.Proto model
 * in protobuf wire format, as part of the partial Serializer type model. Message readers loop over
 * field headers until the reader reports none left, creating their target object the first time it
 * is needed, so a caller can pass null and still get an instance back. Message writers emit their
 * known fields in field-number order and finish with any extension data captured during a read.
 * Nested messages are framed by paired StartSubItem and EndSubItem calls around a recursive Read
 * or Write overload: ArenaResult reads Resource and Team items, and Team reads and writes Player
 * items. Each nested Opcode, Result and State enum has its own overload pair that maps members to
 * fixed wire integers and throws on anything unmapped.
 */
namespace Ocean.Proto {
    using System;
    using System.Collections.Generic;
    
    
    public sealed partial class Serializer : ProtoBuf.Meta.TypeModel {
        
        /// <summary>
        /// Builds an ArenaResult by dispatching on each field header in turn. Fields 1 and 8 carry
        /// Resource sub-messages, field 2 carries the Result varint and field 12 carries Team
        /// sub-messages. Every other field number is routed to extension data instead of being
        /// skipped. When the caller passes null, the instance is created by whichever field arrives
        /// first, or after the loop for an empty message.
        /// </summary>
        private static Ocean.Proto.ArenaResult Read(Ocean.Proto.ArenaResult obj, ProtoBuf.ProtoReader reader) {
            // Stages the decoded Result between the inner switch and the assignment to obj.result.
            // Because it lives outside the loop and each pass overwrites obj.result, a repeated
            // field 2 leaves the last value seen.
            Ocean.Proto.ArenaResult.Result result = default(Ocean.Proto.ArenaResult.Result);
            int num;
            // ReadFieldHeader returns 0 once the message, or the enclosing sub-item window, has no
            // more bytes, and that ends the loop. A positive value is the field number of the next
            // entry.
            while ((0 < (num = reader.ReadFieldHeader()))) {
                switch (num) {
                    case 1:
                        // The instance is created on demand and registered with the reader through
                        // NoteObject before any field is stored into it. The same guard is
                        // repeated in every case, because the first field to arrive is not known
                        // in advance.
                        if ((obj == null)) {
                            ProtoBuf.ProtoReader.NoteObject(obj = new Ocean.Proto.ArenaResult(), reader);
                        }
                        // Starts from the existing resources list when there is one, and otherwise
                        // from a fresh list that the loop below appends to.
                        System.Collections.Generic.List<Ocean.Proto.ArenaResult.Resource> local = obj.resources;
                        if ((local == null)) {
                            local = new System.Collections.Generic.List<Ocean.Proto.ArenaResult.Resource>();
                        }
                        // Remembers the current field number so the do/while keeps consuming
                        // adjacent entries that carry the same number. For example, three
                        // consecutive field-1 entries are all read during one visit to this case.
                        // A field-1 entry that arrives after some other field re-enters the case
                        // later.
                        int fieldNumber = reader.FieldNumber;
                        do {
                            System.Collections.Generic.List<Ocean.Proto.ArenaResult.Resource> list = local;
                            // Each Resource is a length-delimited sub-message. StartSubItem
                            // confines the reader to that item's bytes, and the Resource overload
                            // reads until ReadFieldHeader reports the end of the window.
                            // EndSubItem then closes the window and returns the reader to the
                            // outer message. Leaving out EndSubItem would keep the reader inside
                            // the item.
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            Ocean.Proto.ArenaResult.Resource item = Read((Ocean.Proto.ArenaResult.Resource)null, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            list.Add(item);
                        }
                        while (reader.TryReadFieldHeader(fieldNumber));
                        // TryReadFieldHeader only consumes a header when its number matches. A
                        // different field is therefore left for the outer ReadFieldHeader, which
                        // picks it up after this continue.
                        continue;
                    case 2:
                        if ((obj == null)) {
                            ProtoBuf.ProtoReader.NoteObject(obj = new Ocean.Proto.ArenaResult(), reader);
                        }
                        // The result is carried as a varint. Wire 0 maps to VICTORY, 1 to LOSS and
                        // 2 to DRAW, so a wire value of 2 yields DRAW. Any other number, such as
                        // 3, is handed to ThrowEnumException.
                        int num2 = reader.ReadInt32();
                        switch (num2) {
                            case 0:
                                result = Ocean.Proto.ArenaResult.Result.VICTORY;
                                break;
                            case 1:
                                result = Ocean.Proto.ArenaResult.Result.LOSS;
                                break;
                            case 2:
                                result = Ocean.Proto.ArenaResult.Result.DRAW;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(Ocean.Proto.ArenaResult.Result), num2);
                                break;
                        }
                        // The assignment comes after the switch, so an unmapped wire value throws
                        // before obj.result is touched.
                        obj.result = result;
                        continue;
                    case 8:
                        if ((obj == null)) {
                            ProtoBuf.ProtoReader.NoteObject(obj = new Ocean.Proto.ArenaResult(), reader);
                        }
                        // Field 8 reuses the local and fieldNumber variables from field 1. It
                        // starts from the bonus_resources list and decodes each entry with the
                        // same Resource overload.
                        local = obj.bonus_resources;
                        if ((local == null)) {
                            local = new System.Collections.Generic.List<Ocean.Proto.ArenaResult.Resource>();
                        }
                        fieldNumber = reader.FieldNumber;
                        do {
                            System.Collections.Generic.List<Ocean.Proto.ArenaResult.Resource> list1 = local;
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            Ocean.Proto.ArenaResult.Resource item = Read((Ocean.Proto.ArenaResult.Resource)null, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            list1.Add(item);
                        }
                        while (reader.TryReadFieldHeader(fieldNumber));
                        continue;
                    case 12:
                        if ((obj == null)) {
                            ProtoBuf.ProtoReader.NoteObject(obj = new Ocean.Proto.ArenaResult(), reader);
                        }
                        // Field 12 holds Team sub-messages. Each one is decoded by the Team
                        // overload, which in turn gathers its own Player entries inside its
                        // sub-item window.
                        System.Collections.Generic.List<Ocean.Proto.ArenaResult.Team> teams = obj.teams;
                        if ((teams == null)) {
                            teams = new System.Collections.Generic.List<Ocean.Proto.ArenaResult.Team>();
                        }
                        fieldNumber = reader.FieldNumber;
                        do {
                            System.Collections.Generic.List<Ocean.Proto.ArenaResult.Team> list2 = teams;
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            Ocean.Proto.ArenaResult.Team item = Read((Ocean.Proto.ArenaResult.Team)null, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            list2.Add(item);
                        }
                        while (reader.TryReadFieldHeader(fieldNumber));
                        continue;
                    default:
                        if ((obj == null)) {
                            ProtoBuf.ProtoReader.NoteObject(obj = new Ocean.Proto.ArenaResult(), reader);
                        }
                        // An unrecognised field is copied into obj's extension data rather than
                        // dropped. A later Write of the same object can then emit it again through
                        // AppendExtensionData.
                        reader.AppendExtensionData(obj);
                        // This break only leaves the switch. The enclosing while loop then reads
                        // the next header.
                        break;
                }
            }
            // Covers a message with no fields at all: no header was read, so obj is still null
            // here if the caller passed null. This keeps the method from returning null.
            if ((obj == null)) {
                ProtoBuf.ProtoReader.NoteObject(obj = new Ocean.Proto.ArenaResult(), reader);
            }
            return obj;
        }
        
        /// <summary>
        /// Writes the ArenaResult opcode as field 1 carrying wire value 54, the only mapped member.
        /// The header is written before the switch, so an unmapped value throws with the header
        /// already in the output.
        /// </summary>
        private static void Write(Ocean.Proto.ArenaResult.Opcode obj, ProtoBuf.ProtoWriter writer) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            switch (obj) {
                case Ocean.Proto.ArenaResult.Opcode.OPCODE:
                    ProtoBuf.ProtoWriter.WriteInt32(54, writer);
                    return;
                default:
                    ProtoBuf.ProtoWriter.ThrowEnumException(writer, obj);
                    return;
            }
        }
        
        /// <summary>
        /// Reads one varint and maps wire value 54 back to OPCODE. Any other number goes to
        /// ThrowEnumException.
        /// </summary>
        private static Ocean.Proto.ArenaResult.Opcode Read(Ocean.Proto.ArenaResult.Opcode obj, ProtoBuf.ProtoReader reader) {
            Ocean.Proto.ArenaResult.Opcode result = default(Ocean.Proto.ArenaResult.Opcode);
            int num = reader.ReadInt32();
            switch (num) {
                case 54:
                    result = Ocean.Proto.ArenaResult.Opcode.OPCODE;
                    break;
                default:
                    reader.ThrowEnumException(typeof(Ocean.Proto.ArenaResult.Opcode), num);
                    break;
            }
            return result;
        }
        
        /// <summary>
        /// Rejects any runtime type other than Player itself before writing anything. All seven
        /// fields are then written as varints in field order, whatever their values. For example, a
        /// player with kills 0 still produces a field-3 header followed by a single zero byte.
        /// </summary>
        private static void Write(Ocean.Proto.ArenaResult.Player obj, ProtoBuf.ProtoWriter writer) {
            if ((obj.GetType() != typeof(Ocean.Proto.ArenaResult.Player))) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Ocean.Proto.ArenaResult.Player), obj.GetType());
            }
            uint num = obj.user_id;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(num, writer);
            // health is the only signed member and is written through WriteInt32. Under the
            // standard varint encoding without zigzag, a negative health such as -1 takes ten
            // bytes on the wire.
            int num2 = obj.health;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
            uint num3 = obj.kills;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(num3, writer);
            uint num4 = obj.damage_done;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(num4, writer);
            uint num5 = obj.old_infamy;
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(num5, writer);
            uint num6 = obj.new_infamy;
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(num6, writer);
            uint num7 = obj.tokens;
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(num7, writer);
            // Unknown fields captured by the Player reader are appended after the seven known
            // ones.
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        
        /// <summary>
        /// Fills fields 1 to 7 into the matching Player members. A field sent twice keeps its last
        /// value, and a field that is not sent keeps whatever the instance already holds.
        /// </summary>
        private static Ocean.Proto.ArenaResult.Player Read(Ocean.Proto.ArenaResult.Player obj, ProtoBuf.ProtoReader reader) {
            int num;
            while ((0 < (num = reader.ReadFieldHeader()))) {
                switch (num) {
                    case 1:
                        if ((obj == null)) {
                            ProtoBuf.ProtoReader.NoteObject(obj = new Ocean.Proto.ArenaResult.Player(), reader);
                        }
                        obj.user_id = reader.ReadUInt32();
                        continue;
                    case 2:
                        if ((obj == null)) {
                            ProtoBuf.ProtoReader.NoteObject(obj = new Ocean.Proto.ArenaResult.Player(), reader);
                        }
                        // Uses ReadInt32 to match the signed WriteInt32 used for health, so
                        // negative values round-trip.
                        obj.health = reader.ReadInt32();
                        continue;
                    case 3:
                        if ((obj == null)) {
                            ProtoBuf.ProtoReader.NoteObject(obj = new Ocean.Proto.ArenaResult.Player(), reader);
                        }
                        obj.kills = reader.ReadUInt32();
                        continue;
                    case 4:
                        if ((obj == null)) {
                            ProtoBuf.ProtoReader.NoteObject(obj = new Ocean.Proto.ArenaResult.Player(), reader);
                        }
                        obj.damage_done = reader.ReadUInt32();
                        continue;
                    case 5:
                        if ((obj == null)) {
                            ProtoBuf.ProtoReader.NoteObject(obj = new Ocean.Proto.ArenaResult.Player(), reader);
                        }
                        obj.old_infamy = reader.ReadUInt32();
                        continue;
                    case 6:
                        if ((obj == null)) {
                            ProtoBuf.ProtoReader.NoteObject(obj = new Ocean.Proto.ArenaResult.Player(), reader);
                        }
                        obj.new_infamy = reader.ReadUInt32();
                        continue;
                    case 7:
                        if ((obj == null)) {
                            ProtoBuf.ProtoReader.NoteObject(obj = new Ocean.Proto.ArenaResult.Player(), reader);
                        }
                        obj.tokens = reader.ReadUInt32();
                        continue;
                    default:
                        if ((obj == null)) {
                            ProtoBuf.ProtoReader.NoteObject(obj = new Ocean.Proto.ArenaResult.Player(), reader);
                        }
                        reader.AppendExtensionData(obj);
                        break;
                }
            }
            if ((obj == null)) {
                ProtoBuf.ProtoReader.NoteObject(obj = new Ocean.Proto.ArenaResult.Player(), reader);
            }
            return obj;
        }
        
        /// <summary>
        /// Rejects subclasses, then writes id and diff as unconditional varints. diff is signed, so
        /// a negative change such as -5 goes out as a ten-byte varint through WriteInt32.
        /// </summary>
        private static void Write(Ocean.Proto.ArenaResult.Resource obj, ProtoBuf.ProtoWriter writer) {
            if ((obj.GetType() != typeof(Ocean.Proto.ArenaResult.Resource))) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Ocean.Proto.ArenaResult.Resource), obj.GetType());
            }
            uint num = obj.id;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(num, writer);
            int num2 = obj.diff;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        
        /// <summary>
        /// Follows the same lazy-creation pattern as the Player reader. Field 1 fills id, field 2
        /// fills diff, and anything else is kept as extension data.
        /// </summary>
        private static Ocean.Proto.ArenaResult.Resource Read(Ocean.Proto.ArenaResult.Resource obj, ProtoBuf.ProtoReader reader) {
            int num;
            while ((0 < (num = reader.ReadFieldHeader()))) {
                switch (num) {
                    case 1:
                        if ((obj == null)) {
                            ProtoBuf.ProtoReader.NoteObject(obj = new Ocean.Proto.ArenaResult.Resource(), reader);
                        }
                        obj.id = reader.ReadUInt32();
                        continue;
                    case 2:
                        if ((obj == null)) {
                            ProtoBuf.ProtoReader.NoteObject(obj = new Ocean.Proto.ArenaResult.Resource(), reader);
                        }
                        obj.diff = reader.ReadInt32();
                        continue;
                    default:
                        if ((obj == null)) {
                            ProtoBuf.ProtoReader.NoteObject(obj = new Ocean.Proto.ArenaResult.Resource(), reader);
                        }
                        reader.AppendExtensionData(obj);
                        break;
                }
            }
            if ((obj == null)) {
                ProtoBuf.ProtoReader.NoteObject(obj = new Ocean.Proto.ArenaResult.Resource(), reader);
            }
            return obj;
        }

        /// <summary>
        /// Uses the same table as the ArenaResult reader: VICTORY 0, LOSS 1, DRAW 2. The field-1
        /// header goes out before the switch, so an unmapped value throws after the header is
        /// written.
        /// </summary>
        private static void Write(Ocean.Proto.ArenaResult.Result obj, ProtoBuf.ProtoWriter writer) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            switch (obj) {
                case Ocean.Proto.ArenaResult.Result.VICTORY:
                    ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                    return;
                case Ocean.Proto.ArenaResult.Result.LOSS:
                    ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                    return;
                case Ocean.Proto.ArenaResult.Result.DRAW:
                    ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                    return;
                default:
                    ProtoBuf.ProtoWriter.ThrowEnumException(writer, obj);
                    return;
            }
        }
        
        /// <summary>
        /// Standalone decoder for a Result that uses the 0 to 2 table from field 2 of ArenaResult.
        /// Wire 1, for instance, returns LOSS.
        /// </summary>
        private static Ocean.Proto.ArenaResult.Result Read(Ocean.Proto.ArenaResult.Result obj, ProtoBuf.ProtoReader reader) {
            Ocean.Proto.ArenaResult.Result result = default(Ocean.Proto.ArenaResult.Result);
            int num = reader.ReadInt32();
            switch (num) {
                case 0:
                    result = Ocean.Proto.ArenaResult.Result.VICTORY;
                    break;
                case 1:
                    result = Ocean.Proto.ArenaResult.Result.LOSS;
                    break;
                case 2:
                    result = Ocean.Proto.ArenaResult.Result.DRAW;
                    break;
                default:
                    reader.ThrowEnumException(typeof(Ocean.Proto.ArenaResult.Result), num);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Rejects subclasses, then writes each player as its own field-1 entry. A null players
        /// list produces no field-1 entries at all. For two players, the output is two field-1
        /// entries, each holding a complete Player message.
        /// </summary>
        private static void Write(Ocean.Proto.ArenaResult.Team obj, ProtoBuf.ProtoWriter writer) {
            if ((obj.GetType() != typeof(Ocean.Proto.ArenaResult.Team))) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Ocean.Proto.ArenaResult.Team), obj.GetType());
            }
            System.Collections.Generic.List<Ocean.Proto.ArenaResult.Player> players = obj.players;
            if ((players != null)) {
                System.Collections.Generic.List<Ocean.Proto.ArenaResult.Player> list = players;
                for (int i = 0; (i < list.Count); i = (i + 1)) {
                    Ocean.Proto.ArenaResult.Player item = list[i];
                    // WireType.String is the length-delimited wire type. It is used for embedded
                    // messages as well as for text.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    // StartSubItem opens a length-prefixed frame for this player. EndSubItem
                    // closes it once the nested Player Write has produced the item's bytes.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        
        /// <summary>
        /// Field 1 is the only known field. Consecutive Player entries are gathered by the
        /// do/while, and each one is decoded by the Player overload inside its own sub-item window.
        /// </summary>
        private static Ocean.Proto.ArenaResult.Team Read(Ocean.Proto.ArenaResult.Team obj, ProtoBuf.ProtoReader reader) {
            int num;
            while ((0 < (num = reader.ReadFieldHeader()))) {
                switch (num) {
                    case 1:
                        if ((obj == null)) {
                            ProtoBuf.ProtoReader.NoteObject(obj = new Ocean.Proto.ArenaResult.Team(), reader);
                        }
                        System.Collections.Generic.List<Ocean.Proto.ArenaResult.Player> local = obj.players;
                        if ((local == null)) {
                            local = new System.Collections.Generic.List<Ocean.Proto.ArenaResult.Player>();
                        }
                        int fieldNumber = reader.FieldNumber;
                        do {
                            System.Collections.Generic.List<Ocean.Proto.ArenaResult.Player> list = local;
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            Ocean.Proto.ArenaResult.Player item = Read((Ocean.Proto.ArenaResult.Player)null, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            list.Add(item);
                        }
                        while (reader.TryReadFieldHeader(fieldNumber));
                        continue;
                    default:
                        if ((obj == null)) {
                            ProtoBuf.ProtoReader.NoteObject(obj = new Ocean.Proto.ArenaResult.Team(), reader);
                        }
                        reader.AppendExtensionData(obj);
                        break;
                }
            }
            if ((obj == null)) {
                ProtoBuf.ProtoReader.NoteObject(obj = new Ocean.Proto.ArenaResult.Team(), reader);
            }
            return obj;
        }
        
        /// <summary>
        /// Rejects subclasses. The state field is written unconditionally as field 1, using wire
        /// values 1 to 5. end_frame_id is optional and is governed by its Specified flag.
        /// </summary>
        private static void Write(Ocean.Proto.ArenaState obj, ProtoBuf.ProtoWriter writer) {
            if ((obj.GetType() != typeof(Ocean.Proto.ArenaState))) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Ocean.Proto.ArenaState), obj.GetType());
            }
            Ocean.Proto.ArenaState.State state = obj.state;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            switch (state) {
                case Ocean.Proto.ArenaState.State.STARTED:
                    ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                    break;
                case Ocean.Proto.ArenaState.State.ALMOST_OVER:
                    ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                    break;
                case Ocean.Proto.ArenaState.State.OVER:
                    ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                    break;
                case Ocean.Proto.ArenaState.State.TIMEOUT:
                    ProtoBuf.ProtoWriter.WriteInt32(4, writer);
                    break;
                case Ocean.Proto.ArenaState.State.WAITING_FOR_PLAYERS:
                    ProtoBuf.ProtoWriter.WriteInt32(5, writer);
                    break;
                default:
                    // Any state outside the five mapped members throws here, after the field 1
                    // header has been written.
                    ProtoBuf.ProtoWriter.ThrowEnumException(writer, state);
                    break;
            }
            // Presence depends only on the flag, not on the value. A set flag with end_frame_id 0
            // still writes field 2, and a clear flag omits field 2 whatever end_frame_id holds.
            if (obj.end_frame_idSpecified) {
                uint num = obj.end_frame_id;
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(num, writer);
            }
            // Extension data captured when the object was read is emitted after both known fields.
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        
        /// <summary>
        /// Decodes field 1 into state and field 2 into end_frame_id, and sends everything else to
        /// extension data. The state value is staged in a local and assigned only after the wire
        /// number has been mapped.
        /// </summary>
        private static Ocean.Proto.ArenaState Read(Ocean.Proto.ArenaState obj, ProtoBuf.ProtoReader reader) {
            Ocean.Proto.ArenaState.State state = default(Ocean.Proto.ArenaState.State);
            int num;
            while ((0 < (num = reader.ReadFieldHeader()))) {
                switch (num) {
                    case 1:
                        if ((obj == null)) {
                            ProtoBuf.ProtoReader.NoteObject(obj = new Ocean.Proto.ArenaState(), reader);
                        }
                        // Wire values 1 to 5 are accepted. 0 has no mapping and is rejected like
                        // any other unknown number.
                        int num2 = reader.ReadInt32();
                        switch (num2) {
                            case 1:
                                state = Ocean.Proto.ArenaState.State.STARTED;
                                break;
                            case 2:
                                state = Ocean.Proto.ArenaState.State.ALMOST_OVER;
                                break;
                            case 3:
                                state = Ocean.Proto.ArenaState.State.OVER;
                                break;
                            case 4:
                                state = Ocean.Proto.ArenaState.State.TIMEOUT;
                                break;
                            case 5:
                                state = Ocean.Proto.ArenaState.State.WAITING_FOR_PLAYERS;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(Ocean.Proto.ArenaState.State), num2);
                                break;
                        }
                        obj.state = state;
                        continue;
                    case 2:
                        if ((obj == null)) {
                            ProtoBuf.ProtoReader.NoteObject(obj = new Ocean.Proto.ArenaState(), reader);
                        }
                        obj.end_frame_id = reader.ReadUInt32();
                        // Marks presence, so a Write of this object emits field 2 again. A message
                        // without field 2 leaves the flag as the instance already had it.
                        obj.end_frame_idSpecified = true;
                        continue;
                    default:
                        if ((obj == null)) {
                            ProtoBuf.ProtoReader.NoteObject(obj = new Ocean.Proto.ArenaState(), reader);
                        }
                        reader.AppendExtensionData(obj);
                        break;
                }
            }
            if ((obj == null)) {
                ProtoBuf.ProtoReader.NoteObject(obj = new Ocean.Proto.ArenaState(), reader);
            }
            return obj;
        }
        
        /// <summary>
        /// Writes the ArenaState opcode as field 1 with wire value 16, its only mapped member. Any
        /// other member throws after the header has been written.
        /// </summary>
        private static void Write(Ocean.Proto.ArenaState.Opcode obj, ProtoBuf.ProtoWriter writer) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            switch (obj) {
                case Ocean.Proto.ArenaState.Opcode.OPCODE:
                    ProtoBuf.ProtoWriter.WriteInt32(16, writer);
                    return;
                default:
                    ProtoBuf.ProtoWriter.ThrowEnumException(writer, obj);
                    return;
            }
        }
        
        /// <summary>
        /// Accepts only wire value 16 and maps it to OPCODE. Every other number is rejected through
        /// ThrowEnumException.
        /// </summary>
        private static Ocean.Proto.ArenaState.Opcode Read(Ocean.Proto.ArenaState.Opcode obj, ProtoBuf.ProtoReader reader) {
            Ocean.Proto.ArenaState.Opcode result = default(Ocean.Proto.ArenaState.Opcode);
            int num = reader.ReadInt32();
            switch (num) {
                case 16:
                    result = Ocean.Proto.ArenaState.Opcode.OPCODE;
                    break;
                default:
                    reader.ThrowEnumException(typeof(Ocean.Proto.ArenaState.Opcode), num);
                    break;
            }
            return result;
        }
        
        /// <summary>
        /// Writes a State as field 1 using wire values 1 to 5. There is no wire value 0, so an enum
        /// value without a mapping throws.
        /// </summary>
        private static void Write(Ocean.Proto.ArenaState.State obj, ProtoBuf.ProtoWriter writer) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            switch (obj) {
                case Ocean.Proto.ArenaState.State.STARTED:
                    ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                    return;
                case Ocean.Proto.ArenaState.State.ALMOST_OVER:
                    ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                    return;
                case Ocean.Proto.ArenaState.State.OVER:
                    ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                    return;
                case Ocean.Proto.ArenaState.State.TIMEOUT:
                    ProtoBuf.ProtoWriter.WriteInt32(4, writer);
                    return;
                case Ocean.Proto.ArenaState.State.WAITING_FOR_PLAYERS:
                    ProtoBuf.ProtoWriter.WriteInt32(5, writer);
                    return;
                default:
                    ProtoBuf.ProtoWriter.ThrowEnumException(writer, obj);
                    return;
            }
        }

        /// <summary>
        /// This is the inverse of Write(ArenaState.State). Wire 0 and anything above 5 are
        /// rejected.
        /// </summary>
        private static Ocean.Proto.ArenaState.State Read(Ocean.Proto.ArenaState.State obj, ProtoBuf.ProtoReader reader) {
            Ocean.Proto.ArenaState.State result = default(Ocean.Proto.ArenaState.State);
            int num = reader.ReadInt32();
            switch (num) {
                case 1:
                    result = Ocean.Proto.ArenaState.State.STARTED;
                    break;
                case 2:
                    result = Ocean.Proto.ArenaState.State.ALMOST_OVER;
                    break;
                case 3:
                    result = Ocean.Proto.ArenaState.State.OVER;
                    break;
                case 4:
                    result = Ocean.Proto.ArenaState.State.TIMEOUT;
                    break;
                case 5:
                    result = Ocean.Proto.ArenaState.State.WAITING_FOR_PLAYERS;
                    break;
                default:
                    reader.ThrowEnumException(typeof(Ocean.Proto.ArenaState.State), num);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Single-field message. Subclasses are rejected, then user_id is written unconditionally
        /// as field 1, followed by any stored extension data.
        /// </summary>
        private static void Write(Ocean.Proto.BotReachedTarget obj, ProtoBuf.ProtoWriter writer) {
            if ((obj.GetType() != typeof(Ocean.Proto.BotReachedTarget))) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Ocean.Proto.BotReachedTarget), obj.GetType());
            }
            uint num = obj.user_id;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(num, writer);
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        
        /// <summary>
        /// Field 1 fills user_id, and other fields go to extension data. An empty message still
        /// yields a new BotReachedTarget.
        /// </summary>
        private static Ocean.Proto.BotReachedTarget Read(Ocean.Proto.BotReachedTarget obj, ProtoBuf.ProtoReader reader) {
            int num;
            while ((0 < (num = reader.ReadFieldHeader()))) {
                switch (num) {
                    case 1:
                        if ((obj == null)) {
                            ProtoBuf.ProtoReader.NoteObject(obj = new Ocean.Proto.BotReachedTarget(), reader);
                        }
                        obj.user_id = reader.ReadUInt32();
                        continue;
                    default:
                        if ((obj == null)) {
                            ProtoBuf.ProtoReader.NoteObject(obj = new Ocean.Proto.BotReachedTarget(), reader);
                        }
                        reader.AppendExtensionData(obj);
                        break;
                }
            }
            if ((obj == null)) {
                ProtoBuf.ProtoReader.NoteObject(obj = new Ocean.Proto.BotReachedTarget(), reader);
            }
            return obj;
        }

        /// <summary>
        /// Writes the BotReachedTarget opcode as field 1 with wire value 223. Unmapped members
        /// throw after the header is written.
        /// </summary>
        private static void Write(Ocean.Proto.BotReachedTarget.Opcode obj, ProtoBuf.ProtoWriter writer) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            switch (obj) {
                case Ocean.Proto.BotReachedTarget.Opcode.OPCODE:
                    ProtoBuf.ProtoWriter.WriteInt32(223, writer);
                    return;
                default:
                    ProtoBuf.ProtoWriter.ThrowEnumException(writer, obj);
                    return;
            }
        }
        
        /// <summary>
        /// Maps wire value 223 back to OPCODE and rejects every other number.
        /// </summary>
        private static Ocean.Proto.BotReachedTarget.Opcode Read(Ocean.Proto.BotReachedTarget.Opcode obj, ProtoBuf.ProtoReader reader) {
            Ocean.Proto.BotReachedTarget.Opcode result = default(Ocean.Proto.BotReachedTarget.Opcode);
            int num = reader.ReadInt32();
            switch (num) {
                case 223:
                    result = Ocean.Proto.BotReachedTarget.Opcode.OPCODE;
                    break;
                default:
                    reader.ThrowEnumException(typeof(Ocean.Proto.BotReachedTarget.Opcode), num);
                    break;
            }
            return result;
        }
        
        /// <summary>
        /// Rejects subclasses, then writes user_id unconditionally. The state string is skipped
        /// when null, so any non-null state, including an empty one, produces a field-2 entry; an
        /// empty string is written with length zero.
        /// </summary>
        private static void Write(Ocean.Proto.BotState obj, ProtoBuf.ProtoWriter writer) {
            if ((obj.GetType() != typeof(Ocean.Proto.BotState))) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Ocean.Proto.BotState), obj.GetType());
            }
            uint num = obj.user_id;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(num, writer);
            string state = obj.state;
            if ((state != null)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(state, writer);
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        
        /// <summary>
        /// Field 1 fills user_id and field 2 fills the state string. Other fields go to extension
        /// data.
        /// </summary>
        private static Ocean.Proto.BotState Read(Ocean.Proto.BotState obj, ProtoBuf.ProtoReader reader) {
            int num;
            while ((0 < (num = reader.ReadFieldHeader()))) {
                switch (num) {
                    case 1:
                        if ((obj == null)) {
                            ProtoBuf.ProtoReader.NoteObject(obj = new Ocean.Proto.BotState(), reader);
                        }
                        obj.user_id = reader.ReadUInt32();
                        continue;
                    case 2:
                        if ((obj == null)) {
                            ProtoBuf.ProtoReader.NoteObject(obj = new Ocean.Proto.BotState(), reader);
                        }
                        // A null from ReadString leaves obj.state as it was, so a decoded value
                        // can only replace the current state, never clear it.
                        string value = reader.ReadString();
                        if ((value != null)) {
                            obj.state = value;
                        }
                        continue;
                    default:
                        if ((obj == null)) {
                            ProtoBuf.ProtoReader.NoteObject(obj = new Ocean.Proto.BotState(), reader);
                        }
                        reader.AppendExtensionData(obj);
                        break;
                }
            }
            if ((obj == null)) {
                ProtoBuf.ProtoReader.NoteObject(obj = new Ocean.Proto.BotState(), reader);
            }
            return obj;
        }
        
        /// <summary>
        /// Writes the BotState opcode as field 1 with wire value 222. Unmapped members throw after
        /// the header is written.
        /// </summary>
        private static void Write(Ocean.Proto.BotState.Opcode obj, ProtoBuf.ProtoWriter writer) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            switch (obj) {
                case Ocean.Proto.BotState.Opcode.OPCODE:
                    ProtoBuf.ProtoWriter.WriteInt32(222, writer);
                    return;
                default:
                    ProtoBuf.ProtoWriter.ThrowEnumException(writer, obj);
                    return;
            }
        }
        
        /// <summary>
        /// Maps wire value 222 back to OPCODE and rejects every other number.
        /// </summary>
        private static Ocean.Proto.BotState.Opcode Read(Ocean.Proto.BotState.Opcode obj, ProtoBuf.ProtoReader reader) {
            Ocean.Proto.BotState.Opcode result = default(Ocean.Proto.BotState.Opcode);
            int num = reader.ReadInt32();
            switch (num) {
                case 222:
                    result = Ocean.Proto.BotState.Opcode.OPCODE;
                    break;
                default:
                    reader.ThrowEnumException(typeof(Ocean.Proto.BotState.Opcode), num);
                    break;
            }
            return result;
        }
        
        /// <summary>
        /// Rejects subclasses, then writes id and end_time unconditionally. This differs from
        /// BuffEnded, where end_time depends on its Specified flag.
        /// </summary>
        private static void Write(Ocean.Proto.BuffDurationChanged obj, ProtoBuf.ProtoWriter writer) {
            if ((obj.GetType() != typeof(Ocean.Proto.BuffDurationChanged))) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Ocean.Proto.BuffDurationChanged), obj.GetType());
            }
            uint num = obj.id;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(num, writer);
            uint num2 = obj.end_time;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(num2, writer);
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        
        /// <summary>
        /// Field 1 fills id and field 2 fills end_time. There is no presence flag here, so an
        /// end_time of 0 is indistinguishable from one that was never sent.
        /// </summary>
        private static Ocean.Proto.BuffDurationChanged Read(Ocean.Proto.BuffDurationChanged obj, ProtoBuf.ProtoReader reader) {
            int num;
            while ((0 < (num = reader.ReadFieldHeader()))) {
                switch (num) {
                    case 1:
                        if ((obj == null)) {
                            ProtoBuf.ProtoReader.NoteObject(obj = new Ocean.Proto.BuffDurationChanged(), reader);
                        }
                        obj.id = reader.ReadUInt32();
                        continue;
                    case 2:
                        if ((obj == null)) {
                            ProtoBuf.ProtoReader.NoteObject(obj = new Ocean.Proto.BuffDurationChanged(), reader);
                        }
                        obj.end_time = reader.ReadUInt32();
                        continue;
                    default:
                        if ((obj == null)) {
                            ProtoBuf.ProtoReader.NoteObject(obj = new Ocean.Proto.BuffDurationChanged(), reader);
                        }
                        reader.AppendExtensionData(obj);
                        break;
                }
            }
            if ((obj == null)) {
                ProtoBuf.ProtoReader.NoteObject(obj = new Ocean.Proto.BuffDurationChanged(), reader);
            }
            return obj;
        }

        /// <summary>
        /// Writes the BuffDurationChanged opcode as field 1 with wire value 173. Unmapped members
        /// throw after the header is written.
        /// </summary>
        private static void Write(Ocean.Proto.BuffDurationChanged.Opcode obj, ProtoBuf.ProtoWriter writer) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            switch (obj) {
                case Ocean.Proto.BuffDurationChanged.Opcode.OPCODE:
                    ProtoBuf.ProtoWriter.WriteInt32(173, writer);
                    return;
                default:
                    ProtoBuf.ProtoWriter.ThrowEnumException(writer, obj);
                    return;
            }
        }
        
        /// <summary>
        /// Maps wire value 173 back to OPCODE and rejects every other number.
        /// </summary>
        private static Ocean.Proto.BuffDurationChanged.Opcode Read(Ocean.Proto.BuffDurationChanged.Opcode obj, ProtoBuf.ProtoReader reader) {
            Ocean.Proto.BuffDurationChanged.Opcode result = default(Ocean.Proto.BuffDurationChanged.Opcode);
            int num = reader.ReadInt32();
            switch (num) {
                case 173:
                    result = Ocean.Proto.BuffDurationChanged.Opcode.OPCODE;
                    break;
                default:
                    reader.ThrowEnumException(typeof(Ocean.Proto.BuffDurationChanged.Opcode), num);
                    break;
            }
            return result;
        }
        
        /// <summary>
        /// Rejects subclasses, then writes id unconditionally. end_time is written only when
        /// end_timeSpecified is true, so id 7 with the flag clear produces just the field-1 entry.
        /// </summary>
        private static void Write(Ocean.Proto.BuffEnded obj, ProtoBuf.ProtoWriter writer) {
            if ((obj.GetType() != typeof(Ocean.Proto.BuffEnded))) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Ocean.Proto.BuffEnded), obj.GetType());
            }
            uint num = obj.id;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(num, writer);
            if (obj.end_timeSpecified) {
                uint num2 = obj.end_time;
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(num2, writer);
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        
        /// <summary>
        /// Field 1 fills id, and field 2 fills end_time and sets its presence flag. Other fields go
        /// to extension data.
        /// </summary>
        private static Ocean.Proto.BuffEnded Read(Ocean.Proto.BuffEnded obj, ProtoBuf.ProtoReader reader) {
            int num;
            while ((0 < (num = reader.ReadFieldHeader()))) {
                switch (num) {
                    case 1:
                        if ((obj == null)) {
                            ProtoBuf.ProtoReader.NoteObject(obj = new Ocean.Proto.BuffEnded(), reader);
                        }
                        obj.id = reader.ReadUInt32();
                        continue;
                    case 2:
                        if ((obj == null)) {
                            ProtoBuf.ProtoReader.NoteObject(obj = new Ocean.Proto.BuffEnded(), reader);
                        }
                        obj.end_time = reader.ReadUInt32();
                        // Setting the flag here means a BuffEnded that arrived with field 2 writes
                        // that field back out. One without field 2 keeps whatever flag value the
                        // instance already had.
                        obj.end_timeSpecified = true;
                        continue;
                    default:
                        if ((obj == null)) {
                            ProtoBuf.ProtoReader.NoteObject(obj = new Ocean.Proto.BuffEnded(), reader);
                        }
                        reader.AppendExtensionData(obj);
                        break;
                }
            }
            if ((obj == null)) {
                ProtoBuf.ProtoReader.NoteObject(obj = new Ocean.Proto.BuffEnded(), reader);
            }
            return obj;
        }
    }
}
