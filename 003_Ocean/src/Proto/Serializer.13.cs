using global::System;
using global::System.Collections.Generic;
using global::ProtoBuf;
using global::ProtoBuf.Meta;
namespace Ocean.Proto
{
    public sealed partial class Serializer : TypeModel
    {
        private static global::DebugDropBuoy.Opcode Read(global::DebugDropBuoy.Opcode x, ProtoReader source)
        {
            global::DebugDropBuoy.Opcode result = default(global::DebugDropBuoy.Opcode);
            // The opcode is read as a plain varint int32. Only 10018 is accepted, and any other
            // number raises an enum exception, so the default result is not what a bad value
            // yields.
            int key = source.ReadInt32();
            switch(key)
            {
            case 10018: result = (global::DebugDropBuoy.Opcode)10018; break;
            default: source.ThrowEnumException(typeof(global::DebugDropBuoy.Opcode), key); break;
            }
            return result;
        }
        private static void Write(global::DebugDumpItems instance, ProtoWriter writer)
        {
            // Only the exact type is accepted. A derived instance throws instead of being written
            // with just this type's fields, which would drop whatever the subclass adds.
            if(!object.ReferenceEquals(instance.GetType(), typeof(global::DebugDumpItems))) TypeModel.ThrowUnexpectedSubtype(typeof(global::DebugDumpItems), instance.GetType());
            // Unknown fields kept as extension data during a read are written back here, so they
            // survive a read-and-write round trip.
            ProtoWriter.AppendExtensionData(instance, writer);
        }
        private static global::DebugDumpItems Read(global::DebugDumpItems instance, ProtoReader source)
        {
            int num;
            // ReadFieldHeader returns 0 at the end of this message or sub-item, which ends the
            // loop.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                // The instance is created on the first field and registered with NoteObject before
                // anything is stored on it. AppendExtensionData needs an instance to hold the
                // unknown field.
                if(instance == null) ProtoReader.NoteObject(instance = new global::DebugDumpItems(), source);
                source.AppendExtensionData(instance);
            }
            // A message with no fields at all still returns a new, non-null instance rather than
            // the null passed in.
            if(instance == null) ProtoReader.NoteObject(instance = new global::DebugDumpItems(), source);
            return instance;
        }
        private static void Write(global::DebugDumpItems.Opcode x, ProtoWriter sink)
        {
            // The opcode is written as field 1 with varint encoding. Its enum value is the exact
            // number on the wire.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, sink);
            switch(x)
            {
            case (global::DebugDumpItems.Opcode)10019: ProtoWriter.WriteInt32(10019, sink); break;
            // An enum value other than the one defined opcode throws rather than putting an
            // unknown number on the wire.
            default: ProtoWriter.ThrowEnumException(sink, x); break;
            }
        }
        private static global::DebugDumpItems.Opcode Read(global::DebugDumpItems.Opcode x, ProtoReader source)
        {
            global::DebugDumpItems.Opcode result = default(global::DebugDumpItems.Opcode);
            int key = source.ReadInt32();
            switch(key)
            {
            case 10019: result = (global::DebugDumpItems.Opcode)10019; break;
            default: source.ThrowEnumException(typeof(global::DebugDumpItems.Opcode), key); break;
            }
            return result;
        }
        private static void Write(global::DebugForceQueue instance, ProtoWriter writer)
        {
            if(!object.ReferenceEquals(instance.GetType(), typeof(global::DebugForceQueue))) TypeModel.ThrowUnexpectedSubtype(typeof(global::DebugForceQueue), instance.GetType());
            ProtoWriter.AppendExtensionData(instance, writer);
        }
        private static global::DebugForceQueue Read(global::DebugForceQueue instance, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if(instance == null) ProtoReader.NoteObject(instance = new global::DebugForceQueue(), source);
                source.AppendExtensionData(instance);
            }
            if(instance == null) ProtoReader.NoteObject(instance = new global::DebugForceQueue(), source);
            return instance;
        }
        private static void Write(global::DebugForceQueue.Opcode x, ProtoWriter sink)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, sink);
            switch(x)
            {
            case (global::DebugForceQueue.Opcode)10059: ProtoWriter.WriteInt32(10059, sink); break;
            default: ProtoWriter.ThrowEnumException(sink, x); break;
            }
        }
        private static global::DebugForceQueue.Opcode Read(global::DebugForceQueue.Opcode x, ProtoReader source)
        {
            global::DebugForceQueue.Opcode result = default(global::DebugForceQueue.Opcode);
            int key = source.ReadInt32();
            switch(key)
            {
            case 10059: result = (global::DebugForceQueue.Opcode)10059; break;
            default: source.ThrowEnumException(typeof(global::DebugForceQueue.Opcode), key); break;
            }
            return result;
        }
        private static void Write(global::DebugForceStartMatches instance, ProtoWriter writer)
        {
            if(!object.ReferenceEquals(instance.GetType(), typeof(global::DebugForceStartMatches))) TypeModel.ThrowUnexpectedSubtype(typeof(global::DebugForceStartMatches), instance.GetType());
            // The presence flag, not the value, decides whether field 1 is sent. fill_with_bots =
            // false is still sent when flagged, and nothing is sent when unflagged.
            if(instance.fill_with_botsSpecified) // presence flag
            {
                bool value = instance.fill_with_bots;
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteBoolean(value, writer);
            }
            ProtoWriter.AppendExtensionData(instance, writer);
        }
        private static global::DebugForceStartMatches Read(global::DebugForceStartMatches instance, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                case 1:
                    if(instance == null) ProtoReader.NoteObject(instance = new global::DebugForceStartMatches(), source);
                    instance.fill_with_bots = source.ReadBoolean();
                    // Setting the flag on read makes a later write send the field again, even when
                    // it carried false.
                    instance.fill_with_botsSpecified = true;
                    continue;
                default:
                    if(instance == null) ProtoReader.NoteObject(instance = new global::DebugForceStartMatches(), source);
                    source.AppendExtensionData(instance);
                    continue;
                }
            }
            if(instance == null) ProtoReader.NoteObject(instance = new global::DebugForceStartMatches(), source);
            return instance;
        }
        private static void Write(global::DebugForceStartMatches.Opcode x, ProtoWriter sink)
        {
            // Worked bytes: 10009 is 78 × 128 + 25, so it goes out as 99 4E after the header byte
            // 08. That is three bytes in all.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, sink);
            switch(x)
            {
            case (global::DebugForceStartMatches.Opcode)10009: ProtoWriter.WriteInt32(10009, sink); break;
            default: ProtoWriter.ThrowEnumException(sink, x); break;
            }
        }
        private static global::DebugForceStartMatches.Opcode Read(global::DebugForceStartMatches.Opcode x, ProtoReader source)
        {
            global::DebugForceStartMatches.Opcode result = default(global::DebugForceStartMatches.Opcode);
            int key = source.ReadInt32();
            switch(key)
            {
            case 10009: result = (global::DebugForceStartMatches.Opcode)10009; break;
            default: source.ThrowEnumException(typeof(global::DebugForceStartMatches.Opcode), key); break;
            }
            return result;
        }
        private static void Write(global::DebugGiveDailyQuest instance, ProtoWriter writer)
        {
            if(!object.ReferenceEquals(instance.GetType(), typeof(global::DebugGiveDailyQuest))) TypeModel.ThrowUnexpectedSubtype(typeof(global::DebugGiveDailyQuest), instance.GetType());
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
        private static global::DebugGiveDailyQuest Read(global::DebugGiveDailyQuest instance, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                case 1:
                    if(instance == null) ProtoReader.NoteObject(instance = new global::DebugGiveDailyQuest(), source);
                    instance.quest_type_id = source.ReadUInt32();
                    instance.quest_type_idSpecified = true;
                    continue;
                default:
                    if(instance == null) ProtoReader.NoteObject(instance = new global::DebugGiveDailyQuest(), source);
                    source.AppendExtensionData(instance);
                    continue;
                }
            }
            if(instance == null) ProtoReader.NoteObject(instance = new global::DebugGiveDailyQuest(), source);
            return instance;
        }
        private static void Write(global::DebugGiveDailyQuest.Opcode x, ProtoWriter sink)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, sink);
            switch(x)
            {
            case (global::DebugGiveDailyQuest.Opcode)10055: ProtoWriter.WriteInt32(10055, sink); break;
            default: ProtoWriter.ThrowEnumException(sink, x); break;
            }
        }
        private static global::DebugGiveDailyQuest.Opcode Read(global::DebugGiveDailyQuest.Opcode x, ProtoReader source)
        {
            global::DebugGiveDailyQuest.Opcode result = default(global::DebugGiveDailyQuest.Opcode);
            int key = source.ReadInt32();
            switch(key)
            {
            case 10055: result = (global::DebugGiveDailyQuest.Opcode)10055; break;
            default: source.ThrowEnumException(typeof(global::DebugGiveDailyQuest.Opcode), key); break;
            }
            return result;
        }
        private static void Write(global::DebugGiveWeeklyQuest instance, ProtoWriter writer)
        {
            if(!object.ReferenceEquals(instance.GetType(), typeof(global::DebugGiveWeeklyQuest))) TypeModel.ThrowUnexpectedSubtype(typeof(global::DebugGiveWeeklyQuest), instance.GetType());
            ProtoWriter.AppendExtensionData(instance, writer);
        }
        private static global::DebugGiveWeeklyQuest Read(global::DebugGiveWeeklyQuest instance, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if(instance == null) ProtoReader.NoteObject(instance = new global::DebugGiveWeeklyQuest(), source);
                source.AppendExtensionData(instance);
            }
            if(instance == null) ProtoReader.NoteObject(instance = new global::DebugGiveWeeklyQuest(), source);
            return instance;
        }
        private static void Write(global::DebugGiveWeeklyQuest.Opcode x, ProtoWriter sink)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, sink);
            switch(x)
            {
            case (global::DebugGiveWeeklyQuest.Opcode)10056: ProtoWriter.WriteInt32(10056, sink); break;
            default: ProtoWriter.ThrowEnumException(sink, x); break;
            }
        }
        private static global::DebugGiveWeeklyQuest.Opcode Read(global::DebugGiveWeeklyQuest.Opcode x, ProtoReader source)
        {
            global::DebugGiveWeeklyQuest.Opcode result = default(global::DebugGiveWeeklyQuest.Opcode);
            int key = source.ReadInt32();
            switch(key)
            {
            case 10056: result = (global::DebugGiveWeeklyQuest.Opcode)10056; break;
            default: source.ThrowEnumException(typeof(global::DebugGiveWeeklyQuest.Opcode), key); break;
            }
            return result;
        }
        private static void Write(global::DebugKill instance, ProtoWriter writer)
        {
            if(!object.ReferenceEquals(instance.GetType(), typeof(global::DebugKill))) TypeModel.ThrowUnexpectedSubtype(typeof(global::DebugKill), instance.GetType());
            // ship_id has no presence flag and is written every time, 0 included.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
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
        private static global::DebugKill Read(global::DebugKill instance, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                case 1:
                    // Nothing records whether field 1 arrived. If it never does, ship_id keeps
                    // whatever value the new instance starts with.
                    if(instance == null) ProtoReader.NoteObject(instance = new global::DebugKill(), source);
                    instance.ship_id = source.ReadUInt32();
                    continue;
                case 2:
                    if(instance == null) ProtoReader.NoteObject(instance = new global::DebugKill(), source);
                    instance.damage = source.ReadInt32();
                    instance.damageSpecified = true;
                    continue;
                default:
                    if(instance == null) ProtoReader.NoteObject(instance = new global::DebugKill(), source);
                    source.AppendExtensionData(instance);
                    continue;
                }
            }
            if(instance == null) ProtoReader.NoteObject(instance = new global::DebugKill(), source);
            return instance;
        }
        private static void Write(global::DebugKill.Opcode x, ProtoWriter sink)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, sink);
            switch(x)
            {
            case (global::DebugKill.Opcode)10011: ProtoWriter.WriteInt32(10011, sink); break;
            default: ProtoWriter.ThrowEnumException(sink, x); break;
            }
        }
        private static global::DebugKill.Opcode Read(global::DebugKill.Opcode x, ProtoReader source)
        {
            global::DebugKill.Opcode result = default(global::DebugKill.Opcode);
            int key = source.ReadInt32();
            switch(key)
            {
            case 10011: result = (global::DebugKill.Opcode)10011; break;
            default: source.ThrowEnumException(typeof(global::DebugKill.Opcode), key); break;
            }
            return result;
        }
        private static void Write(global::DebugKillServer instance, ProtoWriter writer)
        {
            if(!object.ReferenceEquals(instance.GetType(), typeof(global::DebugKillServer))) TypeModel.ThrowUnexpectedSubtype(typeof(global::DebugKillServer), instance.GetType());
            if(instance.server_typeSpecified) // presence flag
            {
                uint value = instance.server_type;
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
        private static global::DebugKillServer Read(global::DebugKillServer instance, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                case 1:
                    if(instance == null) ProtoReader.NoteObject(instance = new global::DebugKillServer(), source);
                    instance.server_type = source.ReadUInt32();
                    instance.server_typeSpecified = true;
                    continue;
                case 2:
                    if(instance == null) ProtoReader.NoteObject(instance = new global::DebugKillServer(), source);
                    instance.server_id = source.ReadUInt32();
                    instance.server_idSpecified = true;
                    continue;
                default:
                    if(instance == null) ProtoReader.NoteObject(instance = new global::DebugKillServer(), source);
                    source.AppendExtensionData(instance);
                    continue;
                }
            }
            if(instance == null) ProtoReader.NoteObject(instance = new global::DebugKillServer(), source);
            return instance;
        }
        private static void Write(global::DebugKillServer.Opcode x, ProtoWriter sink)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, sink);
            switch(x)
            {
            case (global::DebugKillServer.Opcode)10017: ProtoWriter.WriteInt32(10017, sink); break;
            default: ProtoWriter.ThrowEnumException(sink, x); break;
            }
        }
        private static global::DebugKillServer.Opcode Read(global::DebugKillServer.Opcode x, ProtoReader source)
        {
            global::DebugKillServer.Opcode result = default(global::DebugKillServer.Opcode);
            int key = source.ReadInt32();
            switch(key)
            {
            case 10017: result = (global::DebugKillServer.Opcode)10017; break;
            default: source.ThrowEnumException(typeof(global::DebugKillServer.Opcode), key); break;
            }
            return result;
        }
        private static void Write(global::DebugLargePacket instance, ProtoWriter writer)
        {
            if(!object.ReferenceEquals(instance.GetType(), typeof(global::DebugLargePacket))) TypeModel.ThrowUnexpectedSubtype(typeof(global::DebugLargePacket), instance.GetType());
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
                    ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                    ProtoWriter.WriteBytes(value, writer);
                }
            }
            ProtoWriter.AppendExtensionData(instance, writer);
        }
        private static global::DebugLargePacket Read(global::DebugLargePacket instance, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                case 1:
                    if(instance == null) ProtoReader.NoteObject(instance = new global::DebugLargePacket(), source);
                    instance.pattern = source.ReadUInt32();
                    continue;
                case 2:
                    if(instance == null) ProtoReader.NoteObject(instance = new global::DebugLargePacket(), source);
                    instance.payload_size = source.ReadUInt32();
                    continue;
                case 3:
                    if(instance == null) ProtoReader.NoteObject(instance = new global::DebugLargePacket(), source);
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
                    if(instance == null) ProtoReader.NoteObject(instance = new global::DebugLargePacket(), source);
                    source.AppendExtensionData(instance);
                    continue;
                }
            }
            if(instance == null) ProtoReader.NoteObject(instance = new global::DebugLargePacket(), source);
            return instance;
        }
        private static void Write(global::DebugLargePacket.Opcode x, ProtoWriter sink)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, sink);
            switch(x)
            {
            case (global::DebugLargePacket.Opcode)10029: ProtoWriter.WriteInt32(10029, sink); break;
            default: ProtoWriter.ThrowEnumException(sink, x); break;
            }
        }
        private static global::DebugLargePacket.Opcode Read(global::DebugLargePacket.Opcode x, ProtoReader source)
        {
            global::DebugLargePacket.Opcode result = default(global::DebugLargePacket.Opcode);
            int key = source.ReadInt32();
            switch(key)
            {
            case 10029: result = (global::DebugLargePacket.Opcode)10029; break;
            default: source.ThrowEnumException(typeof(global::DebugLargePacket.Opcode), key); break;
            }
            return result;
        }
        private static void Write(global::DebugLines instance, ProtoWriter writer)
        {
            if(!object.ReferenceEquals(instance.GetType(), typeof(global::DebugLines))) TypeModel.ThrowUnexpectedSubtype(typeof(global::DebugLines), instance.GetType());
            // A null list writes nothing, the same bytes as an empty list. Each Line3 goes out as
            // its own field-1 entry, in list order.
            List<global::Line3> values = instance.values;
            if (values != null)
            {
                List<global::Line3>.Enumerator en = values.GetEnumerator();
                while (en.MoveNext())
                {                    
                    global::Line3 item = en.Current;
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
        private static global::DebugLines Read(global::DebugLines instance, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                case 1:
                    if(instance == null) ProtoReader.NoteObject(instance = new global::DebugLines(), source);
                    List<global::Line3> list = instance.values;
                    if (list == null) list = new List<global::Line3>();                                        
                        // The outer loop has already read the first field-1 header. This loop
                        // reads that item and keeps taking items while the very next header is
                        // also field 1, so a run of consecutive Line3 entries is consumed in one
                        // pass. Any other header is left for the outer loop.
                        int tag = source.FieldNumber;
                        do
                        {
                            List<global::Line3> obj0;
                            // Each Line3 is length-delimited. StartSubItem limits reading to that
                            // entry's bytes, and EndSubItem checks they were all consumed before
                            // the next header is read.
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            obj0 = (List<global::Line3>)list;
                            // Passing null makes the Line3 reader build a fresh object for every
                            // entry instead of merging into an earlier one.
                            obj0.Add(global::Ocean.Proto.Serializer.Read((global::Line3)null, source));
                            ProtoReader.EndSubItem(token, source);
                        } while (source.TryReadFieldHeader(tag));
                    
                    continue;
                default:
                    if(instance == null) ProtoReader.NoteObject(instance = new global::DebugLines(), source);
                    source.AppendExtensionData(instance);
                    continue;
                }
            }
            if(instance == null) ProtoReader.NoteObject(instance = new global::DebugLines(), source);
            return instance;
        }
        private static void Write(global::DebugLines.Opcode x, ProtoWriter sink)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, sink);
            switch(x)
            {
            case (global::DebugLines.Opcode)10014: ProtoWriter.WriteInt32(10014, sink); break;
            default: ProtoWriter.ThrowEnumException(sink, x); break;
            }
        }
        private static global::DebugLines.Opcode Read(global::DebugLines.Opcode x, ProtoReader source)
        {
            global::DebugLines.Opcode result = default(global::DebugLines.Opcode);
            int key = source.ReadInt32();
            switch(key)
            {
            case 10014: result = (global::DebugLines.Opcode)10014; break;
            default: source.ThrowEnumException(typeof(global::DebugLines.Opcode), key); break;
            }
            return result;
        }
        private static void Write(global::DebugLongTransaction instance, ProtoWriter writer)
        {
            if(!object.ReferenceEquals(instance.GetType(), typeof(global::DebugLongTransaction))) TypeModel.ThrowUnexpectedSubtype(typeof(global::DebugLongTransaction), instance.GetType());
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            // seconds has no presence flag and is always written, even when 0.
            ProtoWriter.WriteUInt32(instance.seconds, writer);
            ProtoWriter.AppendExtensionData(instance, writer);
        }
        private static global::DebugLongTransaction Read(global::DebugLongTransaction instance, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                case 1:
                    if(instance == null) ProtoReader.NoteObject(instance = new global::DebugLongTransaction(), source);
                    instance.seconds = source.ReadUInt32();
                    continue;
                default:
                    if(instance == null) ProtoReader.NoteObject(instance = new global::DebugLongTransaction(), source);
                    source.AppendExtensionData(instance);
                    continue;
                }
            }
            if(instance == null) ProtoReader.NoteObject(instance = new global::DebugLongTransaction(), source);
            return instance;
        }
        private static void Write(global::DebugLongTransaction.Opcode x, ProtoWriter sink)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, sink);
            switch(x)
            {
            case (global::DebugLongTransaction.Opcode)10061: ProtoWriter.WriteInt32(10061, sink); break;
            default: ProtoWriter.ThrowEnumException(sink, x); break;
            }
        }
        private static global::DebugLongTransaction.Opcode Read(global::DebugLongTransaction.Opcode x, ProtoReader source)
        {
            global::DebugLongTransaction.Opcode result = default(global::DebugLongTransaction.Opcode);
            int key = source.ReadInt32();
            switch(key)
            {
            case 10061: result = (global::DebugLongTransaction.Opcode)10061; break;
            default: source.ThrowEnumException(typeof(global::DebugLongTransaction.Opcode), key); break;
            }
            return result;
        }
        private static void Write(global::DebugMaxCrew instance, ProtoWriter writer)
        {
            if(!object.ReferenceEquals(instance.GetType(), typeof(global::DebugMaxCrew))) TypeModel.ThrowUnexpectedSubtype(typeof(global::DebugMaxCrew), instance.GetType());
            if(instance.max_levelSpecified) // presence flag
            {
                uint value = instance.max_level;
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(value, writer);
            }
            ProtoWriter.AppendExtensionData(instance, writer);
        }
        private static global::DebugMaxCrew Read(global::DebugMaxCrew instance, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                case 1:
                    if(instance == null) ProtoReader.NoteObject(instance = new global::DebugMaxCrew(), source);
                    instance.max_level = source.ReadUInt32();
                    instance.max_levelSpecified = true;
                    continue;
                default:
                    if(instance == null) ProtoReader.NoteObject(instance = new global::DebugMaxCrew(), source);
                    source.AppendExtensionData(instance);
                    continue;
                }
            }
            if(instance == null) ProtoReader.NoteObject(instance = new global::DebugMaxCrew(), source);
            return instance;
        }
        private static void Write(global::DebugMaxCrew.Opcode x, ProtoWriter sink)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, sink);
            switch(x)
            {
            case (global::DebugMaxCrew.Opcode)10040: ProtoWriter.WriteInt32(10040, sink); break;
            default: ProtoWriter.ThrowEnumException(sink, x); break;
            }
        }
        private static global::DebugMaxCrew.Opcode Read(global::DebugMaxCrew.Opcode x, ProtoReader source)
        {
            global::DebugMaxCrew.Opcode result = default(global::DebugMaxCrew.Opcode);
            int key = source.ReadInt32();
            switch(key)
            {
            case 10040: result = (global::DebugMaxCrew.Opcode)10040; break;
            default: source.ThrowEnumException(typeof(global::DebugMaxCrew.Opcode), key); break;
            }
            return result;
        }
        private static void Write(global::DebugMessage instance, ProtoWriter writer)
        {
            if(!object.ReferenceEquals(instance.GetType(), typeof(global::DebugMessage))) TypeModel.ThrowUnexpectedSubtype(typeof(global::DebugMessage), instance.GetType());
            // A null message is omitted, while an empty string is still written as field 1 with
            // length 0.
            string text = instance.message;
            if (text != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(text, writer);
            }
            if(instance.display_timeSpecified) // presence flag
            {
                float value = instance.display_time;
                // display_time is a 4-byte Fixed32 float, not a varint, so its encoded size does
                // not depend on the value.
                ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer);
                ProtoWriter.WriteSingle(value, writer);
            }
            if(instance.dont_show_on_screenSpecified) // presence flag
            {
                // dont_show_on_screen follows its flag like the other optional fields; false is
                // sent when flagged.
                bool value = instance.dont_show_on_screen;
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteBoolean(value, writer);
            }
            if(instance.colourSpecified) // presence flag
            {
                // colour is an unsigned varint, so large values take up to five bytes.
                uint value = instance.colour;
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(value, writer);
            }
            ProtoWriter.AppendExtensionData(instance, writer);
        }
    }
}
