/*
 * Protobuf-net serializers for a group of message types: a leaderboard with its entries, several
 * leave and left-group messages, a two-point line and link-code messages, plus the one-value
 * opcode enums that go with them. Every message Write method first rejects derived types. It then
 * emits the known fields under fixed field numbers and wire types, and finally appends any unknown
 * fields kept from an earlier read. Every message Read method loops over field headers until the
 * reader reports none left, creates the target instance on first need and registers it with the
 * reader. It stores unrecognised fields as extension data so a later Write can echo them. Nested
 * messages (leaderboard entries, line endpoints) go through StartSubItem and EndSubItem on both
 * sides, and each pair must bracket exactly one nested Write or Read call.
 */
using Ocean.Data;
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;
using GroupType = Ocean.Data.Group.Type;

namespace Ocean.Proto
{
    public sealed partial class Serializer : TypeModel
    {
        #region ProtoWrite

        /// <summary>
        /// Writes the type under field 1 (always), the entries under repeated field 2 and geo under
        /// optional field 3. The argument must be non-null, because GetType is called on it at
        /// once.
        /// </summary>
        private static void Write(Leaderboard a, ProtoWriter b)
        {
            // Only the exact Leaderboard type is accepted, since this method knows only
            // Leaderboard's own fields; an instance of any derived type makes it throw.
            if(a.GetType() != typeof(Leaderboard)) TypeModel.ThrowUnexpectedSubtype(typeof(Leaderboard), a.GetType());
            Leaderboard.Type c = a.type;
            // Field 1 is always written. A type value that matches none of the four named members
            // fails in the switch below instead of producing a message without a type.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            // The mapping goes by member name, not by the enum's numeric value; for example
            // Trophies always goes out as varint 2. Any value outside the four named members
            // reaches the default branch and throws.
            switch(c)
            {
            case Leaderboard.Type.Points: ProtoWriter.WriteInt32(1, b); break;
            case Leaderboard.Type.Trophies: ProtoWriter.WriteInt32(2, b); break;
            case Leaderboard.Type.Skulls: ProtoWriter.WriteInt32(3, b); break;
            case Leaderboard.Type.Retirement: ProtoWriter.WriteInt32(4, b); break;
            default: ProtoWriter.ThrowEnumException(b, c); break;
            }
            // A null list and an empty list both write nothing, so a reader cannot tell them
            // apart. Each entry becomes its own field-2 record rather than one packed block.
            if (a.entries != null) for (global::System.Collections.Generic.List<Leaderboard.Entry>.Enumerator enumerator = a.entries.GetEnumerator(); enumerator.MoveNext();)
            {
                // Wire type String means length-delimited. StartSubItem and EndSubItem bracket the
                // nested Write so the entry gets its own length prefix, and the two calls must
                // stay paired around it.
                ProtoWriter.WriteFieldHeader(2, WireType.String, b);
                SubItemToken token = ProtoWriter.StartSubItem(enumerator.Current, b);
                Serializer.Write(enumerator.Current, b);
                ProtoWriter.EndSubItem(token, b);
            }
            // geo is written only when geoSpecified is set, so a geo of 0 can still be sent
            // explicitly while an unset geo stays off the wire.
            if (a.geoSpecified)
            {
                uint value = a.geo;
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
                ProtoWriter.WriteUInt32(value, b);
            }
            // Re-emits unknown fields that Read stored on this object, so a message passed through
            // this code keeps fields it does not understand.
            ProtoWriter.AppendExtensionData(a, b);
        }

        /// <summary>
        /// rank (field 1) and points (field 4) are written every time, even when 0. Fields 2, 3 and
        /// 5 to 9 each depend on their own Specified flag.
        /// </summary>
        private static void Write(Leaderboard.Entry a, ProtoWriter b)
        {
            if(a.GetType() != typeof(Leaderboard.Entry)) TypeModel.ThrowUnexpectedSubtype(typeof(Leaderboard.Entry), a.GetType());
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteUInt32(a.rank, b);
            if (a.idSpecified)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
                ProtoWriter.WriteUInt32(a.id, b);
            }
            // Strings need both the flag and a non-null value. A set flag with a null name writes
            // nothing, so a reader then sees the name as unspecified.
            if (a.nameSpecified && a.name != null)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, b);
                ProtoWriter.WriteString(a.name, b);
            }
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
            ProtoWriter.WriteUInt32(a.points, b);
            if (a.countrySpecified)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
                ProtoWriter.WriteUInt32(a.country, b);
            }
            // guild_id is the only 64-bit field in an entry and goes through WriteUInt64; the
            // other numeric fields are 32-bit varints.
            if (a.guild_idSpecified)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
                ProtoWriter.WriteUInt64(a.guild_id, b);
            }
            if (a.guild_nameSpecified && a.guild_name != null)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.String, b);
                ProtoWriter.WriteString(a.guild_name, b);
            }
            if (a.guild_tagSpecified && a.guild_tag != null)
            {
                ProtoWriter.WriteFieldHeader(8, WireType.String, b);
                ProtoWriter.WriteString(a.guild_tag, b);
            }
            if (a.captain_levelSpecified)
            {
                ProtoWriter.WriteFieldHeader(9, WireType.Variant, b);
                ProtoWriter.WriteUInt32(a.captain_level, b);
            }
            ProtoWriter.AppendExtensionData(a, b);
        }

        /// <summary>
        /// This opcode enum has one legal value, which is written under field 1 as its own number,
        /// 129. Any other value throws.
        /// </summary>
        private static void Write(Leaderboard.Opcode a, ProtoWriter b)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            switch((int) a)
            {
            case 129: ProtoWriter.WriteInt32(129, b); break;
            default: ProtoWriter.ThrowEnumException(b, a); break;
            }
        }

        /// <summary>
        /// Standalone form of the leaderboard type, written under field 1 with the same
        /// name-to-number mapping as in Write(Leaderboard). The two switches, and the one in the
        /// matching Read, must stay in step.
        /// </summary>
        private static void Write(Leaderboard.Type a, ProtoWriter b)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            switch(a)
            {
            case Leaderboard.Type.Points: ProtoWriter.WriteInt32(1, b); break;
            case Leaderboard.Type.Trophies: ProtoWriter.WriteInt32(2, b); break;
            case Leaderboard.Type.Skulls: ProtoWriter.WriteInt32(3, b); break;
            case Leaderboard.Type.Retirement: ProtoWriter.WriteInt32(4, b); break;
            default: ProtoWriter.ThrowEnumException(b, a); break;
            }
        }

        /// <summary>
        /// Leave has one field, client_id, written as a varint every time, even when 0.
        /// </summary>
        private static void Write(Leave a, ProtoWriter b)
        {
            if(a.GetType() != typeof(Leave)) TypeModel.ThrowUnexpectedSubtype(typeof(Leave), a.GetType());
            uint value = a.client_id;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteUInt32(value, b);
            ProtoWriter.AppendExtensionData(a, b);
        }

        /// <summary>
        /// The single legal value is 7, sent as itself; anything else throws.
        /// </summary>
        private static void Write(Leave.Opcode a, ProtoWriter b)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            switch((int) a)
            {
            case 7: ProtoWriter.WriteInt32(7, b); break;
            default: ProtoWriter.ThrowEnumException(b, a); break;
            }
        }

        /// <summary>
        /// group_type is always written under field 1. Unlike Leaderboard.Type, the wire value 0 is
        /// legal here.
        /// </summary>
        private static void Write(LeaveGroup a, ProtoWriter b)
        {
            if(a.GetType() != typeof(LeaveGroup)) TypeModel.ThrowUnexpectedSubtype(typeof(LeaveGroup), a.GetType());
            GroupType c = a.group_type;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            switch(c)
            {
            // Null maps to 0 on the wire. Zero is a real group type here, and field 1 is written
            // even when it is 0.
            case GroupType.Null: ProtoWriter.WriteInt32(0, b); break;
            case GroupType.Client: ProtoWriter.WriteInt32(1, b); break;
            case GroupType.Fleet: ProtoWriter.WriteInt32(2, b); break;
            case GroupType.Guild: ProtoWriter.WriteInt32(3, b); break;
            case GroupType.Global: ProtoWriter.WriteInt32(4, b); break;
            default: ProtoWriter.ThrowEnumException(b, c); break;
            }
            ProtoWriter.AppendExtensionData(a, b);
        }

        /// <summary>
        /// The single legal value is 167, sent as itself; anything else throws.
        /// </summary>
        private static void Write(LeaveGroup.Opcode a, ProtoWriter b)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            switch((int) a)
            {
            case 167: ProtoWriter.WriteInt32(167, b); break;
            default: ProtoWriter.ThrowEnumException(b, a); break;
            }
        }

        /// <summary>
        /// LeaveMatch has no fields of its own. Only stored unknown fields are written, so a fresh
        /// instance produces an empty message.
        /// </summary>
        private static void Write(LeaveMatch a, ProtoWriter b)
        {
            if(a.GetType() != typeof(LeaveMatch)) TypeModel.ThrowUnexpectedSubtype(typeof(LeaveMatch), a.GetType());
            ProtoWriter.AppendExtensionData(a, b);
        }

        /// <summary>
        /// The single legal value is 13, sent as itself; anything else throws.
        /// </summary>
        private static void Write(LeaveMatch.Opcode a, ProtoWriter b)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            switch((int) a)
            {
            case 13: ProtoWriter.WriteInt32(13, b); break;
            default: ProtoWriter.ThrowEnumException(b, a); break;
            }
        }

        /// <summary>
        /// Group uses Fixed64, which takes eight bytes on the wire whatever the value, instead of a
        /// varint whose length grows with the value.
        /// </summary>
        private static void Write(LeftGroup a, ProtoWriter b)
        {
            if(a.GetType() != typeof(LeftGroup)) TypeModel.ThrowUnexpectedSubtype(typeof(LeftGroup), a.GetType());
            ulong value = a.Group;
            ProtoWriter.WriteFieldHeader(1, WireType.Fixed64, b);
            ProtoWriter.WriteUInt64(value, b);
            ProtoWriter.AppendExtensionData(a, b);
        }

        /// <summary>
        /// The single legal value is 196, sent as itself; anything else throws.
        /// </summary>
        private static void Write(LeftGroup.Opcode a, ProtoWriter b)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            switch((int) a)
            {
            case 196: ProtoWriter.WriteInt32(196, b); break;
            default: ProtoWriter.ThrowEnumException(b, a); break;
            }
        }

        /// <summary>
        /// The two Vector3 endpoints are written as nested length-delimited messages under fields 1
        /// and 2.
        /// </summary>
        private static void Write(Line3 a, ProtoWriter b)
        {
            if(a.GetType() != typeof(Line3)) TypeModel.ThrowUnexpectedSubtype(typeof(Line3), a.GetType());
            Vector3 value = a.a;
            // A null endpoint is left out entirely. When reading, the field is then absent and the
            // target keeps whatever that endpoint held before.
            if((value) != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, b);
                SubItemToken token = ProtoWriter.StartSubItem(value, b);
                Serializer.Write(value, b);
                ProtoWriter.EndSubItem(token, b);
            }
            // The same local is reused for the second endpoint; only the field number written next
            // tells the two endpoints apart.
            value = a.b;
            if((value) != null) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, b);
                SubItemToken token = ProtoWriter.StartSubItem(value, b);
                Serializer.Write(value, b);
                ProtoWriter.EndSubItem(token, b);
            }
            ProtoWriter.AppendExtensionData(a, b);
        }
        /// <summary>
        /// Both fields are written unconditionally: code as a 64-bit varint under field 1, then
        /// expiration under field 2.
        /// </summary>
        private static void Write(LinkCode a, ProtoWriter b)
        {
            if(a.GetType() != typeof(LinkCode)) TypeModel.ThrowUnexpectedSubtype(typeof(LinkCode), a.GetType());
            ulong value = a.code;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteUInt64(value, b);
            // expiration passes through the ulong local and is cast to uint for WriteUInt32,
            // matching the 32-bit read in Read(LinkCode).
            value = a.expiration;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
            ProtoWriter.WriteUInt32((uint) value, b);
            ProtoWriter.AppendExtensionData(a, b);
        }

        /// <summary>
        /// The single legal value is 226, sent as itself; anything else throws.
        /// </summary>
        private static void Write(LinkCode.Opcode a, ProtoWriter b)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            switch((int) a)
            {
            case 226: ProtoWriter.WriteInt32(226, b); break;
            default: ProtoWriter.ThrowEnumException(b, a); break;
            }
        }

        /// <summary>
        /// Like LeaveMatch, this message carries no fields, so only stored extension data is
        /// written.
        /// </summary>
        private static void Write(LinkCodeFailure a, ProtoWriter b)
        {
            if(a.GetType() != typeof(LinkCodeFailure)) TypeModel.ThrowUnexpectedSubtype(typeof(LinkCodeFailure), a.GetType());
            ProtoWriter.AppendExtensionData(a, b);
        }

        #endregion

        #region ProtoRead

        /// <summary>
        /// `a` may be an existing instance to merge into, or null. The instance is created on the
        /// first field, or after the loop if the message is empty, so the result is never null.
        /// </summary>
        private static Leaderboard Read(Leaderboard a, ProtoReader b)
        {
            // The decoded type is stored into a.type only when field 1 arrives. A message without
            // field 1 leaves a merged instance's type as it was.
            Leaderboard.Type type = default(Leaderboard.Type);
            int num;
            // ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the
            // loop.
            while ((num = b.ReadFieldHeader()) > 0)
            {
                switch(num) {
                case 1: {
                    // NoteObject registers the new instance with the reader right after it is
                    // created, before any of its field data is read.
                    if(a == null) { Leaderboard v = new Leaderboard(); ProtoReader.NoteObject(v, b); a = v; }
                    int value = b.ReadInt32();
                    // Inverse of the mapping in Write(Leaderboard); for example wire value 4
                    // becomes Retirement. Zero and anything above 4 throw, so these four cases
                    // must match the writer's.
                    switch(value) {
                    case 1: type = Leaderboard.Type.Points; break;
                    case 2: type = Leaderboard.Type.Trophies; break;
                    case 3: type = Leaderboard.Type.Skulls; break;
                    case 4: type = Leaderboard.Type.Retirement; break;
                    default: b.ThrowEnumException(typeof(Leaderboard.Type), value); break;
                    }
                    a.type = type;
                } break;
                case 2: {
                    if(a == null) { Leaderboard v = new Leaderboard(); ProtoReader.NoteObject(v, b); a = v; }
                    List<Leaderboard.Entry> list = a.entries;
                    if(list == null) list = new List<Leaderboard.Entry>();
                    // Consecutive field-2 records are read in one pass. TryReadFieldHeader
                    // consumes the next header only when it carries this same field number, so a
                    // run of entries stays in the inner loop, and any other field drops back to
                    // the outer loop.
                    num = b.FieldNumber;
                    do
                    {
                        List<Leaderboard.Entry> value = list;
                        SubItemToken token = ProtoReader.StartSubItem(b);
                        // Each entry is read into a fresh object, because null is passed in. The
                        // StartSubItem and EndSubItem calls limit the nested read to that entry's
                        // bytes.
                        Leaderboard.Entry v = Serializer.Read((Leaderboard.Entry) null, b);
                        ProtoReader.EndSubItem(token, b);
                        value.Add(v);
                    }
                    while(b.TryReadFieldHeader(num));; break;
                }
                case 3: {
                    if(a == null) { Leaderboard v = new Leaderboard(); ProtoReader.NoteObject(v, b); a = v; }
                    // Setting geoSpecified keeps a received 0 as an explicit value, so
                    // Write(Leaderboard) sends it again.
                    uint? value = b.ReadUInt32();
                    a.geo = (uint) value;
                    a.geoSpecified = true;
                } break;
                // Unknown field numbers are kept as extension data on the object rather than
                // discarded, and Write later appends them back.
                default: {
                    if(a == null) { Leaderboard v = new Leaderboard(); ProtoReader.NoteObject(v, b); a = v; }
                    b.AppendExtensionData(a);
                } break;
                }
            }
            // An empty message still yields a new Leaderboard, so callers never get null back.
            if(a == null) { Leaderboard v = new Leaderboard(); ProtoReader.NoteObject(v, b); a = v; }
            return a;
        }

        /// <summary>
        /// Only 129 is accepted, and it yields OPCODE; any other number throws. The incoming value
        /// is simply overwritten.
        /// </summary>
        private static Leaderboard.Opcode Read(Leaderboard.Opcode a, ProtoReader b)
        {
            int value = b.ReadInt32();
            switch(value) {
            case 129: a = Leaderboard.Opcode.OPCODE; break;
            default: b.ThrowEnumException(typeof(Leaderboard.Opcode), value); break;
            }
            return a;
        }

        /// <summary>
        /// Unlike Read(Leaderboard), this ignores `a` and returns the mapped value directly; for
        /// example 1 yields Points.
        /// </summary>
        private static Leaderboard.Type Read(Leaderboard.Type a, ProtoReader b)
        {
            Leaderboard.Type type = default(Leaderboard.Type);
            int value = b.ReadInt32();
            switch(value) {
            case 1: type = Leaderboard.Type.Points; break;
            case 2: type = Leaderboard.Type.Trophies; break;
            case 3: type = Leaderboard.Type.Skulls; break;
            case 4: type = Leaderboard.Type.Retirement; break;
            default: b.ThrowEnumException(typeof(Leaderboard.Type), value); break;
            }
            return type;
        }

        /// <summary>
        /// client_id is assigned only when field 1 is present, so a merged instance keeps its old
        /// value when the field is missing.
        /// </summary>
        private static Leave Read(Leave a, ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                switch(num) {
                case 1: {
                    if(a == null) { Leave v = new Leave(); ProtoReader.NoteObject(v, b); a = v; }
                    uint? value = b.ReadUInt32();
                    a.client_id = (uint) value;
                } break;
                default: {
                    if(a == null) { Leave v = new Leave(); ProtoReader.NoteObject(v, b); a = v; }
                    b.AppendExtensionData(a);
                } break;
                }
            }
            if(a == null) { Leave v = new Leave(); ProtoReader.NoteObject(v, b); a = v; }
            return a;
        }

        /// <summary>
        /// Only 7 is accepted, and it yields OPCODE; any other number throws.
        /// </summary>
        private static Leave.Opcode Read(Leave.Opcode a, ProtoReader b)
        {
            int value = b.ReadInt32();
            switch(value) {
            case 7: a = Leave.Opcode.OPCODE; break;
            default: b.ThrowEnumException(typeof(Leave.Opcode), value); break;
            }
            return a;
        }

        /// <summary>
        /// Any wire value from 0 to 4 is accepted; for example 2 becomes Fleet and 0 becomes Null.
        /// As with the leaderboard, group_type is assigned only when field 1 is present.
        /// </summary>
        private static LeaveGroup Read(LeaveGroup a, ProtoReader b)
        {
            GroupType type = default(GroupType);
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                switch(num) {
                case 1: {
                    if(a == null) { LeaveGroup v = new LeaveGroup(); ProtoReader.NoteObject(v, b); a = v; }
                    int value = b.ReadInt32();
                    switch(value) {
                    case 0: type = GroupType.Null; break;
                    case 1: type = GroupType.Client; break;
                    case 2: type = GroupType.Fleet; break;
                    case 3: type = GroupType.Guild; break;
                    case 4: type = GroupType.Global; break;
                    default: b.ThrowEnumException(typeof(GroupType), value); break;
                    }
                    a.group_type = type;
                } break;
                default: {
                    if(a == null) { LeaveGroup v = new LeaveGroup(); ProtoReader.NoteObject(v, b); a = v; }
                    b.AppendExtensionData(a);
                } break;
                }
            }
            if(a == null) { LeaveGroup v = new LeaveGroup(); ProtoReader.NoteObject(v, b); a = v; }
            return a;
        }

        /// <summary>
        /// Only 167 is accepted, and it yields OPCODE; any other number throws.
        /// </summary>
        private static LeaveGroup.Opcode Read(LeaveGroup.Opcode a, ProtoReader b)
        {
            int value = b.ReadInt32();
            switch(value) {
            case 167: a = LeaveGroup.Opcode.OPCODE; break;
            default: b.ThrowEnumException(typeof(LeaveGroup.Opcode), value); break;
            }
            return a;
        }

        /// <summary>
        /// LeaveMatch defines no fields, so the switch has only a default arm and every field read
        /// goes into extension data.
        /// </summary>
        private static LeaveMatch Read(LeaveMatch a, ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                switch(num) {
                default: {
                    if(a == null) { LeaveMatch v = new LeaveMatch(); ProtoReader.NoteObject(v, b); a = v; }
                    b.AppendExtensionData(a);
                } break;
                }
            }
            if(a == null) { LeaveMatch v = new LeaveMatch(); ProtoReader.NoteObject(v, b); a = v; }
            return a;
        }

        /// <summary>
        /// Only 13 is accepted, and it yields OPCODE; any other number throws.
        /// </summary>
        private static LeaveMatch.Opcode Read(LeaveMatch.Opcode a, ProtoReader b)
        {
            int value = b.ReadInt32();
            switch(value) {
            case 13: a = LeaveMatch.Opcode.OPCODE; break;
            default: b.ThrowEnumException(typeof(LeaveMatch.Opcode), value); break;
            }
            return a;
        }

        /// <summary>
        /// ReadUInt64 decodes according to the wire type found in the header, so field 1 is read
        /// from the Fixed64 form that Write(LeftGroup) produces.
        /// </summary>
        private static LeftGroup Read(LeftGroup a, ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                switch(num) {
                case 1: {
                    if(a == null) { LeftGroup v = new LeftGroup(); ProtoReader.NoteObject(v, b); a = v; }
                    ulong value = b.ReadUInt64();
                    a.Group = value;
                } break;
                default: {
                    if(a == null) { LeftGroup v = new LeftGroup(); ProtoReader.NoteObject(v, b); a = v; }
                    b.AppendExtensionData(a);
                } break;
                }
            }
            if(a == null) { LeftGroup v = new LeftGroup(); ProtoReader.NoteObject(v, b); a = v; }
            return a;
        }

        /// <summary>
        /// Only 196 is accepted, and it yields OPCODE; any other number throws.
        /// </summary>
        private static LeftGroup.Opcode Read(LeftGroup.Opcode a, ProtoReader b)
        {
            int value = b.ReadInt32();
            switch(value) {
            case 196: a = LeftGroup.Opcode.OPCODE; break;
            default: b.ThrowEnumException(typeof(LeftGroup.Opcode), value); break;
            }
            return a;
        }

        /// <summary>
        /// Each endpoint arrives as a nested message under field 1 or field 2. A field that is
        /// absent leaves that endpoint unchanged.
        /// </summary>
        private static Line3 Read(Line3 a, ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                switch(num) {
                case 1: {
                    if(a == null) { Line3 v = new Line3(); ProtoReader.NoteObject(v, b); a = v; }
                    SubItemToken token;
                    {
                        // The endpoint already on the object is handed to the nested Read. Its
                        // result is held in a local until EndSubItem has closed the sub-message.
                        Vector3 current = a.a;
                        Vector3 _delayedValue;
                        token = ProtoReader.StartSubItem(b);
                        {
                            _delayedValue = Serializer.Read(current, b);
                        }
                        ProtoReader.EndSubItem(token, b);
                        {
                            // Only a non-null result replaces the endpoint; a null result leaves
                            // the previous one in place.
                            if(_delayedValue != null)
                                a.a = _delayedValue;
                        }
                    }

                } break;
                case 2: {
                    if(a == null) { Line3 v = new Line3(); ProtoReader.NoteObject(v, b); a = v; }
                    SubItemToken token;
                    {
                        // Same steps as for field 1, applied to the second endpoint.
                        Vector3 current = a.b;
                        Vector3 _delayedValue;
                        token = ProtoReader.StartSubItem(b);
                        {
                            _delayedValue = Serializer.Read(current, b);
                        }
                        ProtoReader.EndSubItem(token, b);
                        {
                            if(_delayedValue != null)
                                a.b = _delayedValue;
                        }
                    }

                } break;
                default: {
                    if(a == null) { Line3 v = new Line3(); ProtoReader.NoteObject(v, b); a = v; }
                    b.AppendExtensionData(a);
                } break;
                }
            }
            if(a == null) { Line3 v = new Line3(); ProtoReader.NoteObject(v, b); a = v; }
            return a;
        }

        /// <summary>
        /// code is read from field 1 as a 64-bit value and expiration from field 2 as a 32-bit
        /// value. Any field that is missing keeps its prior value on a merged instance.
        /// </summary>
        private static LinkCode Read(LinkCode a, ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                switch(num) {
                case 1: {
                    if(a == null) { LinkCode v = new LinkCode(); ProtoReader.NoteObject(v, b); a = v; }
                    ulong? value = b.ReadUInt64();
                    a.code = (ulong) value;
                } break;
                case 2: {
                    if(a == null) { LinkCode v = new LinkCode(); ProtoReader.NoteObject(v, b); a = v; }
                    uint? value = b.ReadUInt32();
                    a.expiration = (uint) value;
                } break;
                default: {
                    if(a == null) { LinkCode v = new LinkCode(); ProtoReader.NoteObject(v, b); a = v; }
                    b.AppendExtensionData(a);
                } break;
                }
            }
            if(a == null) { LinkCode v = new LinkCode(); ProtoReader.NoteObject(v, b); a = v; }
            return a;
        }

        /// <summary>
        /// Only 226 is accepted, and it yields OPCODE; any other number throws.
        /// </summary>
        private static LinkCode.Opcode Read(LinkCode.Opcode a, ProtoReader b)
        {
            int value = b.ReadInt32();
            switch(value) {
            case 226: a = LinkCode.Opcode.OPCODE; break;
            default: b.ThrowEnumException(typeof(LinkCode.Opcode), value); break;
            }
            return a;
        }

        /// <summary>
        /// There are no known fields, so every field that arrives is stored as extension data.
        /// </summary>
        private static LinkCodeFailure Read(LinkCodeFailure a, ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                switch(num) {
                default: {
                    if(a == null) { LinkCodeFailure v = new LinkCodeFailure(); ProtoReader.NoteObject(v, b); a = v; }
                    b.AppendExtensionData(a);
                } break;
                }
            }
            if(a == null) { LinkCodeFailure v = new LinkCodeFailure(); ProtoReader.NoteObject(v, b); a = v; }
            return a;
        }

        /// <summary>
        /// Each optional field sets its Specified flag when it is seen, mirroring the checks in
        /// Write(Leaderboard.Entry) so that presence survives a round trip. rank and points have no
        /// flag.
        /// </summary>
        private static Leaderboard.Entry Read(Leaderboard.Entry a, ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                switch(num) {
                case 1: {
                    if(a == null) { Leaderboard.Entry v = new Leaderboard.Entry(); ProtoReader.NoteObject(v, b); a = v; }
                    uint? value = b.ReadUInt32();
                    a.rank = (uint) value;
                } break;
                case 2: {
                    if(a == null) { Leaderboard.Entry v = new Leaderboard.Entry(); ProtoReader.NoteObject(v, b); a = v; }
                    uint? value = b.ReadUInt32();
                    a.id = (uint) value;
                    a.idSpecified = true;
                } break;
                case 3: {
                    if(a == null) { Leaderboard.Entry v = new Leaderboard.Entry(); ProtoReader.NoteObject(v, b); a = v; }
                    // The string is stored only when it is non-null, but nameSpecified is set
                    // either way.
                    string value = b.ReadString();
                    if((value) != null)
                        a.name = value;
                    a.nameSpecified = true;
                } break;
                case 4: {
                    if(a == null) { Leaderboard.Entry v = new Leaderboard.Entry(); ProtoReader.NoteObject(v, b); a = v; }
                    uint? value = b.ReadUInt32();
                    a.points = (uint) value;
                } break;
                case 5: {
                    if(a == null) { Leaderboard.Entry v = new Leaderboard.Entry(); ProtoReader.NoteObject(v, b); a = v; }
                    uint? value = b.ReadUInt32();
                    a.country = (uint) value;
                    a.countrySpecified = true;
                } break;
                case 6: {
                    if(a == null) { Leaderboard.Entry v = new Leaderboard.Entry(); ProtoReader.NoteObject(v, b); a = v; }
                    // guild_id is the one 64-bit field of an entry, read with ReadUInt64 to match
                    // the writer.
                    ulong? value = b.ReadUInt64();
                    a.guild_id = (ulong) value;
                    a.guild_idSpecified = true;
                } break;
                case 7: {
                    if(a == null) { Leaderboard.Entry v = new Leaderboard.Entry(); ProtoReader.NoteObject(v, b); a = v; }
                    string value = b.ReadString();
                    if((value) != null)
                        a.guild_name = value;
                    a.guild_nameSpecified = true;
                } break;
                case 8: {
                    if(a == null) { Leaderboard.Entry v = new Leaderboard.Entry(); ProtoReader.NoteObject(v, b); a = v; }
                    string value = b.ReadString();
                    if((value) != null)
                        a.guild_tag = value;
                    a.guild_tagSpecified = true;
                } break;
                case 9: {
                    if(a == null) { Leaderboard.Entry v = new Leaderboard.Entry(); ProtoReader.NoteObject(v, b); a = v; }
                    uint? value = b.ReadUInt32();
                    a.captain_level = (uint) value;
                    a.captain_levelSpecified = true;
                } break;
                default: {
                    if(a == null) { Leaderboard.Entry v = new Leaderboard.Entry(); ProtoReader.NoteObject(v, b); a = v; }
                    b.AppendExtensionData(a);
                } break;
                }
            }
            // An empty entry sub-message still yields a new Entry, so the list filled by
            // Read(Leaderboard) never receives null.
            if(a == null) { Leaderboard.Entry v = new Leaderboard.Entry(); ProtoReader.NoteObject(v, b); a = v; }
            return a;
        }

        #endregion
    }
}
