/*
 * Translates game-data enums to and from fixed protobuf varint numbers and hand-serializes a few
 * small message types, inside a TypeModel subclass built on protobuf-net. Each enum has a Write
 * that emits field header 1 as a varint and then one fixed number per member, and a Read that
 * takes the next Int32 and switches it back to a member. Both sides throw through
 * ThrowEnumException for any member or number that has no case, so the two tables must stay in
 * step. EffectsReason, Group and ItemSlotCategory are written by refusing subtypes and replaying
 * stored extension data, and the readers for EffectsReason and Group put every field into
 * extension data. Group.Properties is the one message with named fields: it writes a field only
 * when its Specified flag is set, and sets that flag when it reads the field. Readers create their
 * object only when the first field arrives, register it with NoteObject, and create an empty one
 * after the loop if no field came.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace Ocean.Proto {
    public sealed partial class Serializer: TypeModel {
        /// <summary>
        /// Writes an Action as field 1, varint. The wire numbers run 1 to 36 and are the stored and
        /// exchanged form, so renumbering a case breaks existing data; each number must match the
        /// one Read maps back.
        /// </summary>
        private static void Write(Ocean.Data.EffectsProcAction.Action a, ProtoBuf.ProtoWriter b) {
            // The field number is always 1 here, whatever field the enum occupies in an enclosing
            // message, and the header goes out before the switch decides which number follows it.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            switch (a) {
                // An Action value with no case, such as an integer cast to Action that matches no
                // named member, reaches here, and ThrowEnumException raises the error instead of
                // writing a number.
                default:
                    ProtoWriter.ThrowEnumException(b, a);
                    break;
                case Data.EffectsProcAction.Action.REMOVE:
                    // Every number from 1 to 36 is below 128, so each Action takes a single varint
                    // byte after the header; REMOVE, for example, is written as the byte 1.
                    ProtoWriter.WriteInt32(1, b);
                    break;
                case Data.EffectsProcAction.Action.DAMAGE:
                    ProtoWriter.WriteInt32(2, b);
                    break;
                case Data.EffectsProcAction.Action.SPAWN:
                    ProtoWriter.WriteInt32(3, b);
                    break;
                case Data.EffectsProcAction.Action.RELOAD:
                    ProtoWriter.WriteInt32(4, b);
                    break;
                case Data.EffectsProcAction.Action.BURNING:
                    ProtoWriter.WriteInt32(5, b);
                    break;
                case Data.EffectsProcAction.Action.EXPLOSION:
                    ProtoWriter.WriteInt32(6, b);
                    break;
                case Data.EffectsProcAction.Action.SLOW:
                    ProtoWriter.WriteInt32(7, b);
                    break;
                case Data.EffectsProcAction.Action.SPEEDBOOST:
                    ProtoWriter.WriteInt32(8, b);
                    break;
                case Data.EffectsProcAction.Action.HEAL:
                    ProtoWriter.WriteInt32(9, b);
                    break;
                case Data.EffectsProcAction.Action.AREA_HEAL:
                    ProtoWriter.WriteInt32(10, b);
                    break;
                case Data.EffectsProcAction.Action.BUFF_SOURCE:
                    ProtoWriter.WriteInt32(11, b);
                    break;
                case Data.EffectsProcAction.Action.BUFF_TARGET:
                    ProtoWriter.WriteInt32(12, b);
                    break;
                case Data.EffectsProcAction.Action.BUFF_AREA_TEAM:
                    ProtoWriter.WriteInt32(13, b);
                    break;
                case Data.EffectsProcAction.Action.BUFF_AREA_ENEMY:
                    ProtoWriter.WriteInt32(14, b);
                    break;
                case Data.EffectsProcAction.Action.BUFF_REMOVE:
                    ProtoWriter.WriteInt32(15, b);
                    break;
                case Data.EffectsProcAction.Action.ROPE:
                    ProtoWriter.WriteInt32(16, b);
                    break;
                case Data.EffectsProcAction.Action.STUN:
                    ProtoWriter.WriteInt32(17, b);
                    break;
                case Data.EffectsProcAction.Action.REMOVE_TARGET:
                    ProtoWriter.WriteInt32(18, b);
                    break;
                case Data.EffectsProcAction.Action.AREA_OF_EFFECT:
                    ProtoWriter.WriteInt32(19, b);
                    break;
                case Data.EffectsProcAction.Action.DANGER_ZONE:
                    ProtoWriter.WriteInt32(20, b);
                    break;
                case Data.EffectsProcAction.Action.PIERCING_DAMAGE:
                    ProtoWriter.WriteInt32(21, b);
                    break;
                case Data.EffectsProcAction.Action.VISUALIZATION:
                    ProtoWriter.WriteInt32(22, b);
                    break;
                case Data.EffectsProcAction.Action.BUFF_TARGET_FALLOFF:
                    ProtoWriter.WriteInt32(23, b);
                    break;
                case Data.EffectsProcAction.Action.PUSH:
                    ProtoWriter.WriteInt32(24, b);
                    break;
                case Data.EffectsProcAction.Action.REFLECT:
                    ProtoWriter.WriteInt32(25, b);
                    break;
                case Data.EffectsProcAction.Action.ACTIVATE_VISUAL:
                    ProtoWriter.WriteInt32(26, b);
                    break;
                case Data.EffectsProcAction.Action.DEACTIVATE_VISUAL:
                    ProtoWriter.WriteInt32(27, b);
                    break;
                case Data.EffectsProcAction.Action.DEACTIVATE_VISUAL_FIRST:
                    ProtoWriter.WriteInt32(28, b);
                    break;
                case Data.EffectsProcAction.Action.DESTROY_VISUAL:
                    ProtoWriter.WriteInt32(29, b);
                    break;
                case Data.EffectsProcAction.Action.ADD_COOLDOWN:
                    ProtoWriter.WriteInt32(30, b);
                    break;
                case Data.EffectsProcAction.Action.ADD_CASTTIME:
                    ProtoWriter.WriteInt32(31, b);
                    break;
                case Data.EffectsProcAction.Action.PROCING_BUFFS:
                    ProtoWriter.WriteInt32(32, b);
                    break;
                case Data.EffectsProcAction.Action.INCREASE_CHARGES:
                    ProtoWriter.WriteInt32(33, b);
                    break;
                case Data.EffectsProcAction.Action.DECREASE_CHARGES:
                    ProtoWriter.WriteInt32(34, b);
                    break;
                case Data.EffectsProcAction.Action.ADD_CHARGE:
                    ProtoWriter.WriteInt32(35, b);
                    break;
                case Data.EffectsProcAction.Action.REMOVE_CHARGE:
                    ProtoWriter.WriteInt32(36, b);
                    break;
            }
        }

        /// <summary>
        /// The incoming value a plays no part in the result, which comes only from the number read;
        /// the caller is expected to have consumed the field header already, because this method
        /// reads the varint payload directly.
        /// </summary>
        private static Data.EffectsProcAction.Action Read(Data.EffectsProcAction.Action a, ProtoBuf.ProtoReader b) {
            // Seeding result with default satisfies C#'s definite-assignment rule, since the
            // compiler cannot tell that the default branch throws; a mapped number always
            // overwrites it.
            Data.EffectsProcAction.Action result = default(Data.EffectsProcAction.Action);
            // A number outside 1 to 36, including 0, is rejected below rather than mapped to a
            // member.
            int value = b.ReadInt32();
            // These cases are the inverse of the Write table above: wire 2 becomes DAMAGE, and
            // Write turns DAMAGE back into 2.
            switch (value) {
                default:
                    b.ThrowEnumException(typeof(Data.EffectsProcAction.Action), value);
                    break;
                case 1:
                    result = Data.EffectsProcAction.Action.REMOVE;
                    break;
                case 2:
                    result = Data.EffectsProcAction.Action.DAMAGE;
                    break;
                case 3:
                    result = Data.EffectsProcAction.Action.SPAWN;
                    break;
                case 4:
                    result = Data.EffectsProcAction.Action.RELOAD;
                    break;
                case 5:
                    result = Data.EffectsProcAction.Action.BURNING;
                    break;
                case 6:
                    result = Data.EffectsProcAction.Action.EXPLOSION;
                    break;
                case 7:
                    result = Data.EffectsProcAction.Action.SLOW;
                    break;
                case 8:
                    result = Data.EffectsProcAction.Action.SPEEDBOOST;
                    break;
                case 9:
                    result = Data.EffectsProcAction.Action.HEAL;
                    break;
                case 10:
                    result = Data.EffectsProcAction.Action.AREA_HEAL;
                    break;
                case 11:
                    result = Data.EffectsProcAction.Action.BUFF_SOURCE;
                    break;
                case 12:
                    result = Data.EffectsProcAction.Action.BUFF_TARGET;
                    break;
                case 13:
                    result = Data.EffectsProcAction.Action.BUFF_AREA_TEAM;
                    break;
                case 14:
                    result = Data.EffectsProcAction.Action.BUFF_AREA_ENEMY;
                    break;
                case 15:
                    result = Data.EffectsProcAction.Action.BUFF_REMOVE;
                    break;
                case 16:
                    result = Data.EffectsProcAction.Action.ROPE;
                    break;
                case 17:
                    result = Data.EffectsProcAction.Action.STUN;
                    break;
                case 18:
                    result = Data.EffectsProcAction.Action.REMOVE_TARGET;
                    break;
                case 19:
                    result = Data.EffectsProcAction.Action.AREA_OF_EFFECT;
                    break;
                case 20:
                    result = Data.EffectsProcAction.Action.DANGER_ZONE;
                    break;
                case 21:
                    result = Data.EffectsProcAction.Action.PIERCING_DAMAGE;
                    break;
                case 22:
                    result = Data.EffectsProcAction.Action.VISUALIZATION;
                    break;
                case 23:
                    result = Data.EffectsProcAction.Action.BUFF_TARGET_FALLOFF;
                    break;
                case 24:
                    result = Data.EffectsProcAction.Action.PUSH;
                    break;
                case 25:
                    result = Data.EffectsProcAction.Action.REFLECT;
                    break;
                case 26:
                    result = Data.EffectsProcAction.Action.ACTIVATE_VISUAL;
                    break;
                case 27:
                    result = Data.EffectsProcAction.Action.DEACTIVATE_VISUAL;
                    break;
                case 28:
                    result = Data.EffectsProcAction.Action.DEACTIVATE_VISUAL_FIRST;
                    break;
                case 29:
                    result = Data.EffectsProcAction.Action.DESTROY_VISUAL;
                    break;
                case 30:
                    result = Data.EffectsProcAction.Action.ADD_COOLDOWN;
                    break;
                case 31:
                    result = Data.EffectsProcAction.Action.ADD_CASTTIME;
                    break;
                case 32:
                    result = Data.EffectsProcAction.Action.PROCING_BUFFS;
                    break;
                case 33:
                    result = Data.EffectsProcAction.Action.INCREASE_CHARGES;
                    break;
                case 34:
                    result = Data.EffectsProcAction.Action.DECREASE_CHARGES;
                    break;
                case 35:
                    result = Data.EffectsProcAction.Action.ADD_CHARGE;
                    break;
                case 36:
                    result = Data.EffectsProcAction.Action.REMOVE_CHARGE;
                    break;
            }
            // Control only reaches this return with a mapped member, because any number outside
            // the table goes to ThrowEnumException first.
            return result;
        }

        /// <summary>
        /// EffectsReason declares no known fields in this serializer, so writing it means only
        /// replaying the raw fields that were captured when it was read.
        /// </summary>
        private static void Write(Data.EffectsReason a, ProtoBuf.ProtoWriter b) {
            // The exact-type test rejects any subclass of EffectsReason, because this routine
            // knows only the base layout and would otherwise drop a subclass's extra state without
            // warning.
            if (((Object)a).GetType() != typeof(Data.EffectsReason))
                TypeModel.ThrowUnexpectedSubtype(typeof(Data.EffectsReason), ((Object)a).GetType());
            // AppendExtensionData writes back the bytes that Read stored for fields it did not
            // recognise, so an EffectsReason read and then written again keeps its original
            // content.
            ProtoWriter.AppendExtensionData(a, b);
        }

        /// <summary>
        /// If a is not null, fields are merged into that instance. If a is null, a new instance is
        /// created, and it is created even when the input holds no fields at all.
        /// </summary>
        private static Data.EffectsReason Read(Data.EffectsReason a, ProtoBuf.ProtoReader b) {
            int num;
            // ReadFieldHeader returns the next field number, or 0 when the message ends, so the
            // loop runs once for each field.
            while ((num = b.ReadFieldHeader()) > 0) {
                // The object is created only when the first field arrives, so a caller that passes
                // an existing instance keeps it and has the fields appended to it.
                if (((Object)a) == null) {
                    Data.EffectsReason item = new Data.EffectsReason();
                    // NoteObject registers the new instance with the reader before its content is
                    // read, which protobuf-net needs so that reference tracking can resolve the
                    // object.
                    ProtoReader.NoteObject(item, b);
                    a = item;
                }
                // Every field number lands here, since EffectsReason has no named fields; the call
                // consumes the field payload and stores it in the object's extension data.
                b.AppendExtensionData(a);
            }
            // An empty message never enters the loop, so this fallback makes the method return a
            // fresh EffectsReason rather than null.
            if (((Object)a) == null) {
                Data.EffectsReason item = new Data.EffectsReason();
                ProtoReader.NoteObject(item, b);
                a = item;
            }
            return a;
        }

        /// <summary>
        /// Reason numbers run from 1 to 21 with no gaps, and 0 is not used, which matches the
        /// Action table above.
        /// </summary>
        private static void Write(Data.EffectsReason.Reason a, ProtoBuf.ProtoWriter b) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            switch (a) {
                default:
                    // Any Reason value without a case triggers ThrowEnumException after the header
                    // has been written, so nothing further goes out for it.
                    ProtoWriter.ThrowEnumException(b, a);
                    break;
                case Data.EffectsReason.Reason.ACTIVATE:
                    ProtoWriter.WriteInt32(1, b);
                    break;
                case Data.EffectsReason.Reason.LIFETIME:
                    ProtoWriter.WriteInt32(2, b);
                    break;
                case Data.EffectsReason.Reason.PERIODICALLY:
                    ProtoWriter.WriteInt32(3, b);
                    break;
                case Data.EffectsReason.Reason.COLLISION:
                    ProtoWriter.WriteInt32(4, b);
                    break;
                case Data.EffectsReason.Reason.COLLISION_WATER:
                    ProtoWriter.WriteInt32(5, b);
                    break;
                case Data.EffectsReason.Reason.COLLISION_TERRAIN:
                    ProtoWriter.WriteInt32(6, b);
                    break;
                case Data.EffectsReason.Reason.COLLISION_SELF:
                    ProtoWriter.WriteInt32(7, b);
                    break;
                case Data.EffectsReason.Reason.COLLISION_TEAM:
                    ProtoWriter.WriteInt32(8, b);
                    break;
                case Data.EffectsReason.Reason.COLLISION_ENEMY:
                    ProtoWriter.WriteInt32(9, b);
                    break;
                case Data.EffectsReason.Reason.COLLISION_TORPEDO:
                    ProtoWriter.WriteInt32(10, b);
                    break;
                case Data.EffectsReason.Reason.COLLISION_MINE:
                    ProtoWriter.WriteInt32(11, b);
                    break;
                case Data.EffectsReason.Reason.COLLISION_SHIELD:
                    ProtoWriter.WriteInt32(12, b);
                    break;
                case Data.EffectsReason.Reason.COLLISION_TEAMMATES:
                    ProtoWriter.WriteInt32(13, b);
                    break;
                case Data.EffectsReason.Reason.COLLISION_OTHERS:
                    ProtoWriter.WriteInt32(14, b);
                    break;
                case Data.EffectsReason.Reason.COLLISION_NOT_SELF:
                    ProtoWriter.WriteInt32(15, b);
                    break;
                case Data.EffectsReason.Reason.PERIODICALLY_PROJECTILE:
                    ProtoWriter.WriteInt32(16, b);
                    break;
                case Data.EffectsReason.Reason.AREA_OF_EFFECT_TEAM:
                    ProtoWriter.WriteInt32(17, b);
                    break;
                case Data.EffectsReason.Reason.AREA_OF_EFFECT_TEAMMATES:
                    ProtoWriter.WriteInt32(18, b);
                    break;
                case Data.EffectsReason.Reason.AREA_OF_EFFECT_ENEMY:
                    ProtoWriter.WriteInt32(19, b);
                    break;
                case Data.EffectsReason.Reason.AREA_OF_EFFECT_OTHERS:
                    ProtoWriter.WriteInt32(20, b);
                    break;
                case Data.EffectsReason.Reason.COLLISION_CORPSE:
                    ProtoWriter.WriteInt32(21, b);
                    break;
            }
        }

        /// <summary>
        /// The number is read directly, with no field header, as in the other enum readers, and the
        /// argument a plays no part in the result.
        /// </summary>
        private static Data.EffectsReason.Reason Read(Data.EffectsReason.Reason a, ProtoBuf.ProtoReader b) {
            Data.EffectsReason.Reason result = default(Data.EffectsReason.Reason);
            int value = b.ReadInt32();
            switch (value) {
                default:
                    // Zero, negative numbers and anything above 21 end here; for example, wire 22
                    // raises the enum exception instead of producing a Reason.
                    b.ThrowEnumException(typeof(Data.EffectsReason.Reason), value);
                    break;
                case 1:
                    result = Data.EffectsReason.Reason.ACTIVATE;
                    break;
                case 2:
                    result = Data.EffectsReason.Reason.LIFETIME;
                    break;
                case 3:
                    result = Data.EffectsReason.Reason.PERIODICALLY;
                    break;
                case 4:
                    result = Data.EffectsReason.Reason.COLLISION;
                    break;
                case 5:
                    result = Data.EffectsReason.Reason.COLLISION_WATER;
                    break;
                case 6:
                    result = Data.EffectsReason.Reason.COLLISION_TERRAIN;
                    break;
                case 7:
                    result = Data.EffectsReason.Reason.COLLISION_SELF;
                    break;
                case 8:
                    result = Data.EffectsReason.Reason.COLLISION_TEAM;
                    break;
                case 9:
                    result = Data.EffectsReason.Reason.COLLISION_ENEMY;
                    break;
                case 10:
                    result = Data.EffectsReason.Reason.COLLISION_TORPEDO;
                    break;
                case 11:
                    result = Data.EffectsReason.Reason.COLLISION_MINE;
                    break;
                case 12:
                    result = Data.EffectsReason.Reason.COLLISION_SHIELD;
                    break;
                case 13:
                    result = Data.EffectsReason.Reason.COLLISION_TEAMMATES;
                    break;
                case 14:
                    result = Data.EffectsReason.Reason.COLLISION_OTHERS;
                    break;
                case 15:
                    result = Data.EffectsReason.Reason.COLLISION_NOT_SELF;
                    break;
                case 16:
                    result = Data.EffectsReason.Reason.PERIODICALLY_PROJECTILE;
                    break;
                case 17:
                    result = Data.EffectsReason.Reason.AREA_OF_EFFECT_TEAM;
                    break;
                case 18:
                    result = Data.EffectsReason.Reason.AREA_OF_EFFECT_TEAMMATES;
                    break;
                case 19:
                    result = Data.EffectsReason.Reason.AREA_OF_EFFECT_ENEMY;
                    break;
                case 20:
                    result = Data.EffectsReason.Reason.AREA_OF_EFFECT_OTHERS;
                    break;
                case 21:
                    result = Data.EffectsReason.Reason.COLLISION_CORPSE;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Group is handled exactly like EffectsReason: a subtype check, then only the stored
        /// extension data is emitted.
        /// </summary>
        private static void Write(Data.Group a, ProtoBuf.ProtoWriter b) {
            // A subclass of Group is refused here, because only the base Group layout is known to
            // this routine.
            if (((Object)a).GetType() != typeof(Data.Group))
                TypeModel.ThrowUnexpectedSubtype(typeof(Data.Group), ((Object)a).GetType());
            ProtoWriter.AppendExtensionData(a, b);
        }

        /// <summary>
        /// Every field in a Group message is kept as extension data; the object is created when the
        /// first field arrives, or after the loop if the message is empty.
        /// </summary>
        private static Data.Group Read(Data.Group a, ProtoBuf.ProtoReader b) {
            int num;
            while ((num = b.ReadFieldHeader()) > 0) {
                if (((Object)a) == null) {
                    Data.Group item = new Data.Group();
                    ProtoReader.NoteObject(item, b);
                    a = item;
                }
                // The raw field is stored on the instance, whatever its number, so writing the
                // Group again reproduces it.
                b.AppendExtensionData(a);
            }
            if (((Object)a) == null) {
                Data.Group item = new Data.Group();
                ProtoReader.NoteObject(item, b);
                a = item;
            }
            return a;
        }

        /// <summary>
        /// The wire numbers 0, 1, 2 and 4 look like single bits, but the mapping is strictly one
        /// member to one number; a combined value that equals no single member matches no case and
        /// throws.
        /// </summary>
        private static void Write(Data.Group.GroupFlags a, ProtoBuf.ProtoWriter b) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            switch (a) {
                default:
                    ProtoWriter.ThrowEnumException(b, a);
                    break;
                case Data.Group.GroupFlags.GROUP_NONE:
                    ProtoWriter.WriteInt32(0, b);
                    break;
                case Data.Group.GroupFlags.GROUP_INVITEONLY:
                    ProtoWriter.WriteInt32(1, b);
                    break;
                case Data.Group.GroupFlags.GROUP_BYREQUEST:
                    ProtoWriter.WriteInt32(2, b);
                    break;
                case Data.Group.GroupFlags.GROUP_HIRING:
                    // Number 3 is skipped: GROUP_HIRING is 4, so a reader given 3 finds no case.
                    ProtoWriter.WriteInt32(4, b);
                    break;
            }
        }

        /// <summary>
        /// Only the four numbers 0, 1, 2 and 4 are accepted. Wire 3, which is 1 plus 2, or wire 6
        /// is not split into flags but sent to the exception path.
        /// </summary>
        private static Data.Group.GroupFlags Read(Data.Group.GroupFlags a, ProtoBuf.ProtoReader b) {
            Data.Group.GroupFlags result = default(Data.Group.GroupFlags);
            int value = b.ReadInt32();
            switch (value) {
                default:
                    // Any unlisted number, including a bitwise mix of the listed ones, is rejected
                    // here.
                    b.ThrowEnumException(typeof(Data.Group.GroupFlags), value);
                    break;
                case 0:
                    result = Data.Group.GroupFlags.GROUP_NONE;
                    break;
                case 1:
                    result = Data.Group.GroupFlags.GROUP_INVITEONLY;
                    break;
                case 2:
                    result = Data.Group.GroupFlags.GROUP_BYREQUEST;
                    break;
                case 4:
                    result = Data.Group.GroupFlags.GROUP_HIRING;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Unlike Action and Reason, this table starts at 0, so NONE is written as the single byte
        /// 0 after the header.
        /// </summary>
        private static void Write(Data.Group.MatchStatus a, ProtoBuf.ProtoWriter b) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            switch (a) {
                default:
                    ProtoWriter.ThrowEnumException(b, a);
                    break;
                case Data.Group.MatchStatus.NONE:
                    ProtoWriter.WriteInt32(0, b);
                    break;
                case Data.Group.MatchStatus.ENQUEUED:
                    ProtoWriter.WriteInt32(1, b);
                    break;
                case Data.Group.MatchStatus.IN_ARENA:
                    ProtoWriter.WriteInt32(2, b);
                    break;
            }
        }

        /// <summary>
        /// The accepted numbers are 0 to 2; a 3 or a negative value reaches ThrowEnumException.
        /// </summary>
        private static Data.Group.MatchStatus Read(Data.Group.MatchStatus a, ProtoBuf.ProtoReader b) {
            Data.Group.MatchStatus result = default(Data.Group.MatchStatus);
            int value = b.ReadInt32();
            switch (value) {
                default:
                    b.ThrowEnumException(typeof(Data.Group.MatchStatus), value);
                    break;
                case 0:
                    result = Data.Group.MatchStatus.NONE;
                    break;
                case 1:
                    result = Data.Group.MatchStatus.ENQUEUED;
                    break;
                case 2:
                    result = Data.Group.MatchStatus.IN_ARENA;
                    break;
            }
            return result;
        }

        /// <summary>
        /// The wire numbers are 0, 1, 2, 1&lt;&lt;30, 1&lt;&lt;29 and 4095. Each member still maps
        /// to exactly one number and no bits are combined, so a value made of two members has no
        /// case and throws.
        /// </summary>
        private static void Write(Data.Group.MemberFlags a, ProtoBuf.ProtoWriter b) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            switch (a) {
                default:
                    ProtoWriter.ThrowEnumException(b, a);
                    break;
                case Data.Group.MemberFlags.MEMBER_NONE:
                    ProtoWriter.WriteInt32(0, b);
                    break;
                case Data.Group.MemberFlags.MEMBER_LEADER:
                    ProtoWriter.WriteInt32(1, b);
                    break;
                case Data.Group.MemberFlags.MEMBER_OFFICER:
                    ProtoWriter.WriteInt32(2, b);
                    break;
                case Data.Group.MemberFlags.MEMBER_INVITEE:
                    // 1073741824 equals 1<<30. It needs 31 bits, so its varint takes five bytes,
                    // against one byte for the small members.
                    ProtoWriter.WriteInt32(1073741824, b);
                    break;
                case Data.Group.MemberFlags.MEMBER_JOIN_REQUEST:
                    // 536870912 equals 1<<29. It also needs five varint bytes, because 30 bits
                    // exceed the 28 that four bytes of seven bits can hold.
                    ProtoWriter.WriteInt32(536870912, b);
                    break;
                case Data.Group.MemberFlags.PERSISTED_FLAGS:
                    // 4095 equals 2^12 minus 1, that is the low twelve bits all set. It is written
                    // as its own number, as one member, and takes two varint bytes.
                    ProtoWriter.WriteInt32(4095, b);
                    break;
            }
        }

        /// <summary>
        /// The reader accepts exactly the six numbers the writer emits, so a round trip works only
        /// for those single members.
        /// </summary>
        private static Data.Group.MemberFlags Read(Data.Group.MemberFlags a, ProtoBuf.ProtoReader b) {
            Data.Group.MemberFlags result = default(Data.Group.MemberFlags);
            int value = b.ReadInt32();
            switch (value) {
                default:
                    // A number such as 3, or 1073741825, which is 1<<30 plus 1, matches no case
                    // and raises the enum exception.
                    b.ThrowEnumException(typeof(Data.Group.MemberFlags), value);
                    break;
                case 0:
                    result = Data.Group.MemberFlags.MEMBER_NONE;
                    break;
                case 1:
                    result = Data.Group.MemberFlags.MEMBER_LEADER;
                    break;
                case 2:
                    result = Data.Group.MemberFlags.MEMBER_OFFICER;
                    break;
                // The cases are listed out of numeric order, which does not affect a switch; what
                // matters is that each number pairs with the same member as in Write.
                case 1073741824:
                    result = Data.Group.MemberFlags.MEMBER_INVITEE;
                    break;
                case 536870912:
                    result = Data.Group.MemberFlags.MEMBER_JOIN_REQUEST;
                    break;
                case 4095:
                    result = Data.Group.MemberFlags.PERSISTED_FLAGS;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Group.Properties writes fields 1 to 5 in order, and each only when its Specified flag is
        /// set, then appends any unknown fields it was read with.
        /// </summary>
        private static void Write(Data.Group.Properties a, ProtoBuf.ProtoWriter b) {
            // As with the other message writers, a subclass of Properties is refused instead of
            // being written with the base layout.
            if (((Object)a).GetType() != typeof(Data.Group.Properties))
                TypeModel.ThrowUnexpectedSubtype(typeof(Data.Group.Properties), ((Object)a).GetType());
            // A name that is set while nameSpecified is false is not written at all, so the flag
            // decides presence, not the value.
            if (a.nameSpecified) {
                string z = a.name;
                // A null name is also skipped even when nameSpecified is true, so after a round
                // trip such an object comes back with nameSpecified false.
                if (!(z == null)) {
                    // WireType.String is the length-delimited wire type, so the header is followed
                    // by a byte length and then the string bytes.
                    ProtoWriter.WriteFieldHeader(1, WireType.String, b);
                    ProtoWriter.WriteString(z, b);
                }
            }
            // description is field 2 and follows the same rule as name: it is written only when
            // the flag is set and the value is not null.
            if (a.descriptionSpecified) {
                string z = a.description;
                if (!(z == null)) {
                    ProtoWriter.WriteFieldHeader(2, WireType.String, b);
                    ProtoWriter.WriteString(z, b);
                }
            }
            // tag is field 3, under the same flag and null rules as the other string fields.
            if (a.tagSpecified) {
                string z = a.tag;
                if (!(z == null)) {
                    ProtoWriter.WriteFieldHeader(3, WireType.String, b);
                    ProtoWriter.WriteString(z, b);
                }
            }
            // flags is a value type, so it has no null check. It is written as field 4 with the
            // same number table as Write(GroupFlags), and the two tables must change together.
            if (a.flagsSpecified) {
                Data.Group.GroupFlags z = a.flags;
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
                switch (z) {
                    default:
                        // An unmapped flags value throws here after field header 4 has already
                        // been written.
                        ProtoWriter.ThrowEnumException(b, z);
                        break;
                    case Data.Group.GroupFlags.GROUP_NONE:
                        ProtoWriter.WriteInt32(0, b);
                        break;
                    case Data.Group.GroupFlags.GROUP_INVITEONLY:
                        ProtoWriter.WriteInt32(1, b);
                        break;
                    case Data.Group.GroupFlags.GROUP_BYREQUEST:
                        ProtoWriter.WriteInt32(2, b);
                        break;
                    case Data.Group.GroupFlags.GROUP_HIRING:
                        ProtoWriter.WriteInt32(4, b);
                        break;
                }
            }
            // minimum_infamy is written as an unsigned varint, field 5; a value of 300, for
            // example, takes two bytes, and any value of 2^28 or more takes five.
            if (a.minimum_infamySpecified) {
                uint z = a.minimum_infamy;
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
                ProtoWriter.WriteUInt32(z, b);
            }
            // Extension data is written after the known fields, so fields that were unknown when
            // read come out after fields 1 to 5.
            ProtoWriter.AppendExtensionData(a, b);
        }

        /// <summary>
        /// Each known field number assigns its value and sets the matching Specified flag; any
        /// other number is kept as extension data.
        /// </summary>
        private static Data.Group.Properties Read(Data.Group.Properties a, ProtoBuf.ProtoReader b) {
            int num;
            // The loop body is the whole if / else-if chain below, which has no enclosing braces,
            // so each field header selects exactly one branch.
            while ((num = b.ReadFieldHeader()) > 0)
                if (num == 1) {
                    // Every branch repeats this create-on-first-field step, so the object exists
                    // before any assignment, whichever field arrives first.
                    if (((Object)a) == null) {
                        Data.Group.Properties item = new Data.Group.Properties();
                        ProtoReader.NoteObject(item, b);
                        a = item;
                    }
                    string text = b.ReadString();
                    // A null string leaves the earlier name as it was, yet nameSpecified is still
                    // set to true on the next line.
                    if (text != null)
                        a.name = text;
                    a.nameSpecified = true;
                } else if (num == 2) {
                    if (((Object)a) == null) {
                        Data.Group.Properties item = new Data.Group.Properties();
                        ProtoReader.NoteObject(item, b);
                        a = item;
                    }
                    // description follows the same pattern: the value is assigned only if it is
                    // not null, and the flag is always set.
                    string text = b.ReadString();
                    if (text != null)
                        a.description = text;
                    a.descriptionSpecified = true;
                } else if (num == 3) {
                    if (((Object)a) == null) {
                        Data.Group.Properties item = new Data.Group.Properties();
                        ProtoReader.NoteObject(item, b);
                        a = item;
                    }
                    // tag is read the same way; a later occurrence of field 3 replaces an earlier
                    // one.
                    string text = b.ReadString();
                    if (text != null)
                        a.tag = text;
                    a.tagSpecified = true;
                } else if (num == 4) {
                    if (((Object)a) == null) {
                        Data.Group.Properties item = new Data.Group.Properties();
                        ProtoReader.NoteObject(item, b);
                        a = item;
                    }
                    // This inline switch copies Read(GroupFlags), and only 0, 1, 2 and 4 are
                    // accepted; a 3 throws before flags or flagsSpecified is touched.
                    Data.Group.GroupFlags groupFlags = default(Data.Group.GroupFlags);
                    int value = b.ReadInt32();
                    switch (value) {
                        default:
                            b.ThrowEnumException(typeof(Data.Group.GroupFlags), value);
                            break;
                        case 0:
                            groupFlags = Data.Group.GroupFlags.GROUP_NONE;
                            break;
                        case 1:
                            groupFlags = Data.Group.GroupFlags.GROUP_INVITEONLY;
                            break;
                        case 2:
                            groupFlags = Data.Group.GroupFlags.GROUP_BYREQUEST;
                            break;
                        case 4:
                            groupFlags = Data.Group.GroupFlags.GROUP_HIRING;
                            break;
                    }
                    Data.Group.GroupFlags z = groupFlags;
                    // If field 4 appears more than once, each occurrence overwrites the previous
                    // one, so the last value wins.
                    a.flags = z;
                    a.flagsSpecified = true;
                } else if (num == 5) {
                    if (((Object)a) == null) {
                        Data.Group.Properties item = new Data.Group.Properties();
                        ProtoReader.NoteObject(item, b);
                        a = item;
                    }
                    // The varint is taken as unsigned, which matches WriteUInt32 in the writer, so
                    // values above int.MaxValue come back unchanged.
                    uint z = b.ReadUInt32();
                    a.minimum_infamy = z;
                    a.minimum_infamySpecified = true;
                } else {
                    if (((Object)a) == null) {
                        Data.Group.Properties item = new Data.Group.Properties();
                        ProtoReader.NoteObject(item, b);
                        a = item;
                    }
                    b.AppendExtensionData(a);
                }
            // A message with no fields still yields a new Properties. Its Specified flags are not
            // set by this method, so they keep the values they start with.
            if (((Object)a) == null) {
                Data.Group.Properties item = new Data.Group.Properties();
                ProtoReader.NoteObject(item, b);
                a = item;
            }
            return a;
        }

        /// <summary>
        /// Type numbers run 0 to 4, starting at Null = 0, so every member fits in one varint byte.
        /// </summary>
        private static void Write(Data.Group.Type a, ProtoBuf.ProtoWriter b) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            switch (a) {
                default:
                    ProtoWriter.ThrowEnumException(b, a);
                    break;
                case Data.Group.Type.Null:
                    ProtoWriter.WriteInt32(0, b);
                    break;
                case Data.Group.Type.Client:
                    ProtoWriter.WriteInt32(1, b);
                    break;
                case Data.Group.Type.Fleet:
                    ProtoWriter.WriteInt32(2, b);
                    break;
                case Data.Group.Type.Guild:
                    ProtoWriter.WriteInt32(3, b);
                    break;
                case Data.Group.Type.Global:
                    ProtoWriter.WriteInt32(4, b);
                    break;
            }
        }

        /// <summary>
        /// Only 0 to 4 map to members; 5 or a negative number reaches ThrowEnumException.
        /// </summary>
        private static Data.Group.Type Read(Data.Group.Type a, ProtoBuf.ProtoReader b) {
            Data.Group.Type result = default(Data.Group.Type);
            int value = b.ReadInt32();
            switch (value) {
                default:
                    b.ThrowEnumException(typeof(Data.Group.Type), value);
                    break;
                case 0:
                    result = Data.Group.Type.Null;
                    break;
                case 1:
                    result = Data.Group.Type.Client;
                    break;
                case 2:
                    result = Data.Group.Type.Fleet;
                    break;
                case 3:
                    result = Data.Group.Type.Guild;
                    break;
                case 4:
                    result = Data.Group.Type.Global;
                    break;
            }
            return result;
        }

        /// <summary>
        /// ItemSlotCategory is written like EffectsReason and Group: no named fields, only the
        /// stored extension data.
        /// </summary>
        private static void Write(Data.ItemSlotCategory a, ProtoBuf.ProtoWriter b) {
            // A subclass instance is refused by the exact-type test before anything is written.
            if (((Object)a).GetType() != typeof(Data.ItemSlotCategory))
                TypeModel.ThrowUnexpectedSubtype(typeof(Data.ItemSlotCategory), ((Object)a).GetType());
            // Writing only the extension data reproduces the fields that were stored on the object
            // when it was read.
            ProtoWriter.AppendExtensionData(a, b);
        }
    }
}
