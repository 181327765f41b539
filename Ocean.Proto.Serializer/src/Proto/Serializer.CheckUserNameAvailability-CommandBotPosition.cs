/*
 * Encodes and decodes a set of message classes and their single-member Opcode enums to and from
 * the protocol buffers wire format, as static Write and Read overloads on the partial Serializer
 * model. Each message Write emits its fields in field-number order and then re-emits any unknown
 * fields kept from an earlier read. Each message Read loops over field headers, builds the
 * instance the first time it needs one, and files unknown field numbers as extension data so they
 * survive a round trip. Nested Vector2 and Vector3 values go through the Write and Read overloads
 * for those types, inside length-prefixed sub-items. Opcode overloads accept only the one declared
 * member and throw on any other number.
 */
using System;
using System.Collections.Generic;

using ProtoBuf;
using ProtoBuf.Meta;

#pragma warning disable 1591, 0612
#pragma warning disable 1573

namespace Ocean.Proto
{
    public sealed partial class Serializer : TypeModel
    {
        /// <summary>
        /// Writes an Opcode as field 1 with varint wire type. The header is written before the
        /// value is checked, so an unknown value throws after the header bytes are already in the
        /// output.
        /// </summary>
        private static void Write(CheckUserNameAvailability.Opcode obj, ProtoWriter dest)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            switch(obj)
            {
                case CheckUserNameAvailability.Opcode.OPCODE: ProtoWriter.WriteInt32((Int32)CheckUserNameAvailability.Opcode.OPCODE, dest); break;
                // Any number other than the single declared member, such as an int cast to the
                // enum, is rejected here rather than written.
                default: ProtoWriter.ThrowEnumException(dest, obj); break;
            }
        }
        /// <summary>
        /// Reads only the varint payload. The caller must already have consumed the field header
        /// that introduces this value.
        /// </summary>
        private static CheckUserNameAvailability.Opcode Read(CheckUserNameAvailability.Opcode obj, ProtoReader source)
        {
            CheckUserNameAvailability.Opcode result = default(CheckUserNameAvailability.Opcode);
            // The result starts as the enum default and is replaced only when the number matches.
            // Because the default branch throws, the default is never silently returned for an
            // unknown number.
            int value = source.ReadInt32();
            switch(value)
            {
                case (int)CheckUserNameAvailability.Opcode.OPCODE: result = (CheckUserNameAvailability.Opcode)value; break;
                default: source.ThrowEnumException(typeof(CheckUserNameAvailability.Opcode), value); break;
            }
            return result;
        }

        /// <summary>
        /// Writes all three Claim fields unconditionally, so zeros are still sent: Group as fixed
        /// 8-byte field 1, then messagesequence and item_id as varint fields 2 and 3. For example,
        /// a messagesequence of 5 becomes tag byte 0x10 ((2 &lt;&lt; 3) | 0) followed by 0x05.
        /// </summary>
        private static void Write(Claim obj, ProtoWriter dest)
        {
            // Only the exact Claim type is accepted. An instance of a derived class throws here
            // before any bytes are written.
            if(obj.GetType() != typeof(Claim)) TypeModel.ThrowUnexpectedSubtype(typeof(Claim), obj.GetType());
            ulong valgroup = obj.Group;
            // Fixed64 stores Group as eight bytes whatever its magnitude, behind tag byte 0x09 ((1
            // << 3) | 1). The varint fields below take one byte for any value under 128.
            ProtoWriter.WriteFieldHeader(1, WireType.Fixed64, dest);
            ProtoWriter.WriteUInt64(valgroup, dest);
            uint valmessagesequence = obj.messagesequence;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(valmessagesequence, dest);
            uint valitem_id = obj.item_id;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(valitem_id, dest);
            // Re-emits, after the known fields, the unknown fields that Read stored on this
            // instance, so field numbers this layout does not handle are passed through rather
            // than dropped.
            ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Decodes a Claim by reading headers until ReadFieldHeader returns 0, which happens at the
        /// end of the data or of the enclosing length-limited sub-item. When obj is non-null,
        /// fields are merged into that instance. When a field number repeats, the later value
        /// overwrites the earlier one.
        /// </summary>
        private static Claim Read(Claim obj, ProtoReader source)
        {
            int num;
            // A zero or negative header number ends the loop, so fields absent from the payload
            // keep whatever value the instance already holds.
            while((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        // The instance is created lazily on the first field and registered with
                        // NoteObject at once, so the reader knows about it before any of its
                        // contents are stored.
                        if(obj == null)
                        {
                            obj = new Claim();
                            ProtoReader.NoteObject(obj, source);
                        }
                        obj.Group = source.ReadUInt64();
                        break;
                    case 2:
                        if(obj == null)
                        {
                            obj = new Claim();
                            ProtoReader.NoteObject(obj, source);
                        }
                        obj.messagesequence = source.ReadUInt32();
                        break;
                    case 3:
                        if(obj == null)
                        {
                            obj = new Claim();
                            ProtoReader.NoteObject(obj, source);
                        }
                        obj.item_id = source.ReadUInt32();
                        break;
                    default:
                        if(obj == null)
                        {
                            obj = new Claim();
                            ProtoReader.NoteObject(obj, source);
                        }
                        // Unknown field numbers are not skipped. They are copied into the
                        // instance's extension store, which the matching Write re-emits.
                        source.AppendExtensionData(obj);
                        break;
                }
            }
            // A payload with no fields at all still yields a fresh, registered Claim, so this
            // method never returns null.
            if(obj == null)
            {
                obj = new Claim();
                ProtoReader.NoteObject(obj, source);
            }
            return obj;
        }
        /// <summary>
        /// Applies the same single-member rule to Claim's opcode: field 1, varint, and a throw for
        /// anything but OPCODE.
        /// </summary>
        private static void Write(Claim.Opcode obj, ProtoWriter dest)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            switch(obj)
            {
                case Claim.Opcode.OPCODE: ProtoWriter.WriteInt32((Int32)Claim.Opcode.OPCODE, dest); break;
                default: ProtoWriter.ThrowEnumException(dest, obj); break;
            }
        }
        private static Claim.Opcode Read(Claim.Opcode obj, ProtoReader source)
        {
            Claim.Opcode result = default(Claim.Opcode);
            int value = source.ReadInt32();
            switch(value)
            {
                case (int)Claim.Opcode.OPCODE: result = (Claim.Opcode)value; break;
                default: source.ThrowEnumException(typeof(Claim.Opcode), value); break;
            }
            return result;
        }

        /// <summary>
        /// Writes id and tier as varint fields 1 and 2, zero included. For example, a tier of 300
        /// takes two payload bytes, 0xAC 0x02: the low seven bits carry the continuation bit, then
        /// the remaining bits follow.
        /// </summary>
        private static void Write(ClaimAchievementReward obj, ProtoWriter dest)
        {
            if(obj.GetType() != typeof(ClaimAchievementReward)) TypeModel.ThrowUnexpectedSubtype(typeof(ClaimAchievementReward), obj.GetType());
            uint valid = obj.id;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(valid, dest);
            uint valtier = obj.tier;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(valtier, dest);
            ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Reads field 1 into id and field 2 into tier. Missing fields leave the instance's
        /// existing values, and other numbers go to extension data.
        /// </summary>
        private static ClaimAchievementReward Read(ClaimAchievementReward obj, ProtoReader source)
        {
            int num;
            while((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if(obj == null)
                        {
                            obj = new ClaimAchievementReward();
                            ProtoReader.NoteObject(obj, source);
                        }
                        obj.id = source.ReadUInt32();
                        break;
                    case 2:
                        if(obj == null)
                        {
                            obj = new ClaimAchievementReward();
                            ProtoReader.NoteObject(obj, source);
                        }
                        obj.tier = source.ReadUInt32();
                        break;
                    default:
                        if(obj == null)
                        {
                            obj = new ClaimAchievementReward();
                            ProtoReader.NoteObject(obj, source);
                        }
                        source.AppendExtensionData(obj);
                        break;
                }
            }
            if(obj == null)
            {
                obj = new ClaimAchievementReward();
                ProtoReader.NoteObject(obj, source);
            }
            return obj;
        }
        private static void Write(ClaimAchievementReward.Opcode obj, ProtoWriter dest)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            switch(obj)
            {
                case ClaimAchievementReward.Opcode.OPCODE: ProtoWriter.WriteInt32((Int32)ClaimAchievementReward.Opcode.OPCODE, dest); break;
                default: ProtoWriter.ThrowEnumException(dest, obj); break;
            }
        }
        private static ClaimAchievementReward.Opcode Read(ClaimAchievementReward.Opcode obj, ProtoReader source)
        {
            ClaimAchievementReward.Opcode result = default(ClaimAchievementReward.Opcode);
            int value = source.ReadInt32();
            switch(value)
            {
                case (int)ClaimAchievementReward.Opcode.OPCODE: result = (ClaimAchievementReward.Opcode)value; break;
                default: source.ThrowEnumException(typeof(ClaimAchievementReward.Opcode), value); break;
            }
            return result;
        }

        /// <summary>
        /// Writes Group as fixed 8-byte field 1 and messagesequence as varint field 2, both always
        /// present.
        /// </summary>
        private static void Write(ClaimOfferFailed obj, ProtoWriter dest)
        {
            if(obj.GetType() != typeof(ClaimOfferFailed)) TypeModel.ThrowUnexpectedSubtype(typeof(ClaimOfferFailed), obj.GetType());
            ulong valgroup = obj.Group;
            ProtoWriter.WriteFieldHeader(1, WireType.Fixed64, dest);
            ProtoWriter.WriteUInt64(valgroup, dest);
            uint valmessagesequence = obj.messagesequence;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(valmessagesequence, dest);
            ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// There is no case for field 3 here. A Claim-shaped payload read as ClaimOfferFailed
        /// therefore keeps item_id only as extension data, and a later Write emits it again
        /// unchanged.
        /// </summary>
        private static ClaimOfferFailed Read(ClaimOfferFailed obj, ProtoReader source)
        {
            int num;
            while((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if(obj == null)
                        {
                            obj = new ClaimOfferFailed();
                            ProtoReader.NoteObject(obj, source);
                        }
                        obj.Group = source.ReadUInt64();
                        break;
                    case 2:
                        if(obj == null)
                        {
                            obj = new ClaimOfferFailed();
                            ProtoReader.NoteObject(obj, source);
                        }
                        obj.messagesequence = source.ReadUInt32();
                        break;
                    default:
                        if(obj == null)
                        {
                            obj = new ClaimOfferFailed();
                            ProtoReader.NoteObject(obj, source);
                        }
                        source.AppendExtensionData(obj);
                        break;
                }
            }
            if(obj == null)
            {
                obj = new ClaimOfferFailed();
                ProtoReader.NoteObject(obj, source);
            }
            return obj;
        }
        private static void Write(ClaimOfferFailed.Opcode obj, ProtoWriter dest)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            switch(obj)
            {
                case ClaimOfferFailed.Opcode.OPCODE: ProtoWriter.WriteInt32((Int32)ClaimOfferFailed.Opcode.OPCODE, dest); break;
                default: ProtoWriter.ThrowEnumException(dest, obj); break;
            }
        }
        private static ClaimOfferFailed.Opcode Read(ClaimOfferFailed.Opcode obj, ProtoReader source)
        {
            ClaimOfferFailed.Opcode result = default(ClaimOfferFailed.Opcode);
            int value = source.ReadInt32();
            switch(value)
            {
                case (int)ClaimOfferFailed.Opcode.OPCODE: result = (ClaimOfferFailed.Opcode)value; break;
                default: source.ThrowEnumException(typeof(ClaimOfferFailed.Opcode), value); break;
            }
            return result;
        }

        /// <summary>
        /// Writes a single varint field 1. Because the write is unconditional, a quest_id of 0
        /// still costs two bytes: tag 0x08 and value 0x00.
        /// </summary>
        private static void Write(ClaimQuestReward obj, ProtoWriter dest)
        {
            if(obj.GetType() != typeof(ClaimQuestReward)) TypeModel.ThrowUnexpectedSubtype(typeof(ClaimQuestReward), obj.GetType());
            uint valquest_id = obj.quest_id;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(valquest_id, dest);
            ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Reads quest_id from field 1. Every other field number is kept as extension data, and the
        /// method never returns null.
        /// </summary>
        private static ClaimQuestReward Read(ClaimQuestReward obj, ProtoReader source)
        {
            int num;
            while((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if(obj == null)
                        {
                            obj = new ClaimQuestReward();
                            ProtoReader.NoteObject(obj, source);
                        }
                        obj.quest_id = source.ReadUInt32();
                        break;
                    default:
                        if(obj == null)
                        {
                            obj = new ClaimQuestReward();
                            ProtoReader.NoteObject(obj, source);
                        }
                        source.AppendExtensionData(obj);
                        break;
                }
            }
            if(obj == null)
            {
                obj = new ClaimQuestReward();
                ProtoReader.NoteObject(obj, source);
            }
            return obj;
        }
        private static void Write(ClaimQuestReward.Opcode obj, ProtoWriter dest)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            switch(obj)
            {
                case ClaimQuestReward.Opcode.OPCODE: ProtoWriter.WriteInt32((Int32)ClaimQuestReward.Opcode.OPCODE, dest); break;
                default: ProtoWriter.ThrowEnumException(dest, obj); break;
            }
        }
        private static ClaimQuestReward.Opcode Read(ClaimQuestReward.Opcode obj, ProtoReader source)
        {
            ClaimQuestReward.Opcode result = default(ClaimQuestReward.Opcode);
            int value = source.ReadInt32();
            switch(value)
            {
                case (int)ClaimQuestReward.Opcode.OPCODE: result = (ClaimQuestReward.Opcode)value; break;
                default: source.ThrowEnumException(typeof(ClaimQuestReward.Opcode), value); break;
            }
            return result;
        }

        /// <summary>
        /// ClearSkills declares no fields, so its output consists only of extension data carried
        /// over from a previous Read, and is zero bytes when there is none.
        /// </summary>
        private static void Write(ClearSkills obj, ProtoWriter dest)
        {
            if(obj.GetType() != typeof(ClearSkills)) TypeModel.ThrowUnexpectedSubtype(typeof(ClearSkills), obj.GetType());
            ProtoWriter.AppendExtensionData(obj, dest);
        }
        private static ClearSkills Read(ClearSkills obj, ProtoReader source)
        {
            int num;
            while((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    // Every incoming field falls into this branch, so the instance stores the
                    // whole payload as extension data.
                    default:
                        if(obj == null)
                        {
                            obj = new ClearSkills();
                            ProtoReader.NoteObject(obj, source);
                        }
                        source.AppendExtensionData(obj);
                        break;
                }
            }
            if(obj == null)
            {
                obj = new ClearSkills();
                ProtoReader.NoteObject(obj, source);
            }
            return obj;
        }
        private static void Write(ClearSkills.Opcode obj, ProtoWriter dest)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            switch(obj)
            {
                case ClearSkills.Opcode.OPCODE: ProtoWriter.WriteInt32((Int32)ClearSkills.Opcode.OPCODE, dest); break;
                default: ProtoWriter.ThrowEnumException(dest, obj); break;
            }
        }
        private static ClearSkills.Opcode Read(ClearSkills.Opcode obj, ProtoReader source)
        {
            ClearSkills.Opcode result = default(ClearSkills.Opcode);
            int value = source.ReadInt32();
            switch(value)
            {
                case (int)ClearSkills.Opcode.OPCODE: result = (ClearSkills.Opcode)value; break;
                default: source.ThrowEnumException(typeof(ClearSkills.Opcode), value); break;
            }
            return result;
        }

        /// <summary>
        /// Writes frame_id as varint field 1 and state as varint boolean field 2. Field 2 is sent
        /// as a single 0 or 1 byte even when state is false.
        /// </summary>
        private static void Write(CombatState obj, ProtoWriter dest)
        {
            if(obj.GetType() != typeof(CombatState)) TypeModel.ThrowUnexpectedSubtype(typeof(CombatState), obj.GetType());
            uint valframe_id = obj.frame_id;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(valframe_id, dest);
            bool valstate = obj.state;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteBoolean(valstate, dest);
            ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Reads frame_id and state, merging into obj when one is supplied. Unrecognised fields go
        /// to extension data as in the other readers.
        /// </summary>
        private static CombatState Read(CombatState obj, ProtoReader source)
        {
            int num;
            while((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if(obj == null)
                        {
                            obj = new CombatState();
                            ProtoReader.NoteObject(obj, source);
                        }
                        obj.frame_id = source.ReadUInt32();
                        break;
                    case 2:
                        if(obj == null)
                        {
                            obj = new CombatState();
                            ProtoReader.NoteObject(obj, source);
                        }
                        obj.state = source.ReadBoolean();
                        break;
                    default:
                        if(obj == null)
                        {
                            obj = new CombatState();
                            ProtoReader.NoteObject(obj, source);
                        }
                        source.AppendExtensionData(obj);
                        break;
                }
            }
            if(obj == null)
            {
                obj = new CombatState();
                ProtoReader.NoteObject(obj, source);
            }
            return obj;
        }
        private static void Write(CombatState.Opcode obj, ProtoWriter dest)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            switch(obj)
            {
                case CombatState.Opcode.OPCODE: ProtoWriter.WriteInt32((Int32)CombatState.Opcode.OPCODE, dest); break;
                default: ProtoWriter.ThrowEnumException(dest, obj); break;
            }
        }
        private static CombatState.Opcode Read(CombatState.Opcode obj, ProtoReader source)
        {
            CombatState.Opcode result = default(CombatState.Opcode);
            int value = source.ReadInt32();
            switch(value)
            {
                case (int)CombatState.Opcode.OPCODE: result = (CombatState.Opcode)value; break;
                default: source.ThrowEnumException(typeof(CombatState.Opcode), value); break;
            }
            return result;
        }

        /// <summary>
        /// Always writes three varints, followed by two optional nested vectors, two optional
        /// scalars gated by their Specified flags, and the angles list. A null vector or a clear
        /// flag omits the field entirely, so a reader sees it as absent rather than as zero.
        /// </summary>
        private static void Write(CommandBotFire obj, ProtoWriter dest)
        {
            if(obj.GetType() != typeof(CommandBotFire)) TypeModel.ThrowUnexpectedSubtype(typeof(CommandBotFire), obj.GetType());
            uint valuser_id = obj.user_id;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(valuser_id, dest);
            uint valskill_index = obj.skill_index;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(valskill_index, dest);
            uint valtimestamp = obj.timestamp;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(valtimestamp, dest);
            Vector3 valposition = obj.position;
            if(valposition != null)
            {
                // position is framed as length-delimited field 4. StartSubItem opens the frame and
                // EndSubItem closes it with the body's length, so the nested Write must run
                // between them.
                ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(valposition, dest);
                    Write(valposition, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            Vector3 valvelocity = obj.velocity;
            if(valvelocity != null)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(valvelocity, dest);
                    Write(valvelocity, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            // gravity is sent only when gravitySpecified is true. A gravity of 0 with the flag set
            // is written as tag 0x35 and four zero bytes, while any value with the flag clear is
            // not written at all.
            if(obj.gravitySpecified)
            {
                float valgravity = obj.gravity;
                ProtoWriter.WriteFieldHeader(6, WireType.Fixed32, dest);
                ProtoWriter.WriteSingle(valgravity, dest);
            }
            // userdata on varint field 7 uses the same gating: the value is written only when
            // userdataSpecified is set.
            if(obj.userdataSpecified)
            {
                uint valuserdata = obj.userdata;
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(valuserdata, dest);
            }
            // angles are written unpacked, with every float getting its own field 8 header. Three
            // angles therefore cost 3 × (1 tag byte + 4 bytes) = 15 bytes, and a null or empty
            // list writes nothing.
            List<float> valangles = obj.angles;
            if(valangles != null)
            {
                foreach(float item in valangles)
                {
                    ProtoWriter.WriteFieldHeader(8, WireType.Fixed32, dest);
                    ProtoWriter.WriteSingle(item, dest);
                }
            }
            ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Decodes CommandBotFire. Nested fields merge into any existing position or velocity, and
        /// reading gravity or userdata also sets its Specified flag, so a later Write sends it
        /// back.
        /// </summary>
        private static CommandBotFire Read(CommandBotFire obj, ProtoReader source)
        {
            int num;
            while((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if(obj == null)
                        {
                            obj = new CommandBotFire();
                            ProtoReader.NoteObject(obj, source);
                        }
                        obj.user_id = source.ReadUInt32();
                        break;
                    case 2:
                        if(obj == null)
                        {
                            obj = new CommandBotFire();
                            ProtoReader.NoteObject(obj, source);
                        }
                        obj.skill_index = source.ReadUInt32();
                        break;
                    case 3:
                        if(obj == null)
                        {
                            obj = new CommandBotFire();
                            ProtoReader.NoteObject(obj, source);
                        }
                        obj.timestamp = source.ReadUInt32();
                        break;
                    case 4:
                    {
                        if(obj == null)
                        {
                            obj = new CommandBotFire();
                            ProtoReader.NoteObject(obj, source);
                        }
                        // The sub-item bounds the nested read, so the Vector3 Read stops at the
                        // end of field 4's length instead of consuming CommandBotFire's following
                        // fields.
                        var subItem = ProtoReader.StartSubItem(source);
                        // Passing the current position lets the Vector3 Read merge into an
                        // existing value, or build a new one when it is null.
                        var tmp = Read(obj.position, source);
                        ProtoReader.EndSubItem(subItem, source);
                        // The result is stored only when non-null, so this field never clears an
                        // existing position.
                        if(tmp != null)
                            obj.position = tmp;
                    }
                        break;
                    case 5:
                    {
                        if(obj == null)
                        {
                            obj = new CommandBotFire();
                            ProtoReader.NoteObject(obj, source);
                        }
                        var subItem = ProtoReader.StartSubItem(source);
                        // velocity in field 5 follows the same bracketed merge as position.
                        var tmp = Read(obj.velocity, source);
                        ProtoReader.EndSubItem(subItem, source);
                        if(tmp != null)
                            obj.velocity = tmp;
                    }
                        break;
                    case 6:
                        if(obj == null)
                        {
                            obj = new CommandBotFire();
                            ProtoReader.NoteObject(obj, source);
                        }
                        obj.gravity = source.ReadSingle();
                        // Setting the flag records that the field was present. This lets Write
                        // emit it again even when the value read was 0.
                        obj.gravitySpecified = true;
                        break;
                    case 7:
                        if(obj == null)
                        {
                            obj = new CommandBotFire();
                            ProtoReader.NoteObject(obj, source);
                        }
                        obj.userdata = source.ReadUInt32();
                        obj.userdataSpecified = true;
                        break;
                    case 8:
                        if(obj == null)
                        {
                            obj = new CommandBotFire();
                            ProtoReader.NoteObject(obj, source);
                        }
                        // The angles are gathered into a local list that starts from obj.angles,
                        // or from a new list when that is null.
                        var angles = obj.angles;
                        if(angles == null)
                        {
                            angles = new List<float>();
                        }
                    	// Field 8 may arrive in either repeated encoding. Any wire type other than
                    	// length-delimited is taken as one unpacked float per header.
                    	if(source.WireType != WireType.String)
                    	{
                            var field = source.FieldNumber;
                            // After each float, TryReadFieldHeader consumes the next header only
                            // if it is field 8 again. A run of consecutive field-8 entries is thus
                            // read in one pass, and a different field number ends the loop, left
                            // for the outer loop to handle.
                            do
                            {
                                angles.Add(source.ReadSingle());
                            } while (source.TryReadFieldHeader(field));
                        }
                        else
                        {
                            // A length-delimited field 8 is a packed block of 4-byte floats. For
                            // example, a length of 12 yields three values, read until HasSubValue
                            // reports the block exhausted.
                            var subItem = ProtoReader.StartSubItem(source);
                            while (ProtoReader.HasSubValue(WireType.Fixed32, source))
                            {
                                angles.Add(source.ReadSingle());
                            }
                            // Closes the packed block and returns the reader to CommandBotFire's
                            // own bounds before the next header is read.
                            ProtoReader.EndSubItem(subItem, source);
                        }
                        break;
                    default:
                        if(obj == null)
                        {
                            obj = new CommandBotFire();
                            ProtoReader.NoteObject(obj, source);
                        }
                        source.AppendExtensionData(obj);
                        break;
                }
            }
            if(obj == null)
            {
                obj = new CommandBotFire();
                ProtoReader.NoteObject(obj, source);
            }
            return obj;
        }
        private static void Write(CommandBotFire.Opcode obj, ProtoWriter dest)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            switch(obj)
            {
                case CommandBotFire.Opcode.OPCODE: ProtoWriter.WriteInt32((Int32)CommandBotFire.Opcode.OPCODE, dest); break;
                default: ProtoWriter.ThrowEnumException(dest, obj); break;
            }
        }
        private static CommandBotFire.Opcode Read(CommandBotFire.Opcode obj, ProtoReader source)
        {
            CommandBotFire.Opcode result = default(CommandBotFire.Opcode);
            int value = source.ReadInt32();
            switch(value)
            {
                case (int)CommandBotFire.Opcode.OPCODE: result = (CommandBotFire.Opcode)value; break;
                default: source.ThrowEnumException(typeof(CommandBotFire.Opcode), value); break;
            }
            return result;
        }

        /// <summary>
        /// CommandBotPause carries only user_id, always written as varint field 1, followed by any
        /// stored extension data.
        /// </summary>
        private static void Write(CommandBotPause obj, ProtoWriter dest)
        {
            if(obj.GetType() != typeof(CommandBotPause)) TypeModel.ThrowUnexpectedSubtype(typeof(CommandBotPause), obj.GetType());
            uint valuser_id = obj.user_id;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(valuser_id, dest);
            ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Reads user_id from field 1 and keeps any other field number as extension data. An empty
        /// payload still produces a registered instance.
        /// </summary>
        private static CommandBotPause Read(CommandBotPause obj, ProtoReader source)
        {
            int num;
            while((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if(obj == null)
                        {
                            obj = new CommandBotPause();
                            ProtoReader.NoteObject(obj, source);
                        }
                        obj.user_id = source.ReadUInt32();
                        break;
                    default:
                        if(obj == null)
                        {
                            obj = new CommandBotPause();
                            ProtoReader.NoteObject(obj, source);
                        }
                        source.AppendExtensionData(obj);
                        break;
                }
            }
            if(obj == null)
            {
                obj = new CommandBotPause();
                ProtoReader.NoteObject(obj, source);
            }
            return obj;
        }
        private static void Write(CommandBotPause.Opcode obj, ProtoWriter dest)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            switch(obj)
            {
                case CommandBotPause.Opcode.OPCODE: ProtoWriter.WriteInt32((Int32)CommandBotPause.Opcode.OPCODE, dest); break;
                default: ProtoWriter.ThrowEnumException(dest, obj); break;
            }
        }
        private static CommandBotPause.Opcode Read(CommandBotPause.Opcode obj, ProtoReader source)
        {
            CommandBotPause.Opcode result = default(CommandBotPause.Opcode);
            int value = source.ReadInt32();
            switch(value)
            {
                case (int)CommandBotPause.Opcode.OPCODE: result = (CommandBotPause.Opcode)value; break;
                default: source.ThrowEnumException(typeof(CommandBotPause.Opcode), value); break;
            }
            return result;
        }

        /// <summary>
        /// Writes user_id, then target as a length-delimited Vector2 in field 2 when it is
        /// non-null, then reply_path_result as a varint boolean in field 3 only when its Specified
        /// flag is set.
        /// </summary>
        private static void Write(CommandBotPosition obj, ProtoWriter dest)
        {
            if(obj.GetType() != typeof(CommandBotPosition)) TypeModel.ThrowUnexpectedSubtype(typeof(CommandBotPosition), obj.GetType());
            uint valuser_id = obj.user_id;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(valuser_id, dest);
            Vector2 valtarget = obj.target;
            if(valtarget != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(valtarget, dest);
                    Write(valtarget, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            // A false value with the flag set is still written, as tag 0x18 and value 0x00. The
            // matching Read sets the flag on presence, so an explicit false stays distinct from an
            // absent field.
            if(obj.reply_path_resultSpecified)
            {
                bool valreply_path_result = obj.reply_path_result;
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
                ProtoWriter.WriteBoolean(valreply_path_result, dest);
            }
            ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Decodes CommandBotPosition. target merges into any existing Vector2 inside its own
        /// sub-item, and reading field 3 marks reply_path_result as specified.
        /// </summary>
        private static CommandBotPosition Read(CommandBotPosition obj, ProtoReader source)
        {
            int num;
            while((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if(obj == null)
                        {
                            obj = new CommandBotPosition();
                            ProtoReader.NoteObject(obj, source);
                        }
                        obj.user_id = source.ReadUInt32();
                        break;
                    case 2:
                    {
                        if(obj == null)
                        {
                            obj = new CommandBotPosition();
                            ProtoReader.NoteObject(obj, source);
                        }
                        var subItem = ProtoReader.StartSubItem(source);
                        // The Vector2 Read runs inside field 2's length bounds and receives the
                        // current target, so it can merge into it or create a new one.
                        var tmp = Read(obj.target, source);
                        ProtoReader.EndSubItem(subItem, source);
                        if(tmp != null)
                            obj.target = tmp;
                    }
                        break;
                    case 3:
                        if(obj == null)
                        {
                            obj = new CommandBotPosition();
                            ProtoReader.NoteObject(obj, source);
                        }
                        // The boolean and its flag are set together here, and together they decide
                        // whether Write emits field 3 again.
                        obj.reply_path_result = source.ReadBoolean();
                        obj.reply_path_resultSpecified = true;
                        break;
                    default:
                        if(obj == null)
                        {
                            obj = new CommandBotPosition();
                            ProtoReader.NoteObject(obj, source);
                        }
                        source.AppendExtensionData(obj);
                        break;
                }
            }
            if(obj == null)
            {
                obj = new CommandBotPosition();
                ProtoReader.NoteObject(obj, source);
            }
            return obj;
        }
        /// <summary>
        /// Writes the CommandBotPosition opcode as field 1, varint, and throws for any value other
        /// than OPCODE.
        /// </summary>
        private static void Write(CommandBotPosition.Opcode obj, ProtoWriter dest)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            switch(obj)
            {
                case CommandBotPosition.Opcode.OPCODE: ProtoWriter.WriteInt32((Int32)CommandBotPosition.Opcode.OPCODE, dest); break;
                // Because the header is already written, a rejected value throws with that header
                // left in dest rather than returning quietly.
                default: ProtoWriter.ThrowEnumException(dest, obj); break;
            }
        }
    }
}
