/*
 * Reads and writes a set of Ocean.Data container types and their nested enums in the protobuf wire
 * format, using protobuf-net's ProtoReader and ProtoWriter from inside a partial TypeModel. Enums
 * travel as one varint. Each enum Write emits the field-1 header and the member's integer. Each
 * enum Read expects the caller to have already consumed the header, reads one Int32 and maps it
 * back through a switch, throwing for any other number. The container types carry no fields of
 * their own here: Write rejects subclasses and re-emits only the extension data stored on the
 * object, while Read creates the object on demand and files every incoming field as extension
 * data. No method keeps state between calls; all context lives in the reader or writer passed in.
 */
using Ocean.Data;
namespace Ocean.Proto
{
#pragma warning disable CS1591

    public sealed partial class Serializer : global::ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Maps one varint payload back to an Operation member. The value argument is never read,
        /// so the result depends only on the wire. Only the payload is read here, so the reader
        /// must already be positioned on a field whose header the caller consumed. Each case
        /// matches a member's own underlying integer, so renumbering members in the enum changes
        /// which wire numbers are accepted without any edit here.
        /// </summary>
        private static global::Ocean.Data.PerksAttributeOperation.Operation Read(global::Ocean.Data.PerksAttributeOperation.Operation value, global::ProtoBuf.ProtoReader source)
        {
            // ReadInt32 decodes the current field's payload, interpreting it by the wire type that
            // the preceding header reported.
            var t = source.ReadInt32();
            // The case labels are the members' underlying values. Because C# rejects duplicate
            // case constants, two members that share a number would stop this switch from
            // compiling.
            switch (t)
            {
                case (int) global::Ocean.Data.PerksAttributeOperation.Operation.NONE: return global::Ocean.Data.PerksAttributeOperation.Operation.NONE;
                case (int) global::Ocean.Data.PerksAttributeOperation.Operation.MULTIPLICATIVE: return global::Ocean.Data.PerksAttributeOperation.Operation.MULTIPLICATIVE;
                case (int) global::Ocean.Data.PerksAttributeOperation.Operation.ADDITIVE: return global::Ocean.Data.PerksAttributeOperation.Operation.ADDITIVE;
                case (int) global::Ocean.Data.PerksAttributeOperation.Operation.PRODUCT: return global::Ocean.Data.PerksAttributeOperation.Operation.PRODUCT;
                case (int) global::Ocean.Data.PerksAttributeOperation.Operation.MULTIPLICATIVE_BASE: return global::Ocean.Data.PerksAttributeOperation.Operation.MULTIPLICATIVE_BASE;
                case (int) global::Ocean.Data.PerksAttributeOperation.Operation.ADDITIVE_BASE: return global::Ocean.Data.PerksAttributeOperation.Operation.ADDITIVE_BASE;
                case (int) global::Ocean.Data.PerksAttributeOperation.Operation.PRODUCT_BASE: return global::Ocean.Data.PerksAttributeOperation.Operation.PRODUCT_BASE;
                case (int) global::Ocean.Data.PerksAttributeOperation.Operation.MULTIPLICATIVE_BASE_BUFFED: return global::Ocean.Data.PerksAttributeOperation.Operation.MULTIPLICATIVE_BASE_BUFFED;
                case (int) global::Ocean.Data.PerksAttributeOperation.Operation.ADDITIVE_BASE_BUFFED: return global::Ocean.Data.PerksAttributeOperation.Operation.ADDITIVE_BASE_BUFFED;
                case (int) global::Ocean.Data.PerksAttributeOperation.Operation.PRODUCT_BASE_BUFFED: return global::Ocean.Data.PerksAttributeOperation.Operation.PRODUCT_BASE_BUFFED;
                // Any number that matches no listed member goes to ThrowEnumException, which
                // receives the enum type and the offending number. The return of the default value
                // after it exists only because the compiler needs a value on every path.
                default: source.ThrowEnumException(typeof(global::Ocean.Data.PerksAttributeOperation.Operation), t); return default(global::Ocean.Data.PerksAttributeOperation.Operation);
            }
        }
        /// <summary>
        /// Serializes a PerksBuffType whose content is held entirely as extension data. No field of
        /// its own is written.
        /// </summary>
        private static void Write(global::Ocean.Data.PerksBuffType value, global::ProtoBuf.ProtoWriter dest)
        {
            // Only the exact PerksBuffType type passes. A derived instance is handed to
            // ThrowUnexpectedSubtype with both the expected and the actual type. A null value
            // fails before that, at the GetType call, with a NullReferenceException.
            if (value.GetType() != typeof(global::Ocean.Data.PerksBuffType))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Data.PerksBuffType), value.GetType());
            // AppendExtensionData writes back the fields an earlier Read stored on the object, so
            // reading and then writing an instance reproduces the fields it was given.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
        }
        /// <summary>
        /// Reads a PerksBuffType by treating every field in the message as unknown. An instance
        /// passed in by the caller is filled in place. Otherwise one is created when the first
        /// field header appears, or after the loop if none does.
        /// </summary>
        private static global::Ocean.Data.PerksBuffType Read(global::Ocean.Data.PerksBuffType value, global::ProtoBuf.ProtoReader source)
        {
            int num;
            // ReadFieldHeader returns the next field number, or zero once the current message
            // ends, so the body runs once per field. Example: a message holding fields 1 and 3
            // runs the body twice, then gets 0 and stops. The number itself is not used beyond
            // this test.
            while((num = source.ReadFieldHeader()) > 0)
            {
                // Creating the instance on the first header lets NoteObject record it with the
                // reader before any field content is consumed. For a caller-supplied instance,
                // neither the creation nor the NoteObject call happens.
                if (value == null) { value = new global::Ocean.Data.PerksBuffType(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                // AppendExtensionData consumes the current field's payload and stores it on the
                // object. Without this call the payload would stay unread, and the next
                // ReadFieldHeader would start inside it.
                source.AppendExtensionData(value);
            }
            // A zero-length message never enters the loop, so the instance is created and noted
            // here instead. As a result this method never returns null.
            if (value == null) { value = new global::Ocean.Data.PerksBuffType(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
            return value;
        }

        /// <summary>
        /// Writes a BuffType as field 1 with the varint wire type. The header goes out before the
        /// switch supplies the number, so one call produces a complete field.
        /// </summary>
        private static void Write(global::Ocean.Data.PerksBuffType.BuffType value, global::ProtoBuf.ProtoWriter dest)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            // Each case writes the member's own underlying integer. Example: SPEED_UP emits the
            // field-1 header followed by SPEED_UP's number as a varint, and the BuffType Read
            // below turns that number back into SPEED_UP.
            switch (value)
            {
                case global::Ocean.Data.PerksBuffType.BuffType.NONE: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.PerksBuffType.BuffType.NONE, dest); break;
                case global::Ocean.Data.PerksBuffType.BuffType.SPEED_UP: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.PerksBuffType.BuffType.SPEED_UP, dest); break;
                case global::Ocean.Data.PerksBuffType.BuffType.SPEED_DOWN: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.PerksBuffType.BuffType.SPEED_DOWN, dest); break;
                case global::Ocean.Data.PerksBuffType.BuffType.HEALTH_UP: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.PerksBuffType.BuffType.HEALTH_UP, dest); break;
                case global::Ocean.Data.PerksBuffType.BuffType.HEALTH_DOWN: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.PerksBuffType.BuffType.HEALTH_DOWN, dest); break;
                case global::Ocean.Data.PerksBuffType.BuffType.AGILITY_UP: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.PerksBuffType.BuffType.AGILITY_UP, dest); break;
                case global::Ocean.Data.PerksBuffType.BuffType.AGILITY_DOWN: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.PerksBuffType.BuffType.AGILITY_DOWN, dest); break;
                case global::Ocean.Data.PerksBuffType.BuffType.TURRET_SPEED_UP: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.PerksBuffType.BuffType.TURRET_SPEED_UP, dest); break;
                case global::Ocean.Data.PerksBuffType.BuffType.TURRET_SPEED_DOWN: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.PerksBuffType.BuffType.TURRET_SPEED_DOWN, dest); break;
                case global::Ocean.Data.PerksBuffType.BuffType.STUN: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.PerksBuffType.BuffType.STUN, dest); break;
                case global::Ocean.Data.PerksBuffType.BuffType.SHIELD: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.PerksBuffType.BuffType.SHIELD, dest); break;
                case global::Ocean.Data.PerksBuffType.BuffType.STUN_RESISTANCE: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.PerksBuffType.BuffType.STUN_RESISTANCE, dest); break;
                // A value that is not one of the listed members, such as an arbitrary integer cast
                // to BuffType or a combination of members, is passed to ThrowEnumException
                // together with the writer.
                default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value); break;
            }
        }
        /// <summary>
        /// Reverses the BuffType writer above, but reads only the payload. The field-1 header
        /// written there must already have been consumed by the caller's ReadFieldHeader loop. The
        /// value argument plays no part in the result.
        /// </summary>
        private static global::Ocean.Data.PerksBuffType.BuffType Read(global::Ocean.Data.PerksBuffType.BuffType value, global::ProtoBuf.ProtoReader source)
        {
            var t = source.ReadInt32();
            switch (t)
            {
                case (int) global::Ocean.Data.PerksBuffType.BuffType.NONE: return global::Ocean.Data.PerksBuffType.BuffType.NONE;
                case (int) global::Ocean.Data.PerksBuffType.BuffType.SPEED_UP: return global::Ocean.Data.PerksBuffType.BuffType.SPEED_UP;
                case (int) global::Ocean.Data.PerksBuffType.BuffType.SPEED_DOWN: return global::Ocean.Data.PerksBuffType.BuffType.SPEED_DOWN;
                case (int) global::Ocean.Data.PerksBuffType.BuffType.HEALTH_UP: return global::Ocean.Data.PerksBuffType.BuffType.HEALTH_UP;
                case (int) global::Ocean.Data.PerksBuffType.BuffType.HEALTH_DOWN: return global::Ocean.Data.PerksBuffType.BuffType.HEALTH_DOWN;
                case (int) global::Ocean.Data.PerksBuffType.BuffType.AGILITY_UP: return global::Ocean.Data.PerksBuffType.BuffType.AGILITY_UP;
                case (int) global::Ocean.Data.PerksBuffType.BuffType.AGILITY_DOWN: return global::Ocean.Data.PerksBuffType.BuffType.AGILITY_DOWN;
                case (int) global::Ocean.Data.PerksBuffType.BuffType.TURRET_SPEED_UP: return global::Ocean.Data.PerksBuffType.BuffType.TURRET_SPEED_UP;
                case (int) global::Ocean.Data.PerksBuffType.BuffType.TURRET_SPEED_DOWN: return global::Ocean.Data.PerksBuffType.BuffType.TURRET_SPEED_DOWN;
                case (int) global::Ocean.Data.PerksBuffType.BuffType.STUN: return global::Ocean.Data.PerksBuffType.BuffType.STUN;
                case (int) global::Ocean.Data.PerksBuffType.BuffType.SHIELD: return global::Ocean.Data.PerksBuffType.BuffType.SHIELD;
                case (int) global::Ocean.Data.PerksBuffType.BuffType.STUN_RESISTANCE: return global::Ocean.Data.PerksBuffType.BuffType.STUN_RESISTANCE;
                // An unmatched number raises through ThrowEnumException. The default return only
                // satisfies the compiler.
                default: source.ThrowEnumException(typeof(global::Ocean.Data.PerksBuffType.BuffType), t); return default(global::Ocean.Data.PerksBuffType.BuffType);
            }
        }
        /// <summary>
        /// Follows the same pattern as the PerksBuffType writer: an exact-type check, then only
        /// stored extension data is emitted. A PerksScope built in code and never read from a
        /// stream therefore contributes nothing of its own.
        /// </summary>
        private static void Write(global::Ocean.Data.PerksScope value, global::ProtoBuf.ProtoWriter dest)
        {
            // A null value fails at GetType here. A subclass is reported through
            // ThrowUnexpectedSubtype.
            if (value.GetType() != typeof(global::Ocean.Data.PerksScope))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Data.PerksScope), value.GetType());
            global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
        }
        /// <summary>
        /// No field number is matched here. Every field, including field 1, lands in the instance's
        /// extension data. When the caller supplies an instance, fields are added to it and no new
        /// object is noted.
        /// </summary>
        private static global::Ocean.Data.PerksScope Read(global::Ocean.Data.PerksScope value, global::ProtoBuf.ProtoReader source)
        {
            int num;
            // Loops until ReadFieldHeader returns zero at the end of the message.
            while((num = source.ReadFieldHeader()) > 0)
            {
                // Lazy creation happens on the first header only. Later iterations find value
                // non-null and skip it.
                if (value == null) { value = new global::Ocean.Data.PerksScope(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                // Consumes the field's payload while storing it, which keeps the reader aligned
                // for the next header.
                source.AppendExtensionData(value);
            }
            // Covers the empty message: the loop never ran, so a fresh, noted instance is returned
            // rather than null.
            if (value == null) { value = new global::Ocean.Data.PerksScope(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
            return value;
        }

        /// <summary>
        /// Emits field 1 as a varint holding the Scope member's integer. Example: TEAM is written
        /// as the field-1 header followed by TEAM's underlying number. The Scope Read below maps
        /// that number back.
        /// </summary>
        private static void Write(global::Ocean.Data.PerksScope.Scope value, global::ProtoBuf.ProtoWriter dest)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            switch (value)
            {
                // Each case writes exactly the value it tests, so the output number always equals
                // the input member's underlying integer.
                case global::Ocean.Data.PerksScope.Scope.SELF: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.PerksScope.Scope.SELF, dest); break;
                case global::Ocean.Data.PerksScope.Scope.TEAM: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.PerksScope.Scope.TEAM, dest); break;
                case global::Ocean.Data.PerksScope.Scope.TEAMMATES: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.PerksScope.Scope.TEAMMATES, dest); break;
                case global::Ocean.Data.PerksScope.Scope.ENEMY: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.PerksScope.Scope.ENEMY, dest); break;
                case global::Ocean.Data.PerksScope.Scope.THIS_ITEM: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.PerksScope.Scope.THIS_ITEM, dest); break;
                case global::Ocean.Data.PerksScope.Scope.GROUP: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.PerksScope.Scope.GROUP, dest); break;
                // Any Scope value outside the listed members, for example one produced by casting
                // an unchecked integer, is handed to ThrowEnumException before anything follows
                // the header.
                default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value); break;
            }
        }
        /// <summary>
        /// A zero on the wire is accepted only if one of these six members has the value zero;
        /// anything else is rejected.
        /// </summary>
        private static global::Ocean.Data.PerksScope.Scope Read(global::Ocean.Data.PerksScope.Scope value, global::ProtoBuf.ProtoReader source)
        {
            // Only the payload is read. The field-1 header must already have been consumed by the
            // caller.
            var t = source.ReadInt32();
            switch (t)
            {
                case (int) global::Ocean.Data.PerksScope.Scope.SELF: return global::Ocean.Data.PerksScope.Scope.SELF;
                case (int) global::Ocean.Data.PerksScope.Scope.TEAM: return global::Ocean.Data.PerksScope.Scope.TEAM;
                case (int) global::Ocean.Data.PerksScope.Scope.TEAMMATES: return global::Ocean.Data.PerksScope.Scope.TEAMMATES;
                case (int) global::Ocean.Data.PerksScope.Scope.ENEMY: return global::Ocean.Data.PerksScope.Scope.ENEMY;
                case (int) global::Ocean.Data.PerksScope.Scope.THIS_ITEM: return global::Ocean.Data.PerksScope.Scope.THIS_ITEM;
                case (int) global::Ocean.Data.PerksScope.Scope.GROUP: return global::Ocean.Data.PerksScope.Scope.GROUP;
                // Unmatched numbers are raised through ThrowEnumException with the Scope type. The
                // default return only satisfies the compiler.
                default: source.ThrowEnumException(typeof(global::Ocean.Data.PerksScope.Scope), t); return default(global::Ocean.Data.PerksScope.Scope);
            }
        }
        /// <summary>
        /// Exact-type PerksType values only. The output consists solely of the extension data held
        /// on the object.
        /// </summary>
        private static void Write(global::Ocean.Data.PerksType value, global::ProtoBuf.ProtoWriter dest)
        {
            if (value.GetType() != typeof(global::Ocean.Data.PerksType))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Data.PerksType), value.GetType());
            global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
        }
        /// <summary>
        /// Gathers every field of a PerksType message into extension data. It returns the caller's
        /// instance if one was given, otherwise a new one, and never null.
        /// </summary>
        private static global::Ocean.Data.PerksType Read(global::Ocean.Data.PerksType value, global::ProtoBuf.ProtoReader source)
        {
            int num;
            // Zero from ReadFieldHeader marks the end of the message and ends the loop.
            while((num = source.ReadFieldHeader()) > 0)
            {
                // The new instance is noted with the reader before its first field is stored.
                if (value == null) { value = new global::Ocean.Data.PerksType(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                source.AppendExtensionData(value);
            }
            // A message with no fields still yields a noted PerksType instance.
            if (value == null) { value = new global::Ocean.Data.PerksType(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
            return value;
        }

        /// <summary>
        /// Writes field 1, varint, carrying the PerksType.Type member's integer.
        /// </summary>
        private static void Write(global::Ocean.Data.PerksType.Type value, global::ProtoBuf.ProtoWriter dest)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            switch (value)
            {
                // Example: STAT is emitted as the field-1 header and then STAT's underlying
                // number. Reading that number back through the Type Read below returns STAT.
                case global::Ocean.Data.PerksType.Type.STAT: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.PerksType.Type.STAT, dest); break;
                case global::Ocean.Data.PerksType.Type.EFFECT: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.PerksType.Type.EFFECT, dest); break;
                case global::Ocean.Data.PerksType.Type.SKILL: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.PerksType.Type.SKILL, dest); break;
                case global::Ocean.Data.PerksType.Type.EFFECT_BUFF: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.PerksType.Type.EFFECT_BUFF, dest); break;
                case global::Ocean.Data.PerksType.Type.STUN_BUFF: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.PerksType.Type.STUN_BUFF, dest); break;
                // A Type value matching none of the listed members raises through
                // ThrowEnumException after the header.
                default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value); break;
            }
        }
        /// <summary>
        /// Payload-only reader for PerksType.Type. The caller has already read the field header,
        /// and the value argument is ignored.
        /// </summary>
        private static global::Ocean.Data.PerksType.Type Read(global::Ocean.Data.PerksType.Type value, global::ProtoBuf.ProtoReader source)
        {
            var t = source.ReadInt32();
            switch (t)
            {
                case (int) global::Ocean.Data.PerksType.Type.STAT: return global::Ocean.Data.PerksType.Type.STAT;
                case (int) global::Ocean.Data.PerksType.Type.EFFECT: return global::Ocean.Data.PerksType.Type.EFFECT;
                case (int) global::Ocean.Data.PerksType.Type.SKILL: return global::Ocean.Data.PerksType.Type.SKILL;
                case (int) global::Ocean.Data.PerksType.Type.EFFECT_BUFF: return global::Ocean.Data.PerksType.Type.EFFECT_BUFF;
                case (int) global::Ocean.Data.PerksType.Type.STUN_BUFF: return global::Ocean.Data.PerksType.Type.STUN_BUFF;
                // Unknown numbers raise. The default return is unreachable whenever the throw
                // happens.
                default: source.ThrowEnumException(typeof(global::Ocean.Data.PerksType.Type), t); return default(global::Ocean.Data.PerksType.Type);
            }
        }
        /// <summary>
        /// Exact-type ProjectileType values only; a null value fails at GetType. The object's
        /// stored extension data is written back unchanged.
        /// </summary>
        private static void Write(global::Ocean.Data.ProjectileType value, global::ProtoBuf.ProtoWriter dest)
        {
            if (value.GetType() != typeof(global::Ocean.Data.ProjectileType))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Data.ProjectileType), value.GetType());
            global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
        }
        /// <summary>
        /// Every field of a ProjectileType message is stored as extension data on the caller's
        /// instance or on a lazily created one.
        /// </summary>
        private static global::Ocean.Data.ProjectileType Read(global::Ocean.Data.ProjectileType value, global::ProtoBuf.ProtoReader source)
        {
            int num;
            // Runs once per field until ReadFieldHeader reports zero.
            while((num = source.ReadFieldHeader()) > 0)
            {
                // The instance is created and noted only when the first field arrives.
                if (value == null) { value = new global::Ocean.Data.ProjectileType(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                source.AppendExtensionData(value);
            }
            // Guarantees a non-null result for an empty message.
            if (value == null) { value = new global::Ocean.Data.ProjectileType(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
            return value;
        }

        /// <summary>
        /// Writes ProjectileType.Type as the field-1 header plus a varint of the member's integer.
        /// </summary>
        private static void Write(global::Ocean.Data.ProjectileType.Type value, global::ProtoBuf.ProtoWriter dest)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            switch (value)
            {
                case global::Ocean.Data.ProjectileType.Type.BALLISTIC: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.ProjectileType.Type.BALLISTIC, dest); break;
                case global::Ocean.Data.ProjectileType.Type.WATER_SURFACE: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.ProjectileType.Type.WATER_SURFACE, dest); break;
                case global::Ocean.Data.ProjectileType.Type.FLOATING: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.ProjectileType.Type.FLOATING, dest); break;
                case global::Ocean.Data.ProjectileType.Type.FLYING: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.ProjectileType.Type.FLYING, dest); break;
                case global::Ocean.Data.ProjectileType.Type.MORTAR: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.ProjectileType.Type.MORTAR, dest); break;
                case global::Ocean.Data.ProjectileType.Type.TORPEDO: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.ProjectileType.Type.TORPEDO, dest); break;
                case global::Ocean.Data.ProjectileType.Type.MISSILE: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.ProjectileType.Type.MISSILE, dest); break;
                // ProjectileType.Type.SHIELD and BuffType.SHIELD belong to different enums. Each
                // is written by its own switch, and their numbers are not related by this code.
                case global::Ocean.Data.ProjectileType.Type.SHIELD: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.ProjectileType.Type.SHIELD, dest); break;
                case global::Ocean.Data.ProjectileType.Type.REPAIR: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.ProjectileType.Type.REPAIR, dest); break;
                // Values outside the listed members raise through ThrowEnumException.
                default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value); break;
            }
        }
        /// <summary>
        /// Reads one Int32 payload for ProjectileType.Type and maps it back to its member. The
        /// header must already have been consumed by the caller.
        /// </summary>
        private static global::Ocean.Data.ProjectileType.Type Read(global::Ocean.Data.ProjectileType.Type value, global::ProtoBuf.ProtoReader source)
        {
            var t = source.ReadInt32();
            switch (t)
            {
                case (int) global::Ocean.Data.ProjectileType.Type.BALLISTIC: return global::Ocean.Data.ProjectileType.Type.BALLISTIC;
                case (int) global::Ocean.Data.ProjectileType.Type.WATER_SURFACE: return global::Ocean.Data.ProjectileType.Type.WATER_SURFACE;
                case (int) global::Ocean.Data.ProjectileType.Type.FLOATING: return global::Ocean.Data.ProjectileType.Type.FLOATING;
                case (int) global::Ocean.Data.ProjectileType.Type.FLYING: return global::Ocean.Data.ProjectileType.Type.FLYING;
                case (int) global::Ocean.Data.ProjectileType.Type.MORTAR: return global::Ocean.Data.ProjectileType.Type.MORTAR;
                case (int) global::Ocean.Data.ProjectileType.Type.TORPEDO: return global::Ocean.Data.ProjectileType.Type.TORPEDO;
                case (int) global::Ocean.Data.ProjectileType.Type.MISSILE: return global::Ocean.Data.ProjectileType.Type.MISSILE;
                case (int) global::Ocean.Data.ProjectileType.Type.SHIELD: return global::Ocean.Data.ProjectileType.Type.SHIELD;
                case (int) global::Ocean.Data.ProjectileType.Type.REPAIR: return global::Ocean.Data.ProjectileType.Type.REPAIR;
                // Unmatched numbers raise. The default return only satisfies the compiler.
                default: source.ThrowEnumException(typeof(global::Ocean.Data.ProjectileType.Type), t); return default(global::Ocean.Data.ProjectileType.Type);
            }
        }
        /// <summary>
        /// Exact-type QuestCondition values only. Only the extension data held on the object is
        /// emitted.
        /// </summary>
        private static void Write(global::Ocean.Data.QuestCondition value, global::ProtoBuf.ProtoWriter dest)
        {
            if (value.GetType() != typeof(global::Ocean.Data.QuestCondition))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Data.QuestCondition), value.GetType());
            global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
        }
        /// <summary>
        /// Files every field of a QuestCondition message as extension data and returns a non-null
        /// instance.
        /// </summary>
        private static global::Ocean.Data.QuestCondition Read(global::Ocean.Data.QuestCondition value, global::ProtoBuf.ProtoReader source)
        {
            int num;
            // Zero from ReadFieldHeader ends the message.
            while((num = source.ReadFieldHeader()) > 0)
            {
                // The first field triggers creation and registration of the instance with the
                // reader.
                if (value == null) { value = new global::Ocean.Data.QuestCondition(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                source.AppendExtensionData(value);
            }
            // An empty message still produces a noted instance.
            if (value == null) { value = new global::Ocean.Data.QuestCondition(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
            return value;
        }

        /// <summary>
        /// Writes QuestCondition.Condition as field 1, varint.
        /// </summary>
        private static void Write(global::Ocean.Data.QuestCondition.Condition value, global::ProtoBuf.ProtoWriter dest)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            switch (value)
            {
                // NONE is written explicitly like every other member, so even that member's number
                // appears on the wire together with its header.
                case global::Ocean.Data.QuestCondition.Condition.NONE: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.QuestCondition.Condition.NONE, dest); break;
                case global::Ocean.Data.QuestCondition.Condition.SHIP_GROUP: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.QuestCondition.Condition.SHIP_GROUP, dest); break;
                case global::Ocean.Data.QuestCondition.Condition.GROUP: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.QuestCondition.Condition.GROUP, dest); break;
                case global::Ocean.Data.QuestCondition.Condition.RESOURCE: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.QuestCondition.Condition.RESOURCE, dest); break;
                // Any value outside the four listed members raises through ThrowEnumException.
                default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value); break;
            }
        }
        /// <summary>
        /// Maps a varint payload back to a QuestCondition.Condition member. The caller has consumed
        /// the header, and the value argument is unused.
        /// </summary>
        private static global::Ocean.Data.QuestCondition.Condition Read(global::Ocean.Data.QuestCondition.Condition value, global::ProtoBuf.ProtoReader source)
        {
            var t = source.ReadInt32();
            switch (t)
            {
                case (int) global::Ocean.Data.QuestCondition.Condition.NONE: return global::Ocean.Data.QuestCondition.Condition.NONE;
                case (int) global::Ocean.Data.QuestCondition.Condition.SHIP_GROUP: return global::Ocean.Data.QuestCondition.Condition.SHIP_GROUP;
                case (int) global::Ocean.Data.QuestCondition.Condition.GROUP: return global::Ocean.Data.QuestCondition.Condition.GROUP;
                case (int) global::Ocean.Data.QuestCondition.Condition.RESOURCE: return global::Ocean.Data.QuestCondition.Condition.RESOURCE;
                // Any other number raises. The default return only satisfies the compiler.
                default: source.ThrowEnumException(typeof(global::Ocean.Data.QuestCondition.Condition), t); return default(global::Ocean.Data.QuestCondition.Condition);
            }
        }
        /// <summary>
        /// Exact-type QuestTrigger values only. The output is the object's stored extension data.
        /// </summary>
        private static void Write(global::Ocean.Data.QuestTrigger value, global::ProtoBuf.ProtoWriter dest)
        {
            if (value.GetType() != typeof(global::Ocean.Data.QuestTrigger))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Data.QuestTrigger), value.GetType());
            global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
        }
        /// <summary>
        /// Collects every field of a QuestTrigger message into extension data and returns a
        /// non-null instance.
        /// </summary>
        private static global::Ocean.Data.QuestTrigger Read(global::Ocean.Data.QuestTrigger value, global::ProtoBuf.ProtoReader source)
        {
            int num;
            // One pass per field until ReadFieldHeader gives zero.
            while((num = source.ReadFieldHeader()) > 0)
            {
                // Lazy creation on the first header, noted with the reader.
                if (value == null) { value = new global::Ocean.Data.QuestTrigger(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                source.AppendExtensionData(value);
            }
            // Handles the field-less message so null is never returned.
            if (value == null) { value = new global::Ocean.Data.QuestTrigger(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
            return value;
        }

        /// <summary>
        /// Writes QuestTrigger.Trigger as the field-1 header followed by a varint of the member's
        /// integer.
        /// </summary>
        private static void Write(global::Ocean.Data.QuestTrigger.Trigger value, global::ProtoBuf.ProtoWriter dest)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            switch (value)
            {
                // Example: WIN is emitted as the header and then WIN's underlying number. The
                // Trigger Read below maps it back to WIN.
                case global::Ocean.Data.QuestTrigger.Trigger.WIN: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.QuestTrigger.Trigger.WIN, dest); break;
                case global::Ocean.Data.QuestTrigger.Trigger.DESTROY_SHIP: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.QuestTrigger.Trigger.DESTROY_SHIP, dest); break;
                case global::Ocean.Data.QuestTrigger.Trigger.DAMAGE: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.QuestTrigger.Trigger.DAMAGE, dest); break;
                case global::Ocean.Data.QuestTrigger.Trigger.SKILL_ACTIVATE: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.QuestTrigger.Trigger.SKILL_ACTIVATE, dest); break;
                case global::Ocean.Data.QuestTrigger.Trigger.COMPLETE_DAILY_QUEST: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.QuestTrigger.Trigger.COMPLETE_DAILY_QUEST, dest); break;
                case global::Ocean.Data.QuestTrigger.Trigger.EARN_CURRENCY: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.QuestTrigger.Trigger.EARN_CURRENCY, dest); break;
                case global::Ocean.Data.QuestTrigger.Trigger.BATTLE: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.QuestTrigger.Trigger.BATTLE, dest); break;
                case global::Ocean.Data.QuestTrigger.Trigger.HEAL: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.QuestTrigger.Trigger.HEAL, dest); break;
                // Any value outside the eight listed members raises through ThrowEnumException.
                default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value); break;
            }
        }
        /// <summary>
        /// Payload-only reader for QuestTrigger.Trigger. It relies on the caller having consumed
        /// the header.
        /// </summary>
        private static global::Ocean.Data.QuestTrigger.Trigger Read(global::Ocean.Data.QuestTrigger.Trigger value, global::ProtoBuf.ProtoReader source)
        {
            var t = source.ReadInt32();
            switch (t)
            {
                case (int) global::Ocean.Data.QuestTrigger.Trigger.WIN: return global::Ocean.Data.QuestTrigger.Trigger.WIN;
                case (int) global::Ocean.Data.QuestTrigger.Trigger.DESTROY_SHIP: return global::Ocean.Data.QuestTrigger.Trigger.DESTROY_SHIP;
                case (int) global::Ocean.Data.QuestTrigger.Trigger.DAMAGE: return global::Ocean.Data.QuestTrigger.Trigger.DAMAGE;
                case (int) global::Ocean.Data.QuestTrigger.Trigger.SKILL_ACTIVATE: return global::Ocean.Data.QuestTrigger.Trigger.SKILL_ACTIVATE;
                case (int) global::Ocean.Data.QuestTrigger.Trigger.COMPLETE_DAILY_QUEST: return global::Ocean.Data.QuestTrigger.Trigger.COMPLETE_DAILY_QUEST;
                case (int) global::Ocean.Data.QuestTrigger.Trigger.EARN_CURRENCY: return global::Ocean.Data.QuestTrigger.Trigger.EARN_CURRENCY;
                case (int) global::Ocean.Data.QuestTrigger.Trigger.BATTLE: return global::Ocean.Data.QuestTrigger.Trigger.BATTLE;
                case (int) global::Ocean.Data.QuestTrigger.Trigger.HEAL: return global::Ocean.Data.QuestTrigger.Trigger.HEAL;
                // Unmatched numbers raise. The default return is unreachable whenever the throw
                // happens.
                default: source.ThrowEnumException(typeof(global::Ocean.Data.QuestTrigger.Trigger), t); return default(global::Ocean.Data.QuestTrigger.Trigger);
            }
        }
        /// <summary>
        /// Exact-type ResourceType values only. Only stored extension data is written.
        /// </summary>
        private static void Write(global::Ocean.Data.ResourceType value, global::ProtoBuf.ProtoWriter dest)
        {
            if (value.GetType() != typeof(global::Ocean.Data.ResourceType))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Data.ResourceType), value.GetType());
            global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
        }
        /// <summary>
        /// Stores every field of a ResourceType message as extension data and returns a non-null
        /// instance.
        /// </summary>
        private static global::Ocean.Data.ResourceType Read(global::Ocean.Data.ResourceType value, global::ProtoBuf.ProtoReader source)
        {
            int num;
            // Stops when ReadFieldHeader returns zero.
            while((num = source.ReadFieldHeader()) > 0)
            {
                // Creation and NoteObject happen once, on the first field.
                if (value == null) { value = new global::Ocean.Data.ResourceType(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                source.AppendExtensionData(value);
            }
            // Covers the empty message.
            if (value == null) { value = new global::Ocean.Data.ResourceType(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
            return value;
        }

        /// <summary>
        /// Writes ResourceType.Type as field 1, varint.
        /// </summary>
        private static void Write(global::Ocean.Data.ResourceType.Type value, global::ProtoBuf.ProtoWriter dest)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            switch (value)
            {
                case global::Ocean.Data.ResourceType.Type.SC_CREW: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.ResourceType.Type.SC_CREW, dest); break;
                case global::Ocean.Data.ResourceType.Type.SC_ITEM: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.ResourceType.Type.SC_ITEM, dest); break;
                case global::Ocean.Data.ResourceType.Type.HC: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.ResourceType.Type.HC, dest); break;
                case global::Ocean.Data.ResourceType.Type.VICTORY_TOKEN: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.ResourceType.Type.VICTORY_TOKEN, dest); break;
                case global::Ocean.Data.ResourceType.Type.SC_AD: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.ResourceType.Type.SC_AD, dest); break;
                case global::Ocean.Data.ResourceType.Type.SC_NAME_CHANGE: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.ResourceType.Type.SC_NAME_CHANGE, dest); break;
                // Values outside the six listed members raise through ThrowEnumException.
                default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value); break;
            }
        }
        /// <summary>
        /// Reads one Int32 payload for ResourceType.Type. The header is the caller's
        /// responsibility.
        /// </summary>
        private static global::Ocean.Data.ResourceType.Type Read(global::Ocean.Data.ResourceType.Type value, global::ProtoBuf.ProtoReader source)
        {
            var t = source.ReadInt32();
            switch (t)
            {
                case (int) global::Ocean.Data.ResourceType.Type.SC_CREW: return global::Ocean.Data.ResourceType.Type.SC_CREW;
                case (int) global::Ocean.Data.ResourceType.Type.SC_ITEM: return global::Ocean.Data.ResourceType.Type.SC_ITEM;
                case (int) global::Ocean.Data.ResourceType.Type.HC: return global::Ocean.Data.ResourceType.Type.HC;
                case (int) global::Ocean.Data.ResourceType.Type.VICTORY_TOKEN: return global::Ocean.Data.ResourceType.Type.VICTORY_TOKEN;
                case (int) global::Ocean.Data.ResourceType.Type.SC_AD: return global::Ocean.Data.ResourceType.Type.SC_AD;
                case (int) global::Ocean.Data.ResourceType.Type.SC_NAME_CHANGE: return global::Ocean.Data.ResourceType.Type.SC_NAME_CHANGE;
                // Unmatched numbers raise. The default return only satisfies the compiler.
                default: source.ThrowEnumException(typeof(global::Ocean.Data.ResourceType.Type), t); return default(global::Ocean.Data.ResourceType.Type);
            }
        }
        /// <summary>
        /// Exact-type SkillAiming values only; a null value fails at GetType. Only the object's
        /// stored extension data reaches the output.
        /// </summary>
        private static void Write(global::Ocean.Data.SkillAiming value, global::ProtoBuf.ProtoWriter dest)
        {
            if (value.GetType() != typeof(global::Ocean.Data.SkillAiming))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Data.SkillAiming), value.GetType());
            global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
        }
        /// <summary>
        /// Reads a SkillAiming message entirely into extension data, filling the caller's instance
        /// when one is passed.
        /// </summary>
        private static global::Ocean.Data.SkillAiming Read(global::Ocean.Data.SkillAiming value, global::ProtoBuf.ProtoReader source)
        {
            int num;
            // Each field header drives one pass. Zero marks the end of the message.
            while((num = source.ReadFieldHeader()) > 0)
            {
                // The instance is created and noted with the reader before the first field's
                // payload is stored.
                if (value == null) { value = new global::Ocean.Data.SkillAiming(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                source.AppendExtensionData(value);
            }
            // With no fields at all, this still creates and notes an instance, so the caller
            // always gets a non-null SkillAiming.
            if (value == null) { value = new global::Ocean.Data.SkillAiming(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
            return value;
        }
    }

#pragma warning restore CS1591
}
