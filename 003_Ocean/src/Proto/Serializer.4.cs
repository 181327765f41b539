using Ocean.Data;
namespace Ocean.Proto
{
#pragma warning disable CS1591

    public sealed partial class Serializer : global::ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Reads a PerksAttributeOperation.Operation as a varint and maps it to a named member by
        /// its number. No field header is read here, so the caller must already have consumed one
        /// whose wire type is varint.
        /// </summary>
        private static global::Ocean.Data.PerksAttributeOperation.Operation Read(global::Ocean.Data.PerksAttributeOperation.Operation value, global::ProtoBuf.ProtoReader source)
        {
            var t = source.ReadInt32();
            switch (t)
            {
                // Cases match by underlying value. No two members may share a value, or the
                // duplicate case labels stop compilation. A member added to the enum needs a case
                // here too, or its number is rejected.
                case (int) global::Ocean.Data.PerksAttributeOperation.Operation.Add: return global::Ocean.Data.PerksAttributeOperation.Operation.Add;
                case (int) global::Ocean.Data.PerksAttributeOperation.Operation.And: return global::Ocean.Data.PerksAttributeOperation.Operation.And;
                case (int) global::Ocean.Data.PerksAttributeOperation.Operation.Assign: return global::Ocean.Data.PerksAttributeOperation.Operation.Assign;
                case (int) global::Ocean.Data.PerksAttributeOperation.Operation.BitwiseAnd: return global::Ocean.Data.PerksAttributeOperation.Operation.BitwiseAnd;
                case (int) global::Ocean.Data.PerksAttributeOperation.Operation.Divide: return global::Ocean.Data.PerksAttributeOperation.Operation.Divide;
                case (int) global::Ocean.Data.PerksAttributeOperation.Operation.Max: return global::Ocean.Data.PerksAttributeOperation.Operation.Max;
                case (int) global::Ocean.Data.PerksAttributeOperation.Operation.Min: return global::Ocean.Data.PerksAttributeOperation.Operation.Min;
                case (int) global::Ocean.Data.PerksAttributeOperation.Operation.Or: return global::Ocean.Data.PerksAttributeOperation.Operation.Or;
                case (int) global::Ocean.Data.PerksAttributeOperation.Operation.Multiply: return global::Ocean.Data.PerksAttributeOperation.Operation.Multiply;
                // Unknown is an ordinary member here: its number is accepted and returned like any
                // other, not treated as an error.
                case (int) global::Ocean.Data.PerksAttributeOperation.Operation.Unknown: return global::Ocean.Data.PerksAttributeOperation.Operation.Unknown;
                // Any number outside the listed members lands here and is rejected. The return
                // after the call only gives every path a value; it is not reached when the call
                // throws.
                default: source.ThrowEnumException(typeof(global::Ocean.Data.PerksAttributeOperation.Operation), t); return default(global::Ocean.Data.PerksAttributeOperation.Operation);
            }
        }
        /// <summary>
        /// Writes a PerksBuffType body using only its stored extension data.
        /// </summary>
        private static void Write(global::Ocean.Data.PerksBuffType value, global::ProtoBuf.ProtoWriter dest)
        {
            // Only the exact type is accepted. A derived instance is rejected rather than written
            // as its base, which would drop whatever the subclass adds. value must not be null,
            // because GetType on null throws NullReferenceException.
            if (value.GetType() != typeof(global::Ocean.Data.PerksBuffType))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Data.PerksBuffType), value.GetType());
            // No known fields are written. The body is exactly the extension data the instance
            // holds, so an instance built in code and never read writes an empty body.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
        }
        /// <summary>
        /// Reads a PerksBuffType body until the reader reports no further field header. A non-null
        /// value is filled in place, so repeated reads into one instance accumulate extension data.
        /// </summary>
        private static global::Ocean.Data.PerksBuffType Read(global::Ocean.Data.PerksBuffType value, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while((num = source.ReadFieldHeader()) > 0)
            {
                // An instance is created on the first field only when the caller passed none. It
                // is noted with the reader straight after creation, before any of its data is
                // stored.
                if (value == null) { value = new global::Ocean.Data.PerksBuffType(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                // Every field is kept raw as extension data, whatever its number or wire type.
                // Field 1 is included, and nothing is decoded into a member here. A field number
                // that repeats is kept once per occurrence, in arrival order.
                source.AppendExtensionData(value);
            }
            // An empty body never enters the loop, so a fresh instance is still returned and the
            // caller never receives null.
            if (value == null) { value = new global::Ocean.Data.PerksBuffType(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
            return value;
        }

        /// <summary>
        /// Writes BuffType as field 1 with wire type varint. The tag byte is (1 &lt;&lt; 3) | 0 =
        /// 0x08, so a member whose value is 3 goes out as 0x08 0x03. A negative value takes ten
        /// bytes as a varint.
        /// </summary>
        private static void Write(global::Ocean.Data.PerksBuffType.BuffType value, global::ProtoBuf.ProtoWriter dest)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            switch (value)
            {
                // Each case writes its own number unchanged. The switch only exists so that values
                // outside the listed members reach ThrowEnumException instead of being written.
                case global::Ocean.Data.PerksBuffType.BuffType.Attr: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.PerksBuffType.BuffType.Attr, dest); break;
                case global::Ocean.Data.PerksBuffType.BuffType.Buff: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.PerksBuffType.BuffType.Buff, dest); break;
                case global::Ocean.Data.PerksBuffType.BuffType.Debuff: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.PerksBuffType.BuffType.Debuff, dest); break;
                case global::Ocean.Data.PerksBuffType.BuffType.Identity: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.PerksBuffType.BuffType.Identity, dest); break;
                case global::Ocean.Data.PerksBuffType.BuffType.Loot: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.PerksBuffType.BuffType.Loot, dest); break;
                case global::Ocean.Data.PerksBuffType.BuffType.Quest: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.PerksBuffType.BuffType.Quest, dest); break;
                case global::Ocean.Data.PerksBuffType.BuffType.Recovery: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.PerksBuffType.BuffType.Recovery, dest); break;
                case global::Ocean.Data.PerksBuffType.BuffType.Skill: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.PerksBuffType.BuffType.Skill, dest); break;
                case global::Ocean.Data.PerksBuffType.BuffType.StatusEffect: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.PerksBuffType.BuffType.StatusEffect, dest); break;
                case global::Ocean.Data.PerksBuffType.BuffType.Stim: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.PerksBuffType.BuffType.Stim, dest); break;
                case global::Ocean.Data.PerksBuffType.BuffType.Training: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.PerksBuffType.BuffType.Training, dest); break;
                // Unknown is written like any other member, so it round-trips through Read.
                case global::Ocean.Data.PerksBuffType.BuffType.Unknown: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.PerksBuffType.BuffType.Unknown, dest); break;
                // A value not named above, such as an arbitrary integer cast to the enum, throws
                // instead of being written.
                default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value); break;
            }
        }
        /// <summary>
        /// Reads BuffType and accepts exactly the twelve members the writer emits. The caller must
        /// already have consumed a varint field header.
        /// </summary>
        private static global::Ocean.Data.PerksBuffType.BuffType Read(global::Ocean.Data.PerksBuffType.BuffType value, global::ProtoBuf.ProtoReader source)
        {
            var t = source.ReadInt32();
            switch (t)
            {
                case (int) global::Ocean.Data.PerksBuffType.BuffType.Attr: return global::Ocean.Data.PerksBuffType.BuffType.Attr;
                case (int) global::Ocean.Data.PerksBuffType.BuffType.Buff: return global::Ocean.Data.PerksBuffType.BuffType.Buff;
                case (int) global::Ocean.Data.PerksBuffType.BuffType.Debuff: return global::Ocean.Data.PerksBuffType.BuffType.Debuff;
                case (int) global::Ocean.Data.PerksBuffType.BuffType.Identity: return global::Ocean.Data.PerksBuffType.BuffType.Identity;
                case (int) global::Ocean.Data.PerksBuffType.BuffType.Loot: return global::Ocean.Data.PerksBuffType.BuffType.Loot;
                case (int) global::Ocean.Data.PerksBuffType.BuffType.Quest: return global::Ocean.Data.PerksBuffType.BuffType.Quest;
                case (int) global::Ocean.Data.PerksBuffType.BuffType.Recovery: return global::Ocean.Data.PerksBuffType.BuffType.Recovery;
                case (int) global::Ocean.Data.PerksBuffType.BuffType.Skill: return global::Ocean.Data.PerksBuffType.BuffType.Skill;
                case (int) global::Ocean.Data.PerksBuffType.BuffType.StatusEffect: return global::Ocean.Data.PerksBuffType.BuffType.StatusEffect;
                case (int) global::Ocean.Data.PerksBuffType.BuffType.Stim: return global::Ocean.Data.PerksBuffType.BuffType.Stim;
                case (int) global::Ocean.Data.PerksBuffType.BuffType.Training: return global::Ocean.Data.PerksBuffType.BuffType.Training;
                case (int) global::Ocean.Data.PerksBuffType.BuffType.Unknown: return global::Ocean.Data.PerksBuffType.BuffType.Unknown;
                // Numbers outside the twelve members are rejected, so Read and Write accept the
                // same set.
                default: source.ThrowEnumException(typeof(global::Ocean.Data.PerksBuffType.BuffType), t); return default(global::Ocean.Data.PerksBuffType.BuffType);
            }
        }
        /// <summary>
        /// PerksScope body: exact type only, and only its extension data is written. A null value
        /// throws on GetType.
        /// </summary>
        private static void Write(global::Ocean.Data.PerksScope value, global::ProtoBuf.ProtoWriter dest)
        {
            if (value.GetType() != typeof(global::Ocean.Data.PerksScope))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Data.PerksScope), value.GetType());
            global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
        }
        /// <summary>
        /// Reads a PerksScope body, merging into a passed instance or creating one on the first
        /// field.
        /// </summary>
        private static global::Ocean.Data.PerksScope Read(global::Ocean.Data.PerksScope value, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while((num = source.ReadFieldHeader()) > 0)
            {
                if (value == null) { value = new global::Ocean.Data.PerksScope(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                source.AppendExtensionData(value);
            }
            // Zero fields still yield a new instance.
            if (value == null) { value = new global::Ocean.Data.PerksScope(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
            return value;
        }

        /// <summary>
        /// Writes Scope as field 1, varint, tag byte 0x08. There is no Unknown member here, so only
        /// these five values can be written.
        /// </summary>
        private static void Write(global::Ocean.Data.PerksScope.Scope value, global::ProtoBuf.ProtoWriter dest)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            switch (value)
            {
                case global::Ocean.Data.PerksScope.Scope.Buff: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.PerksScope.Scope.Buff, dest); break;
                case global::Ocean.Data.PerksScope.Scope.Concentration: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.PerksScope.Scope.Concentration, dest); break;
                case global::Ocean.Data.PerksScope.Scope.Equipped: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.PerksScope.Scope.Equipped, dest); break;
                case global::Ocean.Data.PerksScope.Scope.Quest: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.PerksScope.Scope.Quest, dest); break;
                case global::Ocean.Data.PerksScope.Scope.Unequipped: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.PerksScope.Scope.Unequipped, dest); break;
                default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value); break;
            }
        }
        /// <summary>
        /// A zero on the wire is accepted only if one of these five members has the value zero;
        /// anything else is rejected.
        /// </summary>
        private static global::Ocean.Data.PerksScope.Scope Read(global::Ocean.Data.PerksScope.Scope value, global::ProtoBuf.ProtoReader source)
        {
            var t = source.ReadInt32();
            switch (t)
            {
                case (int) global::Ocean.Data.PerksScope.Scope.Buff: return global::Ocean.Data.PerksScope.Scope.Buff;
                case (int) global::Ocean.Data.PerksScope.Scope.Concentration: return global::Ocean.Data.PerksScope.Scope.Concentration;
                case (int) global::Ocean.Data.PerksScope.Scope.Equipped: return global::Ocean.Data.PerksScope.Scope.Equipped;
                case (int) global::Ocean.Data.PerksScope.Scope.Quest: return global::Ocean.Data.PerksScope.Scope.Quest;
                case (int) global::Ocean.Data.PerksScope.Scope.Unequipped: return global::Ocean.Data.PerksScope.Scope.Unequipped;
                default: source.ThrowEnumException(typeof(global::Ocean.Data.PerksScope.Scope), t); return default(global::Ocean.Data.PerksScope.Scope);
            }
        }
        /// <summary>
        /// PerksType body: the exact type is required and the output is only its extension data.
        /// </summary>
        private static void Write(global::Ocean.Data.PerksType value, global::ProtoBuf.ProtoWriter dest)
        {
            if (value.GetType() != typeof(global::Ocean.Data.PerksType))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Data.PerksType), value.GetType());
            global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
        }
        /// <summary>
        /// Every PerksType field is stored raw. None of them is mapped onto a member.
        /// </summary>
        private static global::Ocean.Data.PerksType Read(global::Ocean.Data.PerksType value, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while((num = source.ReadFieldHeader()) > 0)
            {
                if (value == null) { value = new global::Ocean.Data.PerksType(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                source.AppendExtensionData(value);
            }
            // An empty PerksType body still returns a new instance.
            if (value == null) { value = new global::Ocean.Data.PerksType(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
            return value;
        }

        /// <summary>
        /// Writes PerksType.Type as field 1, varint. Adding a member means adding a case both here
        /// and in the reader below.
        /// </summary>
        private static void Write(global::Ocean.Data.PerksType.Type value, global::ProtoBuf.ProtoWriter dest)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            switch (value)
            {
                case global::Ocean.Data.PerksType.Type.Attribute: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.PerksType.Type.Attribute, dest); break;
                case global::Ocean.Data.PerksType.Type.Condition: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.PerksType.Type.Condition, dest); break;
                case global::Ocean.Data.PerksType.Type.Trigger: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.PerksType.Type.Trigger, dest); break;
                case global::Ocean.Data.PerksType.Type.Window: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.PerksType.Type.Window, dest); break;
                case global::Ocean.Data.PerksType.Type.Specialization: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.PerksType.Type.Specialization, dest); break;
                default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value); break;
            }
        }
        /// <summary>
        /// Accepts the same five members as the writer. Any other number, zero included unless a
        /// member has that value, throws.
        /// </summary>
        private static global::Ocean.Data.PerksType.Type Read(global::Ocean.Data.PerksType.Type value, global::ProtoBuf.ProtoReader source)
        {
            var t = source.ReadInt32();
            switch (t)
            {
                case (int) global::Ocean.Data.PerksType.Type.Attribute: return global::Ocean.Data.PerksType.Type.Attribute;
                case (int) global::Ocean.Data.PerksType.Type.Condition: return global::Ocean.Data.PerksType.Type.Condition;
                case (int) global::Ocean.Data.PerksType.Type.Trigger: return global::Ocean.Data.PerksType.Type.Trigger;
                case (int) global::Ocean.Data.PerksType.Type.Window: return global::Ocean.Data.PerksType.Type.Window;
                case (int) global::Ocean.Data.PerksType.Type.Specialization: return global::Ocean.Data.PerksType.Type.Specialization;
                default: source.ThrowEnumException(typeof(global::Ocean.Data.PerksType.Type), t); return default(global::Ocean.Data.PerksType.Type);
            }
        }
        /// <summary>
        /// ProjectileType body: a subclass is rejected, and the output is only its extension data.
        /// </summary>
        private static void Write(global::Ocean.Data.ProjectileType value, global::ProtoBuf.ProtoWriter dest)
        {
            if (value.GetType() != typeof(global::Ocean.Data.ProjectileType))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Data.ProjectileType), value.GetType());
            global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
        }
        /// <summary>
        /// ProjectileType fields are all kept as extension data, in arrival order.
        /// </summary>
        private static global::Ocean.Data.ProjectileType Read(global::Ocean.Data.ProjectileType value, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while((num = source.ReadFieldHeader()) > 0)
            {
                if (value == null) { value = new global::Ocean.Data.ProjectileType(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                source.AppendExtensionData(value);
            }
            // An empty ProjectileType body still returns a new instance.
            if (value == null) { value = new global::Ocean.Data.ProjectileType(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
            return value;
        }

        /// <summary>
        /// Writes ProjectileType.Type as field 1, varint. Only the eight listed members are
        /// written.
        /// </summary>
        private static void Write(global::Ocean.Data.ProjectileType.Type value, global::ProtoBuf.ProtoWriter dest)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            switch (value)
            {
                case global::Ocean.Data.ProjectileType.Type.Art: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.ProjectileType.Type.Art, dest); break;
                case global::Ocean.Data.ProjectileType.Type.Character: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.ProjectileType.Type.Character, dest); break;
                case global::Ocean.Data.ProjectileType.Type.CollidedSuccessfully: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.ProjectileType.Type.CollidedSuccessfully, dest); break;
                case global::Ocean.Data.ProjectileType.Type.Item: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.ProjectileType.Type.Item, dest); break;
                case global::Ocean.Data.ProjectileType.Type.ParabolicPath: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.ProjectileType.Type.ParabolicPath, dest); break;
                case global::Ocean.Data.ProjectileType.Type.VMarkerHitTest: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.ProjectileType.Type.VMarkerHitTest, dest); break;
                case global::Ocean.Data.ProjectileType.Type.VMarkerVector: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.ProjectileType.Type.VMarkerVector, dest); break;
                case global::Ocean.Data.ProjectileType.Type.Wall: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.ProjectileType.Type.Wall, dest); break;
                default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value); break;
            }
        }
        /// <summary>
        /// Reads ProjectileType.Type and returns only one of the eight members the writer emits.
        /// </summary>
        private static global::Ocean.Data.ProjectileType.Type Read(global::Ocean.Data.ProjectileType.Type value, global::ProtoBuf.ProtoReader source)
        {
            var t = source.ReadInt32();
            switch (t)
            {
                case (int) global::Ocean.Data.ProjectileType.Type.Art: return global::Ocean.Data.ProjectileType.Type.Art;
                case (int) global::Ocean.Data.ProjectileType.Type.Character: return global::Ocean.Data.ProjectileType.Type.Character;
                case (int) global::Ocean.Data.ProjectileType.Type.CollidedSuccessfully: return global::Ocean.Data.ProjectileType.Type.CollidedSuccessfully;
                case (int) global::Ocean.Data.ProjectileType.Type.Item: return global::Ocean.Data.ProjectileType.Type.Item;
                case (int) global::Ocean.Data.ProjectileType.Type.ParabolicPath: return global::Ocean.Data.ProjectileType.Type.ParabolicPath;
                case (int) global::Ocean.Data.ProjectileType.Type.VMarkerHitTest: return global::Ocean.Data.ProjectileType.Type.VMarkerHitTest;
                case (int) global::Ocean.Data.ProjectileType.Type.VMarkerVector: return global::Ocean.Data.ProjectileType.Type.VMarkerVector;
                case (int) global::Ocean.Data.ProjectileType.Type.Wall: return global::Ocean.Data.ProjectileType.Type.Wall;
                default: source.ThrowEnumException(typeof(global::Ocean.Data.ProjectileType.Type), t); return default(global::Ocean.Data.ProjectileType.Type);
            }
        }
        /// <summary>
        /// QuestCondition body: the exact type is required, and only its extension data is written.
        /// </summary>
        private static void Write(global::Ocean.Data.QuestCondition value, global::ProtoBuf.ProtoWriter dest)
        {
            if (value.GetType() != typeof(global::Ocean.Data.QuestCondition))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Data.QuestCondition), value.GetType());
            global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
        }
        /// <summary>
        /// QuestCondition fields are all stored raw. A passed instance is appended to rather than
        /// replaced.
        /// </summary>
        private static global::Ocean.Data.QuestCondition Read(global::Ocean.Data.QuestCondition value, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while((num = source.ReadFieldHeader()) > 0)
            {
                if (value == null) { value = new global::Ocean.Data.QuestCondition(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                source.AppendExtensionData(value);
            }
            // An empty QuestCondition body still returns a new instance.
            if (value == null) { value = new global::Ocean.Data.QuestCondition(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
            return value;
        }

        /// <summary>
        /// Writes QuestCondition.Condition as field 1, varint. It has only four accepted values.
        /// </summary>
        private static void Write(global::Ocean.Data.QuestCondition.Condition value, global::ProtoBuf.ProtoWriter dest)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            switch (value)
            {
                case global::Ocean.Data.QuestCondition.Condition.Activity: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.QuestCondition.Condition.Activity, dest); break;
                case global::Ocean.Data.QuestCondition.Condition.Not: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.QuestCondition.Condition.Not, dest); break;
                case global::Ocean.Data.QuestCondition.Condition.State: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.QuestCondition.Condition.State, dest); break;
                case global::Ocean.Data.QuestCondition.Condition.TriggerValue: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.QuestCondition.Condition.TriggerValue, dest); break;
                default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value); break;
            }
        }
        /// <summary>
        /// Any number other than the four members throws.
        /// </summary>
        private static global::Ocean.Data.QuestCondition.Condition Read(global::Ocean.Data.QuestCondition.Condition value, global::ProtoBuf.ProtoReader source)
        {
            var t = source.ReadInt32();
            switch (t)
            {
                case (int) global::Ocean.Data.QuestCondition.Condition.Activity: return global::Ocean.Data.QuestCondition.Condition.Activity;
                case (int) global::Ocean.Data.QuestCondition.Condition.Not: return global::Ocean.Data.QuestCondition.Condition.Not;
                case (int) global::Ocean.Data.QuestCondition.Condition.State: return global::Ocean.Data.QuestCondition.Condition.State;
                case (int) global::Ocean.Data.QuestCondition.Condition.TriggerValue: return global::Ocean.Data.QuestCondition.Condition.TriggerValue;
                default: source.ThrowEnumException(typeof(global::Ocean.Data.QuestCondition.Condition), t); return default(global::Ocean.Data.QuestCondition.Condition);
            }
        }
        /// <summary>
        /// QuestTrigger body: the exact type is required, and only its extension data is written.
        /// </summary>
        private static void Write(global::Ocean.Data.QuestTrigger value, global::ProtoBuf.ProtoWriter dest)
        {
            if (value.GetType() != typeof(global::Ocean.Data.QuestTrigger))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Data.QuestTrigger), value.GetType());
            global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
        }
        /// <summary>
        /// QuestTrigger fields are all stored raw. A passed instance is appended to rather than
        /// replaced.
        /// </summary>
        private static global::Ocean.Data.QuestTrigger Read(global::Ocean.Data.QuestTrigger value, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while((num = source.ReadFieldHeader()) > 0)
            {
                if (value == null) { value = new global::Ocean.Data.QuestTrigger(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                source.AppendExtensionData(value);
            }
            // An empty QuestTrigger body still returns a new instance.
            if (value == null) { value = new global::Ocean.Data.QuestTrigger(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
            return value;
        }

        /// <summary>
        /// Writes QuestTrigger.Trigger as field 1, varint. Only the eight listed members are
        /// accepted.
        /// </summary>
        private static void Write(global::Ocean.Data.QuestTrigger.Trigger value, global::ProtoBuf.ProtoWriter dest)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            switch (value)
            {
                case global::Ocean.Data.QuestTrigger.Trigger.AddBuff: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.QuestTrigger.Trigger.AddBuff, dest); break;
                case global::Ocean.Data.QuestTrigger.Trigger.Discovery: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.QuestTrigger.Trigger.Discovery, dest); break;
                case global::Ocean.Data.QuestTrigger.Trigger.GiveItem: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.QuestTrigger.Trigger.GiveItem, dest); break;
                case global::Ocean.Data.QuestTrigger.Trigger.Kill: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.QuestTrigger.Trigger.Kill, dest); break;
                case global::Ocean.Data.QuestTrigger.Trigger.KillAll: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.QuestTrigger.Trigger.KillAll, dest); break;
                case global::Ocean.Data.QuestTrigger.Trigger.McRunning: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.QuestTrigger.Trigger.McRunning, dest); break;
                case global::Ocean.Data.QuestTrigger.Trigger.RewardRite: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.QuestTrigger.Trigger.RewardRite, dest); break;
                case global::Ocean.Data.QuestTrigger.Trigger.SetState: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.QuestTrigger.Trigger.SetState, dest); break;
                default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value); break;
            }
        }
        /// <summary>
        /// Reads QuestTrigger.Trigger and accepts the same eight members as the writer.
        /// </summary>
        private static global::Ocean.Data.QuestTrigger.Trigger Read(global::Ocean.Data.QuestTrigger.Trigger value, global::ProtoBuf.ProtoReader source)
        {
            var t = source.ReadInt32();
            switch (t)
            {
                case (int) global::Ocean.Data.QuestTrigger.Trigger.AddBuff: return global::Ocean.Data.QuestTrigger.Trigger.AddBuff;
                case (int) global::Ocean.Data.QuestTrigger.Trigger.Discovery: return global::Ocean.Data.QuestTrigger.Trigger.Discovery;
                case (int) global::Ocean.Data.QuestTrigger.Trigger.GiveItem: return global::Ocean.Data.QuestTrigger.Trigger.GiveItem;
                case (int) global::Ocean.Data.QuestTrigger.Trigger.Kill: return global::Ocean.Data.QuestTrigger.Trigger.Kill;
                case (int) global::Ocean.Data.QuestTrigger.Trigger.KillAll: return global::Ocean.Data.QuestTrigger.Trigger.KillAll;
                case (int) global::Ocean.Data.QuestTrigger.Trigger.McRunning: return global::Ocean.Data.QuestTrigger.Trigger.McRunning;
                case (int) global::Ocean.Data.QuestTrigger.Trigger.RewardRite: return global::Ocean.Data.QuestTrigger.Trigger.RewardRite;
                case (int) global::Ocean.Data.QuestTrigger.Trigger.SetState: return global::Ocean.Data.QuestTrigger.Trigger.SetState;
                default: source.ThrowEnumException(typeof(global::Ocean.Data.QuestTrigger.Trigger), t); return default(global::Ocean.Data.QuestTrigger.Trigger);
            }
        }
        /// <summary>
        /// ResourceType body: the exact type is required, and only its extension data is written.
        /// </summary>
        private static void Write(global::Ocean.Data.ResourceType value, global::ProtoBuf.ProtoWriter dest)
        {
            if (value.GetType() != typeof(global::Ocean.Data.ResourceType))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Data.ResourceType), value.GetType());
            global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
        }
        /// <summary>
        /// ResourceType fields are all stored raw. A passed instance is appended to rather than
        /// replaced.
        /// </summary>
        private static global::Ocean.Data.ResourceType Read(global::Ocean.Data.ResourceType value, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while((num = source.ReadFieldHeader()) > 0)
            {
                if (value == null) { value = new global::Ocean.Data.ResourceType(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                source.AppendExtensionData(value);
            }
            // An empty ResourceType body still returns a new instance.
            if (value == null) { value = new global::Ocean.Data.ResourceType(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
            return value;
        }

        /// <summary>
        /// Writes ResourceType.Type as field 1, varint. Only the six listed members are accepted.
        /// </summary>
        private static void Write(global::Ocean.Data.ResourceType.Type value, global::ProtoBuf.ProtoWriter dest)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            switch (value)
            {
                case global::Ocean.Data.ResourceType.Type.Attribute: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.ResourceType.Type.Attribute, dest); break;
                // Count is handled like the other members: its number is written as is and read
                // back to Count.
                case global::Ocean.Data.ResourceType.Type.Count: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.ResourceType.Type.Count, dest); break;
                case global::Ocean.Data.ResourceType.Type.Experience: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.ResourceType.Type.Experience, dest); break;
                case global::Ocean.Data.ResourceType.Type.Item: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.ResourceType.Type.Item, dest); break;
                case global::Ocean.Data.ResourceType.Type.Quest: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.ResourceType.Type.Quest, dest); break;
                case global::Ocean.Data.ResourceType.Type.State: global::ProtoBuf.ProtoWriter.WriteInt32((int) global::Ocean.Data.ResourceType.Type.State, dest); break;
                default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value); break;
            }
        }
        /// <summary>
        /// Reads ResourceType.Type and accepts exactly the six members the writer emits.
        /// </summary>
        private static global::Ocean.Data.ResourceType.Type Read(global::Ocean.Data.ResourceType.Type value, global::ProtoBuf.ProtoReader source)
        {
            var t = source.ReadInt32();
            switch (t)
            {
                case (int) global::Ocean.Data.ResourceType.Type.Attribute: return global::Ocean.Data.ResourceType.Type.Attribute;
                case (int) global::Ocean.Data.ResourceType.Type.Count: return global::Ocean.Data.ResourceType.Type.Count;
                case (int) global::Ocean.Data.ResourceType.Type.Experience: return global::Ocean.Data.ResourceType.Type.Experience;
                case (int) global::Ocean.Data.ResourceType.Type.Item: return global::Ocean.Data.ResourceType.Type.Item;
                case (int) global::Ocean.Data.ResourceType.Type.Quest: return global::Ocean.Data.ResourceType.Type.Quest;
                case (int) global::Ocean.Data.ResourceType.Type.State: return global::Ocean.Data.ResourceType.Type.State;
                default: source.ThrowEnumException(typeof(global::Ocean.Data.ResourceType.Type), t); return default(global::Ocean.Data.ResourceType.Type);
            }
        }
        /// <summary>
        /// SkillAiming body: the exact type is required, and the output is only its extension data.
        /// </summary>
        private static void Write(global::Ocean.Data.SkillAiming value, global::ProtoBuf.ProtoWriter dest)
        {
            if (value.GetType() != typeof(global::Ocean.Data.SkillAiming))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Data.SkillAiming), value.GetType());
            global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
        }
        /// <summary>
        /// SkillAiming fields are all stored raw, each kept once per occurrence.
        /// </summary>
        private static global::Ocean.Data.SkillAiming Read(global::Ocean.Data.SkillAiming value, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while((num = source.ReadFieldHeader()) > 0)
            {
                if (value == null) { value = new global::Ocean.Data.SkillAiming(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                source.AppendExtensionData(value);
            }
            // An empty SkillAiming body still returns a new instance, never null.
            if (value == null) { value = new global::Ocean.Data.SkillAiming(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
            return value;
        }
    }

#pragma warning restore CS1591
}
