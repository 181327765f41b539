/*
 * Encodes and decodes a set of debug command messages and their single-value opcode enums in the
 * protocol buffer wire format, as static Write and Read pairs on the partial Serializer model.
 * Each message Write rejects subclasses, writes its known fields in field-number order, and then
 * appends any unknown fields kept from an earlier read, so a rewrite can move unknown fields after
 * known ones. Each message Read loops over field headers until ReadFieldHeader returns 0. It
 * creates and registers the instance with NoteObject only when it first needs one, dispatches on
 * the field number, and returns a non-null instance even for empty input. Optional fields carry a
 * Specified flag that Read sets and Write checks, while flagless fields are always written. Each
 * opcode Write and Read accepts exactly one number, writing it after a field-1 varint header and
 * reading it as a signed varint, and throws for any other.
 */
using global::System;
using global::System.Collections.Generic;
using global::ProtoBuf;
using global::ProtoBuf.Meta;
namespace Ocean.Proto
{
    public sealed partial class Serializer : TypeModel
    {
        /// <summary>
        /// Reads one opcode value from the current field. The field header has already been
        /// consumed, so only the varint itself is read here. The signed read matches the WriteInt32
        /// used by the opcode writers, so a written 10018 comes back unchanged.
        /// </summary>
        private static global::Ocean.Proto.DebugDropBuoy.Opcode Read(global::Ocean.Proto.DebugDropBuoy.Opcode x, ProtoReader source)
        {
            global::Ocean.Proto.DebugDropBuoy.Opcode result = default(global::Ocean.Proto.DebugDropBuoy.Opcode);
            // The opcode is read as a plain varint int32. Only 10018 is accepted, and any other
            // number raises an enum exception, so the default result is not what a bad value
            // yields.
            int key = source.ReadInt32();
            switch(key)
            {
            // 10018 is 78 × 128 + 34, so on the wire it is the two varint bytes A2 4E: the low
            // seven bits, 34, with the continuation bit set, then 78.
            case 10018: result = (global::Ocean.Proto.DebugDropBuoy.Opcode)10018; break;
            default: source.ThrowEnumException(typeof(global::Ocean.Proto.DebugDropBuoy.Opcode), key); break;
            }
            return result;
        }
        /// <summary>
        /// Writes a message that declares no fields of its own, so all it can emit is extension
        /// data kept from an earlier read.
        /// </summary>
        private static void Write(global::Ocean.Proto.DebugDumpItems instance, ProtoWriter writer)
        {
            // Only the exact type is accepted. A derived instance throws instead of being written
            // with just this type's fields, which would drop whatever the subclass adds.
            if(!object.ReferenceEquals(instance.GetType(), typeof(global::Ocean.Proto.DebugDumpItems))) TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Proto.DebugDumpItems), instance.GetType());
            // Unknown fields kept as extension data during a read are written back here, so they
            // survive a read-and-write round trip.
            ProtoWriter.AppendExtensionData(instance, writer);
        }
        /// <summary>
        /// Reads a DebugDumpItems. There is no switch on the field number, so every field that
        /// arrives, whatever its number, is treated as unknown and stored as extension data. A
        /// passed-in instance is filled and returned rather than replaced.
        /// </summary>
        private static global::Ocean.Proto.DebugDumpItems Read(global::Ocean.Proto.DebugDumpItems instance, ProtoReader source)
        {
            int num;
            // ReadFieldHeader returns 0 at the end of this message or sub-item, which ends the
            // loop.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                // The instance is created on the first field and registered with NoteObject before
                // anything is stored on it. AppendExtensionData needs an instance to hold the
                // unknown field.
                if(instance == null) ProtoReader.NoteObject(instance = new global::Ocean.Proto.DebugDumpItems(), source);
                // AppendExtensionData takes in the whole field, header and body, so the next
                // ReadFieldHeader starts at the following field.
                source.AppendExtensionData(instance);
            }
            // A message with no fields at all still returns a new, non-null instance rather than
            // the null passed in.
            if(instance == null) ProtoReader.NoteObject(instance = new global::Ocean.Proto.DebugDumpItems(), source);
            return instance;
        }
        private static void Write(global::Ocean.Proto.DebugDumpItems.Opcode x, ProtoWriter sink)
        {
            // The opcode is written as field 1 with varint encoding. Its enum value is the exact
            // number on the wire.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, sink);
            switch(x)
            {
            // 10019 is 78 × 128 + 35, so after the 08 header the value goes out as A3 4E, three
            // bytes for the whole field.
            case (global::Ocean.Proto.DebugDumpItems.Opcode)10019: ProtoWriter.WriteInt32(10019, sink); break;
            // An enum value other than the one defined opcode throws rather than putting an
            // unknown number on the wire.
            default: ProtoWriter.ThrowEnumException(sink, x); break;
            }
        }
        /// <summary>
        /// Mirrors the writer above: the varint is read as a signed int32, and only 10019 maps to
        /// an enum value. Because the writer also emits 10019 through WriteInt32, the pair
        /// round-trips, and any other number read here throws instead of returning the default.
        /// </summary>
        private static global::Ocean.Proto.DebugDumpItems.Opcode Read(global::Ocean.Proto.DebugDumpItems.Opcode x, ProtoReader source)
        {
            global::Ocean.Proto.DebugDumpItems.Opcode result = default(global::Ocean.Proto.DebugDumpItems.Opcode);
            int key = source.ReadInt32();
            switch(key)
            {
            case 10019: result = (global::Ocean.Proto.DebugDumpItems.Opcode)10019; break;
            default: source.ThrowEnumException(typeof(global::Ocean.Proto.DebugDumpItems.Opcode), key); break;
            }
            return result;
        }
        /// <summary>
        /// Has the same shape as the DebugDumpItems writer: the exact-type check comes first, and
        /// with no declared fields the only output is the preserved extension data.
        /// </summary>
        private static void Write(global::Ocean.Proto.DebugForceQueue instance, ProtoWriter writer)
        {
            if(!object.ReferenceEquals(instance.GetType(), typeof(global::Ocean.Proto.DebugForceQueue))) TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Proto.DebugForceQueue), instance.GetType());
            ProtoWriter.AppendExtensionData(instance, writer);
        }
        /// <summary>
        /// Uses the same loop as DebugDumpItems. Every incoming field becomes extension data, and
        /// an input with no fields still yields a new, registered instance.
        /// </summary>
        private static global::Ocean.Proto.DebugForceQueue Read(global::Ocean.Proto.DebugForceQueue instance, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if(instance == null) ProtoReader.NoteObject(instance = new global::Ocean.Proto.DebugForceQueue(), source);
                source.AppendExtensionData(instance);
            }
            if(instance == null) ProtoReader.NoteObject(instance = new global::Ocean.Proto.DebugForceQueue(), source);
            return instance;
        }
        private static void Write(global::Ocean.Proto.DebugForceQueue.Opcode x, ProtoWriter sink)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, sink);
            switch(x)
            {
            // 10059 is 78 × 128 + 75, so the varint bytes are CB 4E after the 08 header.
            case (global::Ocean.Proto.DebugForceQueue.Opcode)10059: ProtoWriter.WriteInt32(10059, sink); break;
            default: ProtoWriter.ThrowEnumException(sink, x); break;
            }
        }
        /// <summary>
        /// Accepts only 10059. The cast on the matching case is the only way result leaves its
        /// default.
        /// </summary>
        private static global::Ocean.Proto.DebugForceQueue.Opcode Read(global::Ocean.Proto.DebugForceQueue.Opcode x, ProtoReader source)
        {
            global::Ocean.Proto.DebugForceQueue.Opcode result = default(global::Ocean.Proto.DebugForceQueue.Opcode);
            int key = source.ReadInt32();
            switch(key)
            {
            case 10059: result = (global::Ocean.Proto.DebugForceQueue.Opcode)10059; break;
            default: source.ThrowEnumException(typeof(global::Ocean.Proto.DebugForceQueue.Opcode), key); break;
            }
            return result;
        }
        /// <summary>
        /// Writes the optional fill_with_bots flag as field 1 and then any preserved unknown
        /// fields, after rejecting subclasses.
        /// </summary>
        private static void Write(global::Ocean.Proto.DebugForceStartMatches instance, ProtoWriter writer)
        {
            if(!object.ReferenceEquals(instance.GetType(), typeof(global::Ocean.Proto.DebugForceStartMatches))) TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Proto.DebugForceStartMatches), instance.GetType());
            // The presence flag, not the value, decides whether field 1 is sent. fill_with_bots =
            // false is still sent when flagged, and nothing is sent when unflagged.
            if(instance.fill_with_botsSpecified) // presence flag
            {
                bool value = instance.fill_with_bots;
                // Field 1 with varint wire type gives the header byte 08. true then follows as 01
                // and false as 00, so a flagged field is always two bytes.
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteBoolean(value, writer);
            }
            ProtoWriter.AppendExtensionData(instance, writer);
        }
        /// <summary>
        /// Reads field 1 into fill_with_bots and keeps every other field number as extension data.
        /// The instance is created the first time either branch runs.
        /// </summary>
        private static global::Ocean.Proto.DebugForceStartMatches Read(global::Ocean.Proto.DebugForceStartMatches instance, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                case 1:
                    if(instance == null) ProtoReader.NoteObject(instance = new global::Ocean.Proto.DebugForceStartMatches(), source);
                    // If field 1 appears more than once, each read overwrites the one before, so
                    // the final occurrence wins.
                    instance.fill_with_bots = source.ReadBoolean();
                    // Setting the flag on read makes a later write send the field again, even when
                    // it carried false.
                    instance.fill_with_botsSpecified = true;
                    continue;
                default:
                    // Unknown numbers are kept here, but Write emits them after field 1, so their
                    // position relative to field 1 is lost on a rewrite.
                    if(instance == null) ProtoReader.NoteObject(instance = new global::Ocean.Proto.DebugForceStartMatches(), source);
                    source.AppendExtensionData(instance);
                    continue;
                }
            }
            if(instance == null) ProtoReader.NoteObject(instance = new global::Ocean.Proto.DebugForceStartMatches(), source);
            return instance;
        }
        private static void Write(global::Ocean.Proto.DebugForceStartMatches.Opcode x, ProtoWriter sink)
        {
            // Worked bytes: 10009 is 78 × 128 + 25, so it goes out as 99 4E after the header byte
            // 08. That is three bytes in all.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, sink);
            switch(x)
            {
            case (global::Ocean.Proto.DebugForceStartMatches.Opcode)10009: ProtoWriter.WriteInt32(10009, sink); break;
            default: ProtoWriter.ThrowEnumException(sink, x); break;
            }
        }
        private static global::Ocean.Proto.DebugForceStartMatches.Opcode Read(global::Ocean.Proto.DebugForceStartMatches.Opcode x, ProtoReader source)
        {
            global::Ocean.Proto.DebugForceStartMatches.Opcode result = default(global::Ocean.Proto.DebugForceStartMatches.Opcode);
            int key = source.ReadInt32();
            switch(key)
            {
            // Only 10009 maps to the enum. Any other varint, 0 included, reaches the throw.
            case 10009: result = (global::Ocean.Proto.DebugForceStartMatches.Opcode)10009; break;
            default: source.ThrowEnumException(typeof(global::Ocean.Proto.DebugForceStartMatches.Opcode), key); break;
            }
            return result;
        }
        /// <summary>
        /// Writes the optional quest_type_id as field 1 and then preserved unknown fields.
        /// Subclasses are rejected first.
        /// </summary>
        private static void Write(global::Ocean.Proto.DebugGiveDailyQuest instance, ProtoWriter writer)
        {
            if(!object.ReferenceEquals(instance.GetType(), typeof(global::Ocean.Proto.DebugGiveDailyQuest))) TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Proto.DebugGiveDailyQuest), instance.GetType());
            // quest_type_id is sent only when flagged, so a deliberate 0 can still be sent.
            if(instance.quest_type_idSpecified) // presence flag
            {
                uint value = instance.quest_type_id;
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                // Unsigned varint: values up to 127 take one byte. 300 is 2 × 128 + 44, so it
                // takes two bytes, AC 02.
                ProtoWriter.WriteUInt32(value, writer);
            }
            ProtoWriter.AppendExtensionData(instance, writer);
        }
        /// <summary>
        /// Reads field 1 into quest_type_id and marks it present. Other field numbers are stored as
        /// extension data.
        /// </summary>
        private static global::Ocean.Proto.DebugGiveDailyQuest Read(global::Ocean.Proto.DebugGiveDailyQuest instance, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                case 1:
                    if(instance == null) ProtoReader.NoteObject(instance = new global::Ocean.Proto.DebugGiveDailyQuest(), source);
                    // ReadUInt32 decodes the varint as unsigned. A value above int.MaxValue
                    // written by WriteUInt32, such as 3000000000, comes back as the same uint
                    // rather than as a negative number.
                    instance.quest_type_id = source.ReadUInt32();
                    // The flag is what tells a received 0 apart from an absent field when this
                    // instance is written again.
                    instance.quest_type_idSpecified = true;
                    continue;
                default:
                    if(instance == null) ProtoReader.NoteObject(instance = new global::Ocean.Proto.DebugGiveDailyQuest(), source);
                    source.AppendExtensionData(instance);
                    continue;
                }
            }
            if(instance == null) ProtoReader.NoteObject(instance = new global::Ocean.Proto.DebugGiveDailyQuest(), source);
            return instance;
        }
        private static void Write(global::Ocean.Proto.DebugGiveDailyQuest.Opcode x, ProtoWriter sink)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, sink);
            switch(x)
            {
            // 10055 is 78 × 128 + 71, so the value bytes are C7 4E.
            case (global::Ocean.Proto.DebugGiveDailyQuest.Opcode)10055: ProtoWriter.WriteInt32(10055, sink); break;
            default: ProtoWriter.ThrowEnumException(sink, x); break;
            }
        }
        private static global::Ocean.Proto.DebugGiveDailyQuest.Opcode Read(global::Ocean.Proto.DebugGiveDailyQuest.Opcode x, ProtoReader source)
        {
            global::Ocean.Proto.DebugGiveDailyQuest.Opcode result = default(global::Ocean.Proto.DebugGiveDailyQuest.Opcode);
            int key = source.ReadInt32();
            switch(key)
            {
            case 10055: result = (global::Ocean.Proto.DebugGiveDailyQuest.Opcode)10055; break;
            default: source.ThrowEnumException(typeof(global::Ocean.Proto.DebugGiveDailyQuest.Opcode), key); break;
            }
            return result;
        }
        /// <summary>
        /// This message has no fields either: after the exact-type check, only preserved extension
        /// data is written.
        /// </summary>
        private static void Write(global::Ocean.Proto.DebugGiveWeeklyQuest instance, ProtoWriter writer)
        {
            if(!object.ReferenceEquals(instance.GetType(), typeof(global::Ocean.Proto.DebugGiveWeeklyQuest))) TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Proto.DebugGiveWeeklyQuest), instance.GetType());
            ProtoWriter.AppendExtensionData(instance, writer);
        }
        /// <summary>
        /// Stores every incoming field as extension data, since no field number is recognised.
        /// </summary>
        private static global::Ocean.Proto.DebugGiveWeeklyQuest Read(global::Ocean.Proto.DebugGiveWeeklyQuest instance, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if(instance == null) ProtoReader.NoteObject(instance = new global::Ocean.Proto.DebugGiveWeeklyQuest(), source);
                source.AppendExtensionData(instance);
            }
            if(instance == null) ProtoReader.NoteObject(instance = new global::Ocean.Proto.DebugGiveWeeklyQuest(), source);
            return instance;
        }
        private static void Write(global::Ocean.Proto.DebugGiveWeeklyQuest.Opcode x, ProtoWriter sink)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, sink);
            switch(x)
            {
            // 10056 is 78 × 128 + 72, which gives C8 4E after the 08 header.
            case (global::Ocean.Proto.DebugGiveWeeklyQuest.Opcode)10056: ProtoWriter.WriteInt32(10056, sink); break;
            default: ProtoWriter.ThrowEnumException(sink, x); break;
            }
        }
        private static global::Ocean.Proto.DebugGiveWeeklyQuest.Opcode Read(global::Ocean.Proto.DebugGiveWeeklyQuest.Opcode x, ProtoReader source)
        {
            global::Ocean.Proto.DebugGiveWeeklyQuest.Opcode result = default(global::Ocean.Proto.DebugGiveWeeklyQuest.Opcode);
            int key = source.ReadInt32();
            switch(key)
            {
            case 10056: result = (global::Ocean.Proto.DebugGiveWeeklyQuest.Opcode)10056; break;
            default: source.ThrowEnumException(typeof(global::Ocean.Proto.DebugGiveWeeklyQuest.Opcode), key); break;
            }
            return result;
        }
        /// <summary>
        /// Writes ship_id unconditionally as field 1, then damage as field 2 only when flagged,
        /// then preserved unknown fields.
        /// </summary>
        private static void Write(global::Ocean.Proto.DebugKill instance, ProtoWriter writer)
        {
            if(!object.ReferenceEquals(instance.GetType(), typeof(global::Ocean.Proto.DebugKill))) TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Proto.DebugKill), instance.GetType());
            // ship_id has no presence flag and is written every time, 0 included.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            // A ship_id of 0 still costs two bytes, 08 00. 200 is 1 × 128 + 72, so it is written
            // as 08 C8 01.
            ProtoWriter.WriteUInt32(instance.ship_id, writer);
            if(instance.damageSpecified) // presence flag
            {
                int value = instance.damage;
                // damage is a signed int32 varint. A negative value is sign-extended to 64 bits
                // and takes ten bytes: -1 becomes nine FF bytes followed by 01.
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
            ProtoWriter.AppendExtensionData(instance, writer);
        }
        /// <summary>
        /// Reads ship_id from field 1 and damage from field 2, and marks only damage as present.
        /// Any other field number is kept as extension data.
        /// </summary>
        private static global::Ocean.Proto.DebugKill Read(global::Ocean.Proto.DebugKill instance, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                case 1:
                    // Nothing records whether field 1 arrived. If it never does, ship_id keeps
                    // whatever value the new instance starts with.
                    if(instance == null) ProtoReader.NoteObject(instance = new global::Ocean.Proto.DebugKill(), source);
                    instance.ship_id = source.ReadUInt32();
                    continue;
                case 2:
                    if(instance == null) ProtoReader.NoteObject(instance = new global::Ocean.Proto.DebugKill(), source);
                    // ReadInt32 decodes the ten-byte form of a negative value back to the same
                    // int, so a -1 written by the writer is read as -1.
                    instance.damage = source.ReadInt32();
                    // damageSpecified is set only here, so a read without field 2 leaves the flag
                    // as the instance had it.
                    instance.damageSpecified = true;
                    continue;
                default:
                    if(instance == null) ProtoReader.NoteObject(instance = new global::Ocean.Proto.DebugKill(), source);
                    source.AppendExtensionData(instance);
                    continue;
                }
            }
            if(instance == null) ProtoReader.NoteObject(instance = new global::Ocean.Proto.DebugKill(), source);
            return instance;
        }
        private static void Write(global::Ocean.Proto.DebugKill.Opcode x, ProtoWriter sink)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, sink);
            switch(x)
            {
            // 10011 is 78 × 128 + 27, so it is sent as 9B 4E.
            case (global::Ocean.Proto.DebugKill.Opcode)10011: ProtoWriter.WriteInt32(10011, sink); break;
            default: ProtoWriter.ThrowEnumException(sink, x); break;
            }
        }
        private static global::Ocean.Proto.DebugKill.Opcode Read(global::Ocean.Proto.DebugKill.Opcode x, ProtoReader source)
        {
            global::Ocean.Proto.DebugKill.Opcode result = default(global::Ocean.Proto.DebugKill.Opcode);
            int key = source.ReadInt32();
            switch(key)
            {
            case 10011: result = (global::Ocean.Proto.DebugKill.Opcode)10011; break;
            default: source.ThrowEnumException(typeof(global::Ocean.Proto.DebugKill.Opcode), key); break;
            }
            return result;
        }
        /// <summary>
        /// Writes server_type as field 1 and server_id as field 2, each only when its own flag is
        /// set, then preserved unknown fields.
        /// </summary>
        private static void Write(global::Ocean.Proto.DebugKillServer instance, ProtoWriter writer)
        {
            if(!object.ReferenceEquals(instance.GetType(), typeof(global::Ocean.Proto.DebugKillServer))) TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Proto.DebugKillServer), instance.GetType());
            if(instance.server_typeSpecified) // presence flag
            {
                uint value = instance.server_type;
                // The field 1 varint header is 08 and field 2's is 10. Each flagged value adds its
                // header byte plus one to five varint bytes.
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(value, writer);
            }
            // server_type and server_id each have their own flag, so either can be sent without
            // the other.
            if(instance.server_idSpecified) // presence flag
            {
                uint value = instance.server_id;
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(value, writer);
            }
            ProtoWriter.AppendExtensionData(instance, writer);
        }
        /// <summary>
        /// Reads the two uint fields and sets the matching flag for each one seen. A field that
        /// never arrives leaves its value and flag as they were on the instance.
        /// </summary>
        private static global::Ocean.Proto.DebugKillServer Read(global::Ocean.Proto.DebugKillServer instance, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                case 1:
                    if(instance == null) ProtoReader.NoteObject(instance = new global::Ocean.Proto.DebugKillServer(), source);
                    instance.server_type = source.ReadUInt32();
                    instance.server_typeSpecified = true;
                    continue;
                case 2:
                    if(instance == null) ProtoReader.NoteObject(instance = new global::Ocean.Proto.DebugKillServer(), source);
                    instance.server_id = source.ReadUInt32();
                    instance.server_idSpecified = true;
                    continue;
                default:
                    if(instance == null) ProtoReader.NoteObject(instance = new global::Ocean.Proto.DebugKillServer(), source);
                    source.AppendExtensionData(instance);
                    continue;
                }
            }
            if(instance == null) ProtoReader.NoteObject(instance = new global::Ocean.Proto.DebugKillServer(), source);
            return instance;
        }
        private static void Write(global::Ocean.Proto.DebugKillServer.Opcode x, ProtoWriter sink)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, sink);
            switch(x)
            {
            // 10017 is 78 × 128 + 33, so the varint bytes are A1 4E.
            case (global::Ocean.Proto.DebugKillServer.Opcode)10017: ProtoWriter.WriteInt32(10017, sink); break;
            default: ProtoWriter.ThrowEnumException(sink, x); break;
            }
        }
        private static global::Ocean.Proto.DebugKillServer.Opcode Read(global::Ocean.Proto.DebugKillServer.Opcode x, ProtoReader source)
        {
            global::Ocean.Proto.DebugKillServer.Opcode result = default(global::Ocean.Proto.DebugKillServer.Opcode);
            int key = source.ReadInt32();
            switch(key)
            {
            case 10017: result = (global::Ocean.Proto.DebugKillServer.Opcode)10017; break;
            default: source.ThrowEnumException(typeof(global::Ocean.Proto.DebugKillServer.Opcode), key); break;
            }
            return result;
        }
        /// <summary>
        /// Writes pattern and payload_size unconditionally, payload only when it is flagged and
        /// non-null, then preserved unknown fields.
        /// </summary>
        private static void Write(global::Ocean.Proto.DebugLargePacket instance, ProtoWriter writer)
        {
            if(!object.ReferenceEquals(instance.GetType(), typeof(global::Ocean.Proto.DebugLargePacket))) TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Proto.DebugLargePacket), instance.GetType());
            // pattern and payload_size have no presence flag and are always sent, zero included. A
            // 0 costs two bytes: the header byte and a one-byte varint.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(instance.pattern, writer);
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(instance.payload_size, writer);
            if(instance.payloadSpecified) // presence flag
            {
                byte[] value = instance.payload;
                // If payloadSpecified is true but payload is null, nothing is written. After a
                // round trip the reader sees no field 3 and payloadSpecified stays false.
                if (value != null)
                {
                    // Field 3 uses the length-delimited wire type, so the header byte is 1A (3 × 8
                    // + 2), followed by the byte count as a varint and then the raw bytes. An
                    // empty, non-null array is written as 1A 00.
                    ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                    ProtoWriter.WriteBytes(value, writer);
                }
            }
            ProtoWriter.AppendExtensionData(instance, writer);
        }
        /// <summary>
        /// Reads the two flagless uint fields and the byte payload. Other field numbers are kept as
        /// extension data.
        /// </summary>
        private static global::Ocean.Proto.DebugLargePacket Read(global::Ocean.Proto.DebugLargePacket instance, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                case 1:
                    if(instance == null) ProtoReader.NoteObject(instance = new global::Ocean.Proto.DebugLargePacket(), source);
                    // pattern and payload_size are overwritten by each occurrence and have no
                    // flag. A field that is missing on the wire therefore cannot be told apart
                    // from the value the instance already held.
                    instance.pattern = source.ReadUInt32();
                    continue;
                case 2:
                    if(instance == null) ProtoReader.NoteObject(instance = new global::Ocean.Proto.DebugLargePacket(), source);
                    instance.payload_size = source.ReadUInt32();
                    continue;
                case 3:
                    if(instance == null) ProtoReader.NoteObject(instance = new global::Ocean.Proto.DebugLargePacket(), source);
                    // AppendBytes puts the new bytes after any payload already on the instance. A
                    // repeated field 3, or a read into a prefilled instance, therefore
                    // concatenates rather than replaces. payload_size is not compared with the
                    // payload's length here.
                    byte[] result = ProtoReader.AppendBytes(instance.payload, source);
                    // A null result leaves the current payload untouched. The presence flag is set
                    // either way, because field 3 was seen on the wire.
                    if (result != null) instance.payload = result;
                    instance.payloadSpecified = true;
                    continue;
                default:
                    if(instance == null) ProtoReader.NoteObject(instance = new global::Ocean.Proto.DebugLargePacket(), source);
                    source.AppendExtensionData(instance);
                    continue;
                }
            }
            if(instance == null) ProtoReader.NoteObject(instance = new global::Ocean.Proto.DebugLargePacket(), source);
            return instance;
        }
        private static void Write(global::Ocean.Proto.DebugLargePacket.Opcode x, ProtoWriter sink)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, sink);
            switch(x)
            {
            // 10029 is 78 × 128 + 45, so it goes out as AD 4E.
            case (global::Ocean.Proto.DebugLargePacket.Opcode)10029: ProtoWriter.WriteInt32(10029, sink); break;
            default: ProtoWriter.ThrowEnumException(sink, x); break;
            }
        }
        private static global::Ocean.Proto.DebugLargePacket.Opcode Read(global::Ocean.Proto.DebugLargePacket.Opcode x, ProtoReader source)
        {
            global::Ocean.Proto.DebugLargePacket.Opcode result = default(global::Ocean.Proto.DebugLargePacket.Opcode);
            int key = source.ReadInt32();
            switch(key)
            {
            case 10029: result = (global::Ocean.Proto.DebugLargePacket.Opcode)10029; break;
            default: source.ThrowEnumException(typeof(global::Ocean.Proto.DebugLargePacket.Opcode), key); break;
            }
            return result;
        }
        /// <summary>
        /// Writes the list of Line3 entries as repeated field 1, then preserved unknown fields.
        /// </summary>
        private static void Write(global::Ocean.Proto.DebugLines instance, ProtoWriter writer)
        {
            if(!object.ReferenceEquals(instance.GetType(), typeof(global::Ocean.Proto.DebugLines))) TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Proto.DebugLines), instance.GetType());
            // A null list writes nothing, the same bytes as an empty list. Each Line3 goes out as
            // its own field-1 entry, in list order.
            List<global::Ocean.Proto.Line3> values = instance.values;
            if (values != null)
            {
                List<global::Ocean.Proto.Line3>.Enumerator en = values.GetEnumerator();
                while (en.MoveNext())
                {                    
                    global::Ocean.Proto.Line3 item = en.Current;
                    // Field 1 with the length-delimited wire type gives header byte 0A, and it is
                    // written again before every entry.
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    // The token brackets the nested Line3 so its length prefix can be written. The
                    // inner Write must sit between StartSubItem and EndSubItem.
                    SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                    global::Ocean.Proto.Serializer.Write(item, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            ProtoWriter.AppendExtensionData(instance, writer);
        }
        /// <summary>
        /// Reads repeated field 1 as Line3 entries and keeps any other field as extension data.
        /// </summary>
        private static global::Ocean.Proto.DebugLines Read(global::Ocean.Proto.DebugLines instance, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                case 1:
                    if(instance == null) ProtoReader.NoteObject(instance = new global::Ocean.Proto.DebugLines(), source);
                    // When the instance already holds a list, new entries are added to that same
                    // list, so reading into a prefilled instance extends it instead of replacing
                    // it.
                    List<global::Ocean.Proto.Line3> list = instance.values;
                    if (list == null) list = new List<global::Ocean.Proto.Line3>();                                        
                        // The outer loop has already read the first field-1 header. This loop
                        // reads that item and keeps taking items while the very next header is
                        // also field 1, so a run of consecutive Line3 entries is consumed in one
                        // pass. Any other header is left for the outer loop.
                        int tag = source.FieldNumber;
                        do
                        {
                            List<global::Ocean.Proto.Line3> obj0;
                            // Each Line3 is length-delimited. StartSubItem limits reading to that
                            // entry's bytes, and EndSubItem checks they were all consumed before
                            // the next header is read.
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            obj0 = (List<global::Ocean.Proto.Line3>)list;
                            // Passing null makes the Line3 reader build a fresh object for every
                            // entry instead of merging into an earlier one.
                            obj0.Add(global::Ocean.Proto.Serializer.Read((global::Ocean.Proto.Line3)null, source));
                            ProtoReader.EndSubItem(token, source);
                        } while (source.TryReadFieldHeader(tag));
                    
                    continue;
                default:
                    if(instance == null) ProtoReader.NoteObject(instance = new global::Ocean.Proto.DebugLines(), source);
                    source.AppendExtensionData(instance);
                    continue;
                }
            }
            if(instance == null) ProtoReader.NoteObject(instance = new global::Ocean.Proto.DebugLines(), source);
            return instance;
        }
        private static void Write(global::Ocean.Proto.DebugLines.Opcode x, ProtoWriter sink)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, sink);
            switch(x)
            {
            // 10014 is 78 × 128 + 30, so it is sent as 9E 4E.
            case (global::Ocean.Proto.DebugLines.Opcode)10014: ProtoWriter.WriteInt32(10014, sink); break;
            default: ProtoWriter.ThrowEnumException(sink, x); break;
            }
        }
        private static global::Ocean.Proto.DebugLines.Opcode Read(global::Ocean.Proto.DebugLines.Opcode x, ProtoReader source)
        {
            global::Ocean.Proto.DebugLines.Opcode result = default(global::Ocean.Proto.DebugLines.Opcode);
            int key = source.ReadInt32();
            switch(key)
            {
            case 10014: result = (global::Ocean.Proto.DebugLines.Opcode)10014; break;
            default: source.ThrowEnumException(typeof(global::Ocean.Proto.DebugLines.Opcode), key); break;
            }
            return result;
        }
        /// <summary>
        /// Writes seconds as field 1 and then preserved unknown fields, after rejecting subclasses.
        /// </summary>
        private static void Write(global::Ocean.Proto.DebugLongTransaction instance, ProtoWriter writer)
        {
            if(!object.ReferenceEquals(instance.GetType(), typeof(global::Ocean.Proto.DebugLongTransaction))) TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Proto.DebugLongTransaction), instance.GetType());
            // The header byte is 08. 60 seconds encodes as 08 3C, and 3600 is 28 × 128 + 16, so it
            // encodes as 08 90 1C.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            // seconds has no presence flag and is always written, even when 0.
            ProtoWriter.WriteUInt32(instance.seconds, writer);
            ProtoWriter.AppendExtensionData(instance, writer);
        }
        /// <summary>
        /// Reads seconds from field 1, with the last occurrence winning, and keeps other fields as
        /// extension data. No flag records whether seconds arrived.
        /// </summary>
        private static global::Ocean.Proto.DebugLongTransaction Read(global::Ocean.Proto.DebugLongTransaction instance, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                case 1:
                    if(instance == null) ProtoReader.NoteObject(instance = new global::Ocean.Proto.DebugLongTransaction(), source);
                    instance.seconds = source.ReadUInt32();
                    continue;
                default:
                    if(instance == null) ProtoReader.NoteObject(instance = new global::Ocean.Proto.DebugLongTransaction(), source);
                    source.AppendExtensionData(instance);
                    continue;
                }
            }
            if(instance == null) ProtoReader.NoteObject(instance = new global::Ocean.Proto.DebugLongTransaction(), source);
            return instance;
        }
        private static void Write(global::Ocean.Proto.DebugLongTransaction.Opcode x, ProtoWriter sink)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, sink);
            switch(x)
            {
            // 10061 is 78 × 128 + 77, so the bytes are CD 4E.
            case (global::Ocean.Proto.DebugLongTransaction.Opcode)10061: ProtoWriter.WriteInt32(10061, sink); break;
            default: ProtoWriter.ThrowEnumException(sink, x); break;
            }
        }
        private static global::Ocean.Proto.DebugLongTransaction.Opcode Read(global::Ocean.Proto.DebugLongTransaction.Opcode x, ProtoReader source)
        {
            global::Ocean.Proto.DebugLongTransaction.Opcode result = default(global::Ocean.Proto.DebugLongTransaction.Opcode);
            int key = source.ReadInt32();
            switch(key)
            {
            case 10061: result = (global::Ocean.Proto.DebugLongTransaction.Opcode)10061; break;
            default: source.ThrowEnumException(typeof(global::Ocean.Proto.DebugLongTransaction.Opcode), key); break;
            }
            return result;
        }
        /// <summary>
        /// Writes max_level as field 1 only when flagged. A flagged 0 is sent as 08 00, while an
        /// unflagged one sends nothing for field 1.
        /// </summary>
        private static void Write(global::Ocean.Proto.DebugMaxCrew instance, ProtoWriter writer)
        {
            if(!object.ReferenceEquals(instance.GetType(), typeof(global::Ocean.Proto.DebugMaxCrew))) TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Proto.DebugMaxCrew), instance.GetType());
            if(instance.max_levelSpecified) // presence flag
            {
                uint value = instance.max_level;
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(value, writer);
            }
            ProtoWriter.AppendExtensionData(instance, writer);
        }
        /// <summary>
        /// Reads max_level from field 1 and marks it present, so a round trip keeps the difference
        /// between a sent 0 and an absent field.
        /// </summary>
        private static global::Ocean.Proto.DebugMaxCrew Read(global::Ocean.Proto.DebugMaxCrew instance, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                case 1:
                    if(instance == null) ProtoReader.NoteObject(instance = new global::Ocean.Proto.DebugMaxCrew(), source);
                    instance.max_level = source.ReadUInt32();
                    instance.max_levelSpecified = true;
                    continue;
                default:
                    if(instance == null) ProtoReader.NoteObject(instance = new global::Ocean.Proto.DebugMaxCrew(), source);
                    source.AppendExtensionData(instance);
                    continue;
                }
            }
            if(instance == null) ProtoReader.NoteObject(instance = new global::Ocean.Proto.DebugMaxCrew(), source);
            return instance;
        }
        private static void Write(global::Ocean.Proto.DebugMaxCrew.Opcode x, ProtoWriter sink)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, sink);
            switch(x)
            {
            // 10040 is 78 × 128 + 56, so the bytes are B8 4E.
            case (global::Ocean.Proto.DebugMaxCrew.Opcode)10040: ProtoWriter.WriteInt32(10040, sink); break;
            default: ProtoWriter.ThrowEnumException(sink, x); break;
            }
        }
        private static global::Ocean.Proto.DebugMaxCrew.Opcode Read(global::Ocean.Proto.DebugMaxCrew.Opcode x, ProtoReader source)
        {
            global::Ocean.Proto.DebugMaxCrew.Opcode result = default(global::Ocean.Proto.DebugMaxCrew.Opcode);
            int key = source.ReadInt32();
            switch(key)
            {
            case 10040: result = (global::Ocean.Proto.DebugMaxCrew.Opcode)10040; break;
            default: source.ThrowEnumException(typeof(global::Ocean.Proto.DebugMaxCrew.Opcode), key); break;
            }
            return result;
        }
        /// <summary>
        /// Writes message, display_time, dont_show_on_screen and colour as fields 1 to 4, in that
        /// order, then preserved unknown fields. Only message is guarded by a null check rather
        /// than a flag.
        /// </summary>
        private static void Write(global::Ocean.Proto.DebugMessage instance, ProtoWriter writer)
        {
            if(!object.ReferenceEquals(instance.GetType(), typeof(global::Ocean.Proto.DebugMessage))) TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Proto.DebugMessage), instance.GetType());
            // A null message is omitted, while an empty string is still written as field 1 with
            // length 0.
            string text = instance.message;
            if (text != null)
            {
                // The header byte is 0A, followed by the string's UTF-8 byte length as a varint
                // and then the bytes, so the length counts encoded bytes, not characters.
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(text, writer);
            }
            if(instance.display_timeSpecified) // presence flag
            {
                float value = instance.display_time;
                // display_time is a 4-byte Fixed32 float, not a varint, so its encoded size does
                // not depend on the value.
                ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer);
                // The field 2 Fixed32 header is 15 (2 × 8 + 5), so a flagged display_time always
                // takes five bytes: the header and the four bytes of the float.
                ProtoWriter.WriteSingle(value, writer);
            }
            if(instance.dont_show_on_screenSpecified) // presence flag
            {
                // dont_show_on_screen follows its flag like the other optional fields; false is
                // sent when flagged.
                bool value = instance.dont_show_on_screen;
                // The field 3 varint header is 18, so true goes out as 18 01 and a flagged false
                // as 18 00.
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteBoolean(value, writer);
            }
            if(instance.colourSpecified) // presence flag
            {
                // colour is an unsigned varint, so large values take up to five bytes.
                uint value = instance.colour;
                // The field 4 varint header is 20. A colour of 255 is 1 × 128 + 127, so it follows
                // as FF 01.
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(value, writer);
            }
            // Unknown fields from an earlier read come after all four known fields.
            ProtoWriter.AppendExtensionData(instance, writer);
        }
    }
}
