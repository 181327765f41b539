#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Ocean.Proto
{
    public sealed partial class Serializer : global::ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Fills instance from the current message, or a new NewObject when instance is null, and
        /// returns it. The result is never null. The caller positions the reader, and the loop ends
        /// when ReadFieldHeader returns 0 at the end of this message or sub-item.
        /// </summary>
        private static global::Ocean.Proto.NewObject Read(global::Ocean.Proto.NewObject instance, global::ProtoBuf.ProtoReader source)
        {
            int field;
            // Fields may arrive in any order and may repeat. For scalar fields a later occurrence
            // overwrites an earlier one: if field 2 arrives as 4 and then as 9, object_id ends as
            // 9.
            while ((field = source.ReadFieldHeader()) > 0) switch(field)
            {
                case 1:
                    // Creation waits for the first field so that an object passed in by the caller
                    // is merged into rather than replaced. NoteObject registers the new object
                    // with the reader right after it is constructed, before any of its fields are
                    // read.
                    if(instance == null)
                    {
                        instance = new global::Ocean.Proto.NewObject();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    uint _x_object_type = source.ReadUInt32();
                    instance.object_type = _x_object_type;
                    break;
                case 2:
                    if(instance == null)
                    {
                        instance = new global::Ocean.Proto.NewObject();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    uint _x_object_id = source.ReadUInt32();
                    instance.object_id = _x_object_id;
                    break;
                case 3:
                    if(instance == null)
                    {
                        instance = new global::Ocean.Proto.NewObject();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // The current initial_position, which may be null, is handed to the Vector3
                    // reader. A repeated field 3 therefore merges into the same object, as
                    // protobuf requires for embedded messages, instead of starting fresh.
                    global::Ocean.Proto.Vector3 _x_initial_position = instance.initial_position;
                    // StartSubItem reads the length prefix and limits the reader to that many
                    // bytes, so the nested Read loop stops at the sub-message boundary. EndSubItem
                    // must follow it to return to the outer message's limit, otherwise the outer
                    // loop would read from the wrong place.
                    global::ProtoBuf.SubItemToken _x_initial_position_token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::Ocean.Proto.Vector3 _x_initial_position__tmp = Read(_x_initial_position, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(_x_initial_position_token, source);
                    global::Ocean.Proto.Vector3 _x_initial_position__value = _x_initial_position__tmp;
                    // A null result from the nested reader leaves the existing initial_position in
                    // place instead of clearing it.
                    if(_x_initial_position__value != null)
                    {
                        instance.initial_position = _x_initial_position__value;
                    }
                    break;
                case 4:
                    if(instance == null)
                    {
                        instance = new global::Ocean.Proto.NewObject();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    uint _x_initial_frame_id = source.ReadUInt32();
                    instance.initial_frame_id = _x_initial_frame_id;
                    break;
                // Field numbers this reader does not know are kept as raw extension data on the
                // instance. Write's AppendExtensionData call emits them again, so they survive a
                // decode and re-encode round trip.
                default:
                    {
                        if(instance == null)
                        {
                            instance = new global::Ocean.Proto.NewObject();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        source.AppendExtensionData(instance);
                    }
                    break;
            }
            // This is reached when the message held no fields at all, such as a zero-length
            // sub-item, and no instance was passed in. An empty NewObject with its constructor
            // defaults is returned instead of null.
            if(instance == null)
            {
                instance = new global::Ocean.Proto.NewObject();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }
        
        /// <summary>
        /// Writes the opcode as field 1 with varint encoding. Unlike the message writers, it emits
        /// its own field header. OPCODE is the only value this switch writes. Any other value, such
        /// as an int cast to the enum, goes to ThrowEnumException and nothing is written for it.
        /// </summary>
        private static void Write(global::Ocean.Proto.NewObject.Opcode value, global::ProtoBuf.ProtoWriter dest)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            switch(value)
            {
                case global::Ocean.Proto.NewObject.Opcode.OPCODE:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Ocean.Proto.NewObject.Opcode.OPCODE, dest);
                    break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                    break;
            }
        }
        
        /// <summary>
        /// The value parameter exists only to select this overload by type and is never read. The
        /// result comes only from the raw int32 on the wire.
        /// </summary>
        private static global::Ocean.Proto.NewObject.Opcode Read(global::Ocean.Proto.NewObject.Opcode value, global::ProtoBuf.ProtoReader source)
        {
            int raw = source.ReadInt32();
            switch(raw)
            {
                case (int)global::Ocean.Proto.NewObject.Opcode.OPCODE:
                    return global::Ocean.Proto.NewObject.Opcode.OPCODE;
            }
            // Any raw number other than OPCODE's throws here. The return that follows only
            // satisfies C#'s rule that every path returns a value, because the language cannot see
            // that the call never returns.
            source.ThrowEnumException(typeof(global::Ocean.Proto.NewObject.Opcode), raw);
            return default(global::Ocean.Proto.NewObject.Opcode);
        }
        
        /// <summary>
        /// Writes the six uint fields unconditionally, then the optional params sub-message, then
        /// any kept extension data. Zero values are sent too: rope_id 0 costs one header byte plus
        /// one value byte.
        /// </summary>
        private static void Write(global::Ocean.Proto.NewRope instance, global::ProtoBuf.ProtoWriter dest)
        {
            // Only an exact NewRope is accepted. A subclass is rejected because only NewRope's own
            // fields would be written, and the subclass's data would be silently lost.
            if(instance.GetType() != typeof(global::Ocean.Proto.NewRope))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Proto.NewRope), instance.GetType());
            }
            // These field numbers must match the case labels in the NewRope reader. Changing one
            // would make data that was already encoded decode into the wrong member.
            uint _x_rope_id = instance.rope_id;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(_x_rope_id, dest);
            uint _x_source_id = instance.source_id;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(_x_source_id, dest);
            uint _x_target_id = instance.target_id;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(_x_target_id, dest);
            // end_time is field 4 and start_time is field 6. The wire order follows the field
            // numbers, not the logical order that the names suggest.
            uint _x_end_time = instance.end_time;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(_x_end_time, dest);
            uint _x_skill_index = instance.skill_index;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(_x_skill_index, dest);
            uint _x_start_time = instance.start_time;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(_x_start_time, dest);
            // @params escapes the C# keyword. When it is null, field 7 is left out entirely, so a
            // reader keeps whatever Params it already had, or none.
            global::Ocean.Proto.NewRope.Params _x_params = instance.@params;
            if(_x_params != null)
            {
                // WireType.String marks a length-delimited field. StartSubItem and EndSubItem
                // bracket the nested Write so the length prefix matches the bytes that Write
                // produced, and they must stay paired around it.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken _x_params_token = global::ProtoBuf.ProtoWriter.StartSubItem(_x_params, dest);
                Write(_x_params, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(_x_params_token, dest);
            }
            // Extension data goes last, after the known fields, so unknown fields from an earlier
            // decode are sent on unchanged.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        
        /// <summary>
        /// Same lazy-create, merge-style loop as the NewObject reader, over fields 1 to 7. A
        /// message with no fields yields a NewRope whose values all stay at their defaults.
        /// </summary>
        private static global::Ocean.Proto.NewRope Read(global::Ocean.Proto.NewRope instance, global::ProtoBuf.ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0) switch(field)
            {
                case 1:
                    if(instance == null)
                    {
                        instance = new global::Ocean.Proto.NewRope();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    uint _x_rope_id = source.ReadUInt32();
                    instance.rope_id = _x_rope_id;
                    break;
                case 2:
                    if(instance == null)
                    {
                        instance = new global::Ocean.Proto.NewRope();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    uint _x_source_id = source.ReadUInt32();
                    instance.source_id = _x_source_id;
                    break;
                case 3:
                    if(instance == null)
                    {
                        instance = new global::Ocean.Proto.NewRope();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    uint _x_target_id = source.ReadUInt32();
                    instance.target_id = _x_target_id;
                    break;
                case 4:
                    if(instance == null)
                    {
                        instance = new global::Ocean.Proto.NewRope();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    uint _x_end_time = source.ReadUInt32();
                    instance.end_time = _x_end_time;
                    break;
                case 5:
                    if(instance == null)
                    {
                        instance = new global::Ocean.Proto.NewRope();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    uint _x_skill_index = source.ReadUInt32();
                    instance.skill_index = _x_skill_index;
                    break;
                case 6:
                    if(instance == null)
                    {
                        instance = new global::Ocean.Proto.NewRope();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    uint _x_start_time = source.ReadUInt32();
                    instance.start_time = _x_start_time;
                    break;
                case 7:
                    if(instance == null)
                    {
                        instance = new global::Ocean.Proto.NewRope();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // The existing params object, possibly null, is passed to the Params reader so
                    // that repeated field 7 entries merge into one object. If the nested reader
                    // returns a new object, the assignment below stores it.
                    global::Ocean.Proto.NewRope.Params _x_params = instance.@params;
                    global::ProtoBuf.SubItemToken _x_params_token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::Ocean.Proto.NewRope.Params _x_params__tmp = Read(_x_params, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(_x_params_token, source);
                    global::Ocean.Proto.NewRope.Params _x_params__value = _x_params__tmp;
                    if(_x_params__value != null)
                    {
                        instance.@params = _x_params__value;
                    }
                    break;
                default:
                    {
                        if(instance == null)
                        {
                            instance = new global::Ocean.Proto.NewRope();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        source.AppendExtensionData(instance);
                    }
                    break;
            }
            if(instance == null)
            {
                instance = new global::Ocean.Proto.NewRope();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }
        
        /// <summary>
        /// Same single-member opcode writer as the others: field header 1, then OPCODE as a varint.
        /// Any other value throws.
        /// </summary>
        private static void Write(global::Ocean.Proto.NewRope.Opcode value, global::ProtoBuf.ProtoWriter dest)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            switch(value)
            {
                case global::Ocean.Proto.NewRope.Opcode.OPCODE:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Ocean.Proto.NewRope.Opcode.OPCODE, dest);
                    break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                    break;
            }
        }
        
        /// <summary>
        /// The value argument is ignored. Only the raw number OPCODE maps to a result, and anything
        /// else throws before the fallback return.
        /// </summary>
        private static global::Ocean.Proto.NewRope.Opcode Read(global::Ocean.Proto.NewRope.Opcode value, global::ProtoBuf.ProtoReader source)
        {
            int raw = source.ReadInt32();
            switch(raw)
            {
                case (int)global::Ocean.Proto.NewRope.Opcode.OPCODE:
                    return global::Ocean.Proto.NewRope.Opcode.OPCODE;
            }
            source.ThrowEnumException(typeof(global::Ocean.Proto.NewRope.Opcode), raw);
            return default(global::Ocean.Proto.NewRope.Opcode);
        }
        
        /// <summary>
        /// Each float is written as Fixed32: a one-byte header followed by exactly 4 bytes,
        /// whatever the value. A Params with all three fields at 0 still takes 3 × (1 + 4) = 15
        /// bytes, plus any extension data.
        /// </summary>
        private static void Write(global::Ocean.Proto.NewRope.Params instance, global::ProtoBuf.ProtoWriter dest)
        {
            if(instance.GetType() != typeof(global::Ocean.Proto.NewRope.Params))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Proto.NewRope.Params), instance.GetType());
            }
            float _x_source_mass = instance.source_mass;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Fixed32, dest);
            global::ProtoBuf.ProtoWriter.WriteSingle(_x_source_mass, dest);
            float _x_target_mass = instance.target_mass;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, dest);
            global::ProtoBuf.ProtoWriter.WriteSingle(_x_target_mass, dest);
            float _x_pull_strength = instance.pull_strength;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, dest);
            global::ProtoBuf.ProtoWriter.WriteSingle(_x_pull_strength, dest);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        
        /// <summary>
        /// Reads the three floats with ReadSingle, 4 bytes each. No range check is applied, so
        /// negative masses, NaN or infinity arrive exactly as they were sent.
        /// </summary>
        private static global::Ocean.Proto.NewRope.Params Read(global::Ocean.Proto.NewRope.Params instance, global::ProtoBuf.ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0) switch(field)
            {
                case 1:
                    if(instance == null)
                    {
                        instance = new global::Ocean.Proto.NewRope.Params();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    float _x_source_mass = source.ReadSingle();
                    instance.source_mass = _x_source_mass;
                    break;
                case 2:
                    if(instance == null)
                    {
                        instance = new global::Ocean.Proto.NewRope.Params();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    float _x_target_mass = source.ReadSingle();
                    instance.target_mass = _x_target_mass;
                    break;
                case 3:
                    if(instance == null)
                    {
                        instance = new global::Ocean.Proto.NewRope.Params();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    float _x_pull_strength = source.ReadSingle();
                    instance.pull_strength = _x_pull_strength;
                    break;
                default:
                    {
                        if(instance == null)
                        {
                            instance = new global::Ocean.Proto.NewRope.Params();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        source.AppendExtensionData(instance);
                    }
                    break;
            }
            if(instance == null)
            {
                instance = new global::Ocean.Proto.NewRope.Params();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }
        
        /// <summary>
        /// weekly is optional and is skipped when null. next_weekly_quest_frame is always written,
        /// even as 0, followed by any kept extension data.
        /// </summary>
        private static void Write(global::Ocean.Proto.NewWeeklyQuest instance, global::ProtoBuf.ProtoWriter dest)
        {
            if(instance.GetType() != typeof(global::Ocean.Proto.NewWeeklyQuest))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Proto.NewWeeklyQuest), instance.GetType());
            }
            global::Ocean.Proto.QuestState _x_weekly = instance.weekly;
            if(_x_weekly != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken _x_weekly_token = global::ProtoBuf.ProtoWriter.StartSubItem(_x_weekly, dest);
                Write(_x_weekly, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(_x_weekly_token, dest);
            }
            uint _x_next_weekly_quest_frame = instance.next_weekly_quest_frame;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(_x_next_weekly_quest_frame, dest);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        
        /// <summary>
        /// Merges into the given NewWeeklyQuest or creates one lazily, as the other readers do.
        /// Field 1 is passed to the QuestState reader together with the current weekly object, so
        /// repeats merge.
        /// </summary>
        private static global::Ocean.Proto.NewWeeklyQuest Read(global::Ocean.Proto.NewWeeklyQuest instance, global::ProtoBuf.ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0) switch(field)
            {
                case 1:
                    if(instance == null)
                    {
                        instance = new global::Ocean.Proto.NewWeeklyQuest();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    global::Ocean.Proto.QuestState _x_weekly = instance.weekly;
                    global::ProtoBuf.SubItemToken _x_weekly_token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    // Overload resolution on the QuestState static type selects the QuestState
                    // reader. The nested call is limited to the sub-item bytes that StartSubItem
                    // set up just above.
                    global::Ocean.Proto.QuestState _x_weekly__tmp = Read(_x_weekly, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(_x_weekly_token, source);
                    global::Ocean.Proto.QuestState _x_weekly__value = _x_weekly__tmp;
                    if(_x_weekly__value != null)
                    {
                        instance.weekly = _x_weekly__value;
                    }
                    break;
                case 2:
                    if(instance == null)
                    {
                        instance = new global::Ocean.Proto.NewWeeklyQuest();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    uint _x_next_weekly_quest_frame = source.ReadUInt32();
                    instance.next_weekly_quest_frame = _x_next_weekly_quest_frame;
                    break;
                default:
                    {
                        if(instance == null)
                        {
                            instance = new global::Ocean.Proto.NewWeeklyQuest();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        source.AppendExtensionData(instance);
                    }
                    break;
            }
            if(instance == null)
            {
                instance = new global::Ocean.Proto.NewWeeklyQuest();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }
        
        /// <summary>
        /// Writes field 1 as OPCODE. Any other value throws through ThrowEnumException after the
        /// header has been written.
        /// </summary>
        private static void Write(global::Ocean.Proto.NewWeeklyQuest.Opcode value, global::ProtoBuf.ProtoWriter dest)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            switch(value)
            {
                case global::Ocean.Proto.NewWeeklyQuest.Opcode.OPCODE:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Ocean.Proto.NewWeeklyQuest.Opcode.OPCODE, dest);
                    break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                    break;
            }
        }
        
        /// <summary>
        /// Maps the raw int32 back to OPCODE and throws for every other number. The value parameter
        /// only selects the overload.
        /// </summary>
        private static global::Ocean.Proto.NewWeeklyQuest.Opcode Read(global::Ocean.Proto.NewWeeklyQuest.Opcode value, global::ProtoBuf.ProtoReader source)
        {
            int raw = source.ReadInt32();
            switch(raw)
            {
                case (int)global::Ocean.Proto.NewWeeklyQuest.Opcode.OPCODE:
                    return global::Ocean.Proto.NewWeeklyQuest.Opcode.OPCODE;
            }
            source.ThrowEnumException(typeof(global::Ocean.Proto.NewWeeklyQuest.Opcode), raw);
            return default(global::Ocean.Proto.NewWeeklyQuest.Opcode);
        }
        
        /// <summary>
        /// Both members are nested messages that are skipped when null. With both null and no
        /// extension data, nothing is written, and the OBB3 reader turns that empty payload into an
        /// OBB3 with default members.
        /// </summary>
        private static void Write(global::Ocean.Proto.OBB3 instance, global::ProtoBuf.ProtoWriter dest)
        {
            if(instance.GetType() != typeof(global::Ocean.Proto.OBB3))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Proto.OBB3), instance.GetType());
            }
            global::Ocean.Proto.AABB3 _x_aabb = instance.aabb;
            if(_x_aabb != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken _x_aabb_token = global::ProtoBuf.ProtoWriter.StartSubItem(_x_aabb, dest);
                Write(_x_aabb, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(_x_aabb_token, dest);
            }
            global::Ocean.Proto.Quaternion _x_orientation = instance.orientation;
            if(_x_orientation != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken _x_orientation_token = global::ProtoBuf.ProtoWriter.StartSubItem(_x_orientation, dest);
                Write(_x_orientation, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(_x_orientation_token, dest);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        
        /// <summary>
        /// Fields 1 and 2 each merge into the existing aabb or orientation object through the
        /// nested readers. A null result leaves the current member unchanged.
        /// </summary>
        private static global::Ocean.Proto.OBB3 Read(global::Ocean.Proto.OBB3 instance, global::ProtoBuf.ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0) switch(field)
            {
                case 1:
                    if(instance == null)
                    {
                        instance = new global::Ocean.Proto.OBB3();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // Passing the current aabb lets a repeated field 1 combine both occurrences
                    // into one AABB3 instead of keeping only the last.
                    global::Ocean.Proto.AABB3 _x_aabb = instance.aabb;
                    global::ProtoBuf.SubItemToken _x_aabb_token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::Ocean.Proto.AABB3 _x_aabb__tmp = Read(_x_aabb, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(_x_aabb_token, source);
                    global::Ocean.Proto.AABB3 _x_aabb__value = _x_aabb__tmp;
                    if(_x_aabb__value != null)
                    {
                        instance.aabb = _x_aabb__value;
                    }
                    break;
                case 2:
                    if(instance == null)
                    {
                        instance = new global::Ocean.Proto.OBB3();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // Same merge rule as aabb, using the Quaternion reader inside its own sub-item
                    // bounds.
                    global::Ocean.Proto.Quaternion _x_orientation = instance.orientation;
                    global::ProtoBuf.SubItemToken _x_orientation_token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::Ocean.Proto.Quaternion _x_orientation__tmp = Read(_x_orientation, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(_x_orientation_token, source);
                    global::Ocean.Proto.Quaternion _x_orientation__value = _x_orientation__tmp;
                    if(_x_orientation__value != null)
                    {
                        instance.orientation = _x_orientation__value;
                    }
                    break;
                default:
                    {
                        if(instance == null)
                        {
                            instance = new global::Ocean.Proto.OBB3();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        source.AppendExtensionData(instance);
                    }
                    break;
            }
            if(instance == null)
            {
                instance = new global::Ocean.Proto.OBB3();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }
        
        /// <summary>
        /// Both uints are always written as varints. For example, iap_id 3 with expiration_time 0
        /// encodes as the bytes 08 03 10 00, because each header byte is (field &lt;&lt; 3) | 0,
        /// giving 8 for field 1 and 16 (0x10) for field 2.
        /// </summary>
        private static void Write(global::Ocean.Proto.OfferBundleAvailable instance, global::ProtoBuf.ProtoWriter dest)
        {
            if(instance.GetType() != typeof(global::Ocean.Proto.OfferBundleAvailable))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Proto.OfferBundleAvailable), instance.GetType());
            }
            uint _x_iap_id = instance.iap_id;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(_x_iap_id, dest);
            uint _x_expiration_time = instance.expiration_time;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(_x_expiration_time, dest);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        
        /// <summary>
        /// Standard lazy-create loop. The last occurrence of each field wins, and unknown fields
        /// are kept as extension data.
        /// </summary>
        private static global::Ocean.Proto.OfferBundleAvailable Read(global::Ocean.Proto.OfferBundleAvailable instance, global::ProtoBuf.ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0) switch(field)
            {
                case 1:
                    if(instance == null)
                    {
                        instance = new global::Ocean.Proto.OfferBundleAvailable();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    uint _x_iap_id = source.ReadUInt32();
                    instance.iap_id = _x_iap_id;
                    break;
                case 2:
                    if(instance == null)
                    {
                        instance = new global::Ocean.Proto.OfferBundleAvailable();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    uint _x_expiration_time = source.ReadUInt32();
                    instance.expiration_time = _x_expiration_time;
                    break;
                default:
                    {
                        if(instance == null)
                        {
                            instance = new global::Ocean.Proto.OfferBundleAvailable();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        source.AppendExtensionData(instance);
                    }
                    break;
            }
            if(instance == null)
            {
                instance = new global::Ocean.Proto.OfferBundleAvailable();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }
        
        /// <summary>
        /// Opcode writer: header 1 plus OPCODE, or ThrowEnumException for any other value.
        /// </summary>
        private static void Write(global::Ocean.Proto.OfferBundleAvailable.Opcode value, global::ProtoBuf.ProtoWriter dest)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            switch(value)
            {
                case global::Ocean.Proto.OfferBundleAvailable.Opcode.OPCODE:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Ocean.Proto.OfferBundleAvailable.Opcode.OPCODE, dest);
                    break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                    break;
            }
        }
        
        /// <summary>
        /// Accepts only OPCODE's number and throws otherwise. The trailing return is never reached
        /// when the call throws.
        /// </summary>
        private static global::Ocean.Proto.OfferBundleAvailable.Opcode Read(global::Ocean.Proto.OfferBundleAvailable.Opcode value, global::ProtoBuf.ProtoReader source)
        {
            int raw = source.ReadInt32();
            switch(raw)
            {
                case (int)global::Ocean.Proto.OfferBundleAvailable.Opcode.OPCODE:
                    return global::Ocean.Proto.OfferBundleAvailable.Opcode.OPCODE;
            }
            source.ThrowEnumException(typeof(global::Ocean.Proto.OfferBundleAvailable.Opcode), raw);
            return default(global::Ocean.Proto.OfferBundleAvailable.Opcode);
        }
        
        /// <summary>
        /// The single field is always written. transient_id 300 becomes header 0x08 followed by the
        /// varint AC 02, three bytes in all, because 300 splits into the 7-bit groups 44 and 2, and
        /// 44 is written with the continuation bit set (0xAC).
        /// </summary>
        private static void Write(global::Ocean.Proto.OpenItem instance, global::ProtoBuf.ProtoWriter dest)
        {
            if(instance.GetType() != typeof(global::Ocean.Proto.OpenItem))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Proto.OpenItem), instance.GetType());
            }
            uint _x_transient_id = instance.transient_id;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(_x_transient_id, dest);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        
        /// <summary>
        /// Returns a non-null OpenItem. If field 1 is absent, transient_id keeps whatever value the
        /// instance already had, or its default for a new one.
        /// </summary>
        private static global::Ocean.Proto.OpenItem Read(global::Ocean.Proto.OpenItem instance, global::ProtoBuf.ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0) switch(field)
            {
                case 1:
                    if(instance == null)
                    {
                        instance = new global::Ocean.Proto.OpenItem();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    uint _x_transient_id = source.ReadUInt32();
                    instance.transient_id = _x_transient_id;
                    break;
                default:
                    {
                        if(instance == null)
                        {
                            instance = new global::Ocean.Proto.OpenItem();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        source.AppendExtensionData(instance);
                    }
                    break;
            }
            if(instance == null)
            {
                instance = new global::Ocean.Proto.OpenItem();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }
        
        /// <summary>
        /// Writes OPCODE as field 1 and throws for any other value.
        /// </summary>
        private static void Write(global::Ocean.Proto.OpenItem.Opcode value, global::ProtoBuf.ProtoWriter dest)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            switch(value)
            {
                case global::Ocean.Proto.OpenItem.Opcode.OPCODE:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Ocean.Proto.OpenItem.Opcode.OPCODE, dest);
                    break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                    break;
            }
        }
        
        /// <summary>
        /// Decodes field 1's raw int32 into OPCODE or throws.
        /// </summary>
        private static global::Ocean.Proto.OpenItem.Opcode Read(global::Ocean.Proto.OpenItem.Opcode value, global::ProtoBuf.ProtoReader source)
        {
            int raw = source.ReadInt32();
            switch(raw)
            {
                case (int)global::Ocean.Proto.OpenItem.Opcode.OPCODE:
                    return global::Ocean.Proto.OpenItem.Opcode.OPCODE;
            }
            source.ThrowEnumException(typeof(global::Ocean.Proto.OpenItem.Opcode), raw);
            return default(global::Ocean.Proto.OpenItem.Opcode);
        }
        
        /// <summary>
        /// type is always written, but only as one of its four known members. geo is written only
        /// when geoSpecified is set, and any extension data follows.
        /// </summary>
        private static void Write(global::Ocean.Proto.OpenLeaderboard instance, global::ProtoBuf.ProtoWriter dest)
        {
            if(instance.GetType() != typeof(global::Ocean.Proto.OpenLeaderboard))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Proto.OpenLeaderboard), instance.GetType());
            }
            global::Ocean.Proto.Leaderboard.Type _x_type = instance.type;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            // Each case writes the member's own number. A value outside the four members, such as
            // an int cast to the enum, throws instead of sending an unknown number.
            switch(_x_type)
            {
                case global::Ocean.Proto.Leaderboard.Type.Points:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Ocean.Proto.Leaderboard.Type.Points, dest);
                    break;
                case global::Ocean.Proto.Leaderboard.Type.Trophies:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Ocean.Proto.Leaderboard.Type.Trophies, dest);
                    break;
                case global::Ocean.Proto.Leaderboard.Type.Skulls:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Ocean.Proto.Leaderboard.Type.Skulls, dest);
                    break;
                case global::Ocean.Proto.Leaderboard.Type.Retirement:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Ocean.Proto.Leaderboard.Type.Retirement, dest);
                    break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, _x_type);
                    break;
            }
            // The flag, not the value, decides presence. geo 0 with geoSpecified true is still
            // sent, while a nonzero geo with geoSpecified false is dropped.
            if(instance.geoSpecified)
            {
                uint _x_geo = instance.geo;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(_x_geo, dest);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        
        /// <summary>
        /// Decodes the type by checking it against the known members, and records that geo was
        /// present by setting geoSpecified. A missing field 1 leaves instance.type untouched rather
        /// than resetting it.
        /// </summary>
        private static global::Ocean.Proto.OpenLeaderboard Read(global::Ocean.Proto.OpenLeaderboard instance, global::ProtoBuf.ProtoReader source)
        {
            // Declared once before the loop. Because an unknown raw value throws before the
            // assignment below, instance.type only ever receives a value decoded in that same
            // pass.
            global::Ocean.Proto.Leaderboard.Type _x_type = default(global::Ocean.Proto.Leaderboard.Type);
            int field;
            while ((field = source.ReadFieldHeader()) > 0) switch(field)
            {
                case 1:
                    if(instance == null)
                    {
                        instance = new global::Ocean.Proto.OpenLeaderboard();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // The raw number is compared with each member instead of being cast, so a
                    // number outside Points, Trophies, Skulls and Retirement can never be stored.
                    int _x_type_raw = source.ReadInt32();
                    switch(_x_type_raw)
                    {
                        case (int)global::Ocean.Proto.Leaderboard.Type.Points:
                            _x_type = global::Ocean.Proto.Leaderboard.Type.Points;
                            break;
                        case (int)global::Ocean.Proto.Leaderboard.Type.Trophies:
                            _x_type = global::Ocean.Proto.Leaderboard.Type.Trophies;
                            break;
                        case (int)global::Ocean.Proto.Leaderboard.Type.Skulls:
                            _x_type = global::Ocean.Proto.Leaderboard.Type.Skulls;
                            break;
                        case (int)global::Ocean.Proto.Leaderboard.Type.Retirement:
                            _x_type = global::Ocean.Proto.Leaderboard.Type.Retirement;
                            break;
                        default:
                            source.ThrowEnumException(typeof(global::Ocean.Proto.Leaderboard.Type), _x_type_raw);
                            break;
                    }
                    instance.type = _x_type;
                    break;
                case 2:
                    if(instance == null)
                    {
                        instance = new global::Ocean.Proto.OpenLeaderboard();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    uint _x_geo = source.ReadUInt32();
                    instance.geo = _x_geo;
                    // Setting the flag here keeps presence intact on round trip. A decoded geo of
                    // 0 is written again by Write, because the flag rather than the value controls
                    // it.
                    instance.geoSpecified = true;
                    break;
                default:
                    {
                        if(instance == null)
                        {
                            instance = new global::Ocean.Proto.OpenLeaderboard();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        source.AppendExtensionData(instance);
                    }
                    break;
            }
            // An empty message still yields a new OpenLeaderboard. Its type keeps its default and
            // geoSpecified stays unset.
            if(instance == null)
            {
                instance = new global::Ocean.Proto.OpenLeaderboard();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }
        
        /// <summary>
        /// Writes header 1 and OPCODE. Other values throw.
        /// </summary>
        private static void Write(global::Ocean.Proto.OpenLeaderboard.Opcode value, global::ProtoBuf.ProtoWriter dest)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            switch(value)
            {
                case global::Ocean.Proto.OpenLeaderboard.Opcode.OPCODE:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Ocean.Proto.OpenLeaderboard.Opcode.OPCODE, dest);
                    break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                    break;
            }
        }
        
        /// <summary>
        /// Returns OPCODE for its raw number and throws for anything else.
        /// </summary>
        private static global::Ocean.Proto.OpenLeaderboard.Opcode Read(global::Ocean.Proto.OpenLeaderboard.Opcode value, global::ProtoBuf.ProtoReader source)
        {
            int raw = source.ReadInt32();
            switch(raw)
            {
                case (int)global::Ocean.Proto.OpenLeaderboard.Opcode.OPCODE:
                    return global::Ocean.Proto.OpenLeaderboard.Opcode.OPCODE;
            }
            source.ThrowEnumException(typeof(global::Ocean.Proto.OpenLeaderboard.Opcode), raw);
            return default(global::Ocean.Proto.OpenLeaderboard.Opcode);
        }
        
        /// <summary>
        /// Writes each list element as its own repeated field, then inventory_slots when flagged,
        /// then any extension data. Null lists are skipped.
        /// </summary>
        private static void Write(global::Ocean.Proto.OpenResult instance, global::ProtoBuf.ProtoWriter dest)
        {
            if(instance.GetType() != typeof(global::Ocean.Proto.OpenResult))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Proto.OpenResult), instance.GetType());
            }
            // Each element gets its own field 1 header, so the list is not packed: [5, 7] encodes
            // as 08 05 08 07. A null list and an empty list both write nothing, so the two look
            // the same on the wire.
            global::System.Collections.Generic.List<uint> _x_transient_id = instance.transient_id;
            if(_x_transient_id != null)
            {
                global::System.Collections.Generic.List<uint> _x_transient_id_fixedList = _x_transient_id;
                foreach(uint _x_transient_id_fixedListItem in _x_transient_id_fixedList)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(_x_transient_id_fixedListItem, dest);
                }
            }
            // Each Resource becomes a separate length-delimited field 2 entry, written by the
            // Resource writer inside its own sub-item. List order is kept on the wire.
            global::System.Collections.Generic.List<global::Ocean.Proto.Resource> _x_resources = instance.resources;
            if(_x_resources != null)
            {
                global::System.Collections.Generic.List<global::Ocean.Proto.Resource> _x_resources_fixedList = _x_resources;
                foreach(global::Ocean.Proto.Resource _x_resources_fixedListItem in _x_resources_fixedList)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.SubItemToken _x_resources_token = global::ProtoBuf.ProtoWriter.StartSubItem(_x_resources_fixedListItem, dest);
                    Write(_x_resources_fixedListItem, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(_x_resources_token, dest);
                }
            }
            // inventory_slots is sent only when inventory_slotsSpecified is true, so 0 can be sent
            // deliberately and an unset value is left out.
            if(instance.inventory_slotsSpecified)
            {
                uint _x_inventory_slots = instance.inventory_slots;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(_x_inventory_slots, dest);
            }
            // Unknown fields kept from an earlier decode are appended after the known ones.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
    }
    
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
