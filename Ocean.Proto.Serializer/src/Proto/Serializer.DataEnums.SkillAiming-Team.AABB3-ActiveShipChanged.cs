/*
 * Converts game data messages and their enums to and from the protobuf wire format, as part of a
 * protobuf-net TypeModel, using one static Write and one static Read overload per type. Each enum
 * writer emits field 1 as a varint holding a fixed number for each member. Each enum reader maps a
 * number back by comparing it with each member's integer value, and throws on anything unmatched.
 * The class writers reject subtypes, write their known fields in a fixed order and finish with
 * extension data. The class readers loop over field headers, create the instance when first needed
 * and register it with NoteObject, keep unknown fields as extension data, and build an empty
 * instance when the message has no fields. Nested messages such as Vector3 and Achievement are
 * framed by StartSubItem/EndSubItem around a call to the matching overload.
 */
namespace Ocean.Proto
{
  using global::System;
  using global::System.Collections.Generic;
  using global::System.Threading;
  using global::ProtoBuf;
  using global::ProtoBuf.Meta;

  public sealed partial class Serializer : TypeModel
  {
    /// <summary>
    /// Writes a SkillAiming.Type as field 1 with a varint payload chosen by an if-chain, for
    /// example CONE goes out as field 1, value 3 and MOVING_TARGET_HORIZONTAL as value 8.
    /// </summary>
    private static void Write(global::Ocean.Data.SkillAiming.Type obj, ProtoWriter dest)
    {
      // The header goes out before the member is checked, so for an unknown value the header is
      // already in the stream when the exception is raised.
      ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      if (obj == global::Ocean.Data.SkillAiming.Type.LOW_ARC)
      {
        ProtoWriter.WriteInt32(1, dest);
      }
      else if (obj == global::Ocean.Data.SkillAiming.Type.INSTANT)
      {
        ProtoWriter.WriteInt32(2, dest);
      }
      else if (obj == global::Ocean.Data.SkillAiming.Type.CONE)
      {
        ProtoWriter.WriteInt32(3, dest);
      }
      else if (obj == global::Ocean.Data.SkillAiming.Type.LINE)
      {
        ProtoWriter.WriteInt32(4, dest);
      }
      else if (obj == global::Ocean.Data.SkillAiming.Type.HIGH_ARC)
      {
        ProtoWriter.WriteInt32(5, dest);
      }
      else if (obj == global::Ocean.Data.SkillAiming.Type.NONE)
      {
        ProtoWriter.WriteInt32(6, dest);
      }
      else if (obj == global::Ocean.Data.SkillAiming.Type.ENEMY)
      {
        ProtoWriter.WriteInt32(7, dest);
      }
      else if (obj == global::Ocean.Data.SkillAiming.Type.MOVING_TARGET_HORIZONTAL)
      {
        ProtoWriter.WriteInt32(8, dest);
      }
      else
      {
        // Any value outside the eight members, such as an arbitrary integer cast to the enum,
        // throws instead of being written.
        ProtoWriter.ThrowEnumException(dest, obj);
      }
    }

    /// <summary>
    /// Reads a SkillAiming.Type from a varint and ignores the obj argument. Only the value is
    /// consumed here; no field header is read.
    /// </summary>
    private static global::Ocean.Data.SkillAiming.Type Read(global::Ocean.Data.SkillAiming.Type obj, ProtoReader source)
    {
      global::Ocean.Data.SkillAiming.Type result = default(global::Ocean.Data.SkillAiming.Type);
      // A wire value of 9, or any number matching no member, reaches the final else branch and
      // raises the reader's enum exception with the type and that number.
      int number = source.ReadInt32();
      // Read matches the wire number against each member's own integer value, while Write emits
      // fixed literals 1 to 8. A value survives a round trip only while each member's integer
      // equals the literal Write emits for it.
      if (number == (int)global::Ocean.Data.SkillAiming.Type.LOW_ARC)
      {
        result = global::Ocean.Data.SkillAiming.Type.LOW_ARC;
      }
      else if (number == (int)global::Ocean.Data.SkillAiming.Type.INSTANT)
      {
        result = global::Ocean.Data.SkillAiming.Type.INSTANT;
      }
      else if (number == (int)global::Ocean.Data.SkillAiming.Type.CONE)
      {
        result = global::Ocean.Data.SkillAiming.Type.CONE;
      }
      else if (number == (int)global::Ocean.Data.SkillAiming.Type.LINE)
      {
        result = global::Ocean.Data.SkillAiming.Type.LINE;
      }
      else if (number == (int)global::Ocean.Data.SkillAiming.Type.HIGH_ARC)
      {
        result = global::Ocean.Data.SkillAiming.Type.HIGH_ARC;
      }
      else if (number == (int)global::Ocean.Data.SkillAiming.Type.NONE)
      {
        result = global::Ocean.Data.SkillAiming.Type.NONE;
      }
      else if (number == (int)global::Ocean.Data.SkillAiming.Type.ENEMY)
      {
        result = global::Ocean.Data.SkillAiming.Type.ENEMY;
      }
      else if (number == (int)global::Ocean.Data.SkillAiming.Type.MOVING_TARGET_HORIZONTAL)
      {
        result = global::Ocean.Data.SkillAiming.Type.MOVING_TARGET_HORIZONTAL;
      }
      else
      {
        source.ThrowEnumException(typeof(global::Ocean.Data.SkillAiming.Type), number);
      }
      return result;
    }

    /// <summary>
    /// TalentType has no fields declared in this model, so the only thing written is whatever
    /// extension data the instance holds.
    /// </summary>
    private static void Write(global::Ocean.Data.TalentType obj, ProtoWriter dest)
    {
      // The comparison is on the exact runtime type, so an instance of a derived class throws
      // instead of being written as the base type.
      if (obj.GetType() != typeof(global::Ocean.Data.TalentType)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Data.TalentType), obj.GetType());
      ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads a TalentType whose fields are all unknown to this model, storing each one as extension
    /// data so that Write can emit it again.
    /// </summary>
    private static global::Ocean.Data.TalentType Read(global::Ocean.Data.TalentType obj, ProtoReader source)
    {
      int field;
      // ReadFieldHeader returns zero at the end of the current message or sub-item, which ends the
      // loop. The field number is not inspected because every field is treated the same way.
      while ((field = source.ReadFieldHeader()) > 0)
      {
        // The instance is created only when a field actually arrives and the caller passed null.
        // NoteObject registers the new object with the reader before any data is stored in it.
        if (obj == null)
        {
          global::Ocean.Data.TalentType newObj = new global::Ocean.Data.TalentType();
          ProtoReader.NoteObject(newObj, source);
          obj = newObj;
        }
        source.AppendExtensionData(obj);
      }
      // When the message has no fields at all, a fresh instance is still created, so this method
      // does not return null.
      if (obj == null)
      {
        global::Ocean.Data.TalentType newObj = new global::Ocean.Data.TalentType();
        ProtoReader.NoteObject(newObj, source);
        obj = newObj;
      }
      return obj;
    }

    /// <summary>
    /// Writes a TalentType.Type as field 1, mapping PERK, FUSE, UNLOCK and RESOURCE to the varints
    /// 1 to 4 in that order.
    /// </summary>
    private static void Write(global::Ocean.Data.TalentType.Type obj, ProtoWriter dest)
    {
      ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      if (obj == global::Ocean.Data.TalentType.Type.PERK)
      {
        ProtoWriter.WriteInt32(1, dest);
      }
      else if (obj == global::Ocean.Data.TalentType.Type.FUSE)
      {
        ProtoWriter.WriteInt32(2, dest);
      }
      else if (obj == global::Ocean.Data.TalentType.Type.UNLOCK)
      {
        ProtoWriter.WriteInt32(3, dest);
      }
      else if (obj == global::Ocean.Data.TalentType.Type.RESOURCE)
      {
        ProtoWriter.WriteInt32(4, dest);
      }
      else
      {
        ProtoWriter.ThrowEnumException(dest, obj);
      }
    }

    /// <summary>
    /// Reads a TalentType.Type by testing the varint against each of the four members' integer
    /// values. Any other number, such as 0 or 5, raises the enum exception.
    /// </summary>
    private static global::Ocean.Data.TalentType.Type Read(global::Ocean.Data.TalentType.Type obj, ProtoReader source)
    {
      global::Ocean.Data.TalentType.Type result = default(global::Ocean.Data.TalentType.Type);
      int number = source.ReadInt32();
      if (number == (int)global::Ocean.Data.TalentType.Type.PERK)
      {
        result = global::Ocean.Data.TalentType.Type.PERK;
      }
      else if (number == (int)global::Ocean.Data.TalentType.Type.FUSE)
      {
        result = global::Ocean.Data.TalentType.Type.FUSE;
      }
      else if (number == (int)global::Ocean.Data.TalentType.Type.UNLOCK)
      {
        result = global::Ocean.Data.TalentType.Type.UNLOCK;
      }
      else if (number == (int)global::Ocean.Data.TalentType.Type.RESOURCE)
      {
        result = global::Ocean.Data.TalentType.Type.RESOURCE;
      }
      else
      {
        source.ThrowEnumException(typeof(global::Ocean.Data.TalentType.Type), number);
      }
      return result;
    }

    /// <summary>
    /// Team follows the same pattern as TalentType: it has no declared fields, and only its
    /// extension data is written after the subtype check.
    /// </summary>
    private static void Write(global::Ocean.Data.Team obj, ProtoWriter dest)
    {
      if (obj.GetType() != typeof(global::Ocean.Data.Team)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Data.Team), obj.GetType());
      ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads a Team by keeping every field as extension data and creating the instance lazily, so
    /// an empty message still produces a new Team.
    /// </summary>
    private static global::Ocean.Data.Team Read(global::Ocean.Data.Team obj, ProtoReader source)
    {
      int field;
      while ((field = source.ReadFieldHeader()) > 0)
      {
        if (obj == null)
        {
          global::Ocean.Data.Team newObj = new global::Ocean.Data.Team();
          ProtoReader.NoteObject(newObj, source);
          obj = newObj;
        }
        source.AppendExtensionData(obj);
      }
      if (obj == null)
      {
        global::Ocean.Data.Team newObj = new global::Ocean.Data.Team();
        ProtoReader.NoteObject(newObj, source);
        obj = newObj;
      }
      return obj;
    }

    /// <summary>
    /// Writes Team.Dummy as field 1, with NEUTRAL as 0, TEAM1 as 1 and TEAM2 as 2. The header is
    /// written unconditionally, so NEUTRAL produces an explicit zero on the wire instead of being
    /// omitted.
    /// </summary>
    private static void Write(global::Ocean.Data.Team.Dummy obj, ProtoWriter dest)
    {
      ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      if (obj == global::Ocean.Data.Team.Dummy.NEUTRAL)
      {
        ProtoWriter.WriteInt32(0, dest);
      }
      else if (obj == global::Ocean.Data.Team.Dummy.TEAM1)
      {
        ProtoWriter.WriteInt32(1, dest);
      }
      else if (obj == global::Ocean.Data.Team.Dummy.TEAM2)
      {
        ProtoWriter.WriteInt32(2, dest);
      }
      else
      {
        ProtoWriter.ThrowEnumException(dest, obj);
      }
    }

    /// <summary>
    /// Reads Team.Dummy. A wire value of 0 yields NEUTRAL only while NEUTRAL's own integer value is
    /// 0, because the comparison uses the member's cast value.
    /// </summary>
    private static global::Ocean.Data.Team.Dummy Read(global::Ocean.Data.Team.Dummy obj, ProtoReader source)
    {
      global::Ocean.Data.Team.Dummy result = default(global::Ocean.Data.Team.Dummy);
      int number = source.ReadInt32();
      if (number == (int)global::Ocean.Data.Team.Dummy.NEUTRAL)
      {
        result = global::Ocean.Data.Team.Dummy.NEUTRAL;
      }
      else if (number == (int)global::Ocean.Data.Team.Dummy.TEAM1)
      {
        result = global::Ocean.Data.Team.Dummy.TEAM1;
      }
      else if (number == (int)global::Ocean.Data.Team.Dummy.TEAM2)
      {
        result = global::Ocean.Data.Team.Dummy.TEAM2;
      }
      else
      {
        source.ThrowEnumException(typeof(global::Ocean.Data.Team.Dummy), number);
      }
      return result;
    }

    /// <summary>
    /// Writes an AABB3 as two optional length-delimited sub-messages: centre as field 1 and extent
    /// as field 2, each encoded by the Vector3 overload.
    /// </summary>
    private static void Write(AABB3 obj, ProtoWriter dest)
    {
      if (obj.GetType() != typeof(AABB3)) TypeModel.ThrowUnexpectedSubtype(typeof(AABB3), obj.GetType());
      Vector3 tmp;
      SubItemToken st_0;
      tmp = obj.centre;
      // A null centre is skipped entirely, so on reading the property keeps whatever value the new
      // AABB3 starts with.
      if (tmp != null)
      {
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
        // StartSubItem opens a length-prefixed region and returns a token, and EndSubItem closes
        // that region with the same token. The two calls must stay paired around the nested Write,
        // or the sub-message framing breaks.
        st_0 = ProtoWriter.StartSubItem(tmp, dest);
        Write(tmp, dest);
        ProtoWriter.EndSubItem(st_0, dest);
      }
      tmp = obj.extent;
      if (tmp != null)
      {
        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
        st_0 = ProtoWriter.StartSubItem(tmp, dest);
        Write(tmp, dest);
        ProtoWriter.EndSubItem(st_0, dest);
      }
      ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads an AABB3 by dispatching on field numbers 1 and 2 for the two Vector3 sub-messages, and
    /// keeps any other field as extension data.
    /// </summary>
    private static AABB3 Read(AABB3 obj, ProtoReader source)
    {
      int field;
      while ((field = source.ReadFieldHeader()) > 0)
      {
        if (field == 1)
        {
          if (obj == null)
          {
            AABB3 newObj = new AABB3();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
          }
          // The current centre is handed to the Vector3 reader as its target object, inside a
          // sub-item frame that limits reading to that message's bytes.
          Vector3 tmp = obj.centre;
          SubItemToken st_0 = ProtoReader.StartSubItem(source);
          Vector3 tmp_1 = Read(tmp, source);
          ProtoReader.EndSubItem(st_0, source);
          // The property is replaced only when the nested read returned a non-null value.
          if (tmp_1 != null) obj.centre = tmp_1;
        }
        else if (field == 2)
        {
          if (obj == null)
          {
            AABB3 newObj = new AABB3();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
          }
          Vector3 tmp = obj.extent;
          SubItemToken st_0 = ProtoReader.StartSubItem(source);
          Vector3 tmp_1 = Read(tmp, source);
          ProtoReader.EndSubItem(st_0, source);
          if (tmp_1 != null) obj.extent = tmp_1;
        }
        else
        {
          if (obj == null)
          {
            AABB3 newObj = new AABB3();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
          }
          // Unknown field numbers, such as a field 3 added by a newer schema, are kept in
          // extension data and written back out by Write.
          source.AppendExtensionData(obj);
        }
      }
      if (obj == null)
      {
        AABB3 newObj = new AABB3();
        ProtoReader.NoteObject(newObj, source);
        obj = newObj;
      }
      return obj;
    }

    /// <summary>
    /// Writes the five Achievement scalars as varints in field order: id, achieved_tier,
    /// rewards_claimed, progress (64-bit) and level.
    /// </summary>
    private static void Write(Achievement obj, ProtoWriter dest)
    {
      if (obj.GetType() != typeof(Achievement)) TypeModel.ThrowUnexpectedSubtype(typeof(Achievement), obj.GetType());
      uint tmp;
      tmp = obj.id;
      // No presence check is made, so a zero still costs a header byte and a single 0 byte. Each
      // of the five fields therefore always appears.
      ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      ProtoWriter.WriteUInt32(tmp, dest);
      tmp = obj.achieved_tier;
      ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
      ProtoWriter.WriteUInt32(tmp, dest);
      tmp = obj.rewards_claimed;
      ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
      ProtoWriter.WriteUInt32(tmp, dest);
      ulong tmp_1;
      tmp_1 = obj.progress;
      ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
      ProtoWriter.WriteUInt64(tmp_1, dest);
      tmp = obj.level;
      ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
      ProtoWriter.WriteUInt32(tmp, dest);
      ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads an Achievement field by field. Each known field simply assigns its property, so if a
    /// field number repeats, the last value read is the one kept.
    /// </summary>
    private static Achievement Read(Achievement obj, ProtoReader source)
    {
      int field;
      while ((field = source.ReadFieldHeader()) > 0)
      {
        if (field == 1)
        {
          if (obj == null)
          {
            Achievement newObj = new Achievement();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
          }
          uint tmp;
          tmp = source.ReadUInt32();
          obj.id = tmp;
        }
        else if (field == 2)
        {
          if (obj == null)
          {
            Achievement newObj = new Achievement();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
          }
          uint tmp;
          tmp = source.ReadUInt32();
          obj.achieved_tier = tmp;
        }
        else if (field == 3)
        {
          if (obj == null)
          {
            Achievement newObj = new Achievement();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
          }
          uint tmp;
          tmp = source.ReadUInt32();
          obj.rewards_claimed = tmp;
        }
        else if (field == 4)
        {
          if (obj == null)
          {
            Achievement newObj = new Achievement();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
          }
          ulong tmp;
          // Field 4 is decoded as a 64-bit unsigned varint, matching the WriteUInt64 used for
          // progress.
          tmp = source.ReadUInt64();
          obj.progress = tmp;
        }
        else if (field == 5)
        {
          if (obj == null)
          {
            Achievement newObj = new Achievement();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
          }
          uint tmp;
          tmp = source.ReadUInt32();
          obj.level = tmp;
        }
        else
        {
          if (obj == null)
          {
            Achievement newObj = new Achievement();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
          }
          // Fields other than 1 to 5 are kept as extension data on the same lazily created
          // instance.
          source.AppendExtensionData(obj);
        }
      }
      if (obj == null)
      {
        Achievement newObj = new Achievement();
        ProtoReader.NoteObject(newObj, source);
        obj = newObj;
      }
      return obj;
    }

    /// <summary>
    /// Writes the achievements list as repeated field 1. Each element gets its own header and
    /// length-delimited sub-message, and no packed encoding is used.
    /// </summary>
    private static void Write(AchievementData obj, ProtoWriter dest)
    {
      if (obj.GetType() != typeof(AchievementData)) TypeModel.ThrowUnexpectedSubtype(typeof(AchievementData), obj.GetType());
      List<Achievement> tmp;
      tmp = obj.achievements;
      // Both a null list and an empty list produce no bytes for field 1, so on reading the two
      // cases cannot be told apart.
      if (tmp != null)
      {
        global::System.Collections.Generic.IEnumerator<Achievement> enum_0;
        // The enumerator is disposed in the finally block even when writing an element throws.
        enum_0 = tmp.GetEnumerator();
        try
        {
          SubItemToken st_0;
          while (enum_0.MoveNext())
          {
            Achievement tmp_1 = enum_0.Current;
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            st_0 = ProtoWriter.StartSubItem(tmp_1, dest);
            Write(tmp_1, dest);
            ProtoWriter.EndSubItem(st_0, dest);
          }
        }
        finally
        {
          enum_0.Dispose();
        }
      }
      ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads AchievementData, collecting repeated field-1 sub-messages as Achievement elements and
    /// storing other fields as extension data.
    /// </summary>
    private static AchievementData Read(AchievementData obj, ProtoReader source)
    {
      int field;
      while ((field = source.ReadFieldHeader()) > 0)
      {
        if (field == 1)
        {
          if (obj == null)
          {
            AchievementData newObj = new AchievementData();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
          }
          List<Achievement> tmp;
          tmp = obj.achievements;
          if (tmp == null)
          {
            tmp = new List<Achievement>();
          }
          int num_0;
          // The current field number is captured so that the do-while can keep consuming
          // consecutive field-1 headers. TryReadFieldHeader moves forward only when the next
          // header carries that same number; otherwise the outer loop handles it.
          num_0 = source.FieldNumber;
          do
          {
            Achievement tmp_1;
            SubItemToken st_0;
            st_0 = ProtoReader.StartSubItem(source);
            // Passing default, which is null, makes the Achievement reader create a new element
            // for each sub-message instead of merging into an existing one.
            tmp_1 = Read(default(Achievement), source);
            ProtoReader.EndSubItem(st_0, source);
            // Elements are appended, so when the target list already holds entries, the entries
            // read from the wire are added after them.
            tmp.Add(tmp_1);
          }
          while (source.TryReadFieldHeader(num_0));
        }
        else
        {
          if (obj == null)
          {
            AchievementData newObj = new AchievementData();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
          }
          source.AppendExtensionData(obj);
        }
      }
      if (obj == null)
      {
        AchievementData newObj = new AchievementData();
        ProtoReader.NoteObject(newObj, source);
        obj = newObj;
      }
      return obj;
    }

    /// <summary>
    /// The Opcode enum has a single member, which is written as the fixed varint 92 in field 1. Any
    /// other value throws.
    /// </summary>
    private static void Write(AchievementData.Opcode obj, ProtoWriter dest)
    {
      ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      if (obj == AchievementData.Opcode.OPCODE)
      {
        ProtoWriter.WriteInt32(92, dest);
      }
      else
      {
        ProtoWriter.ThrowEnumException(dest, obj);
      }
    }

    /// <summary>
    /// Accepts only the number equal to OPCODE's integer value and throws for every other number.
    /// </summary>
    private static AchievementData.Opcode Read(AchievementData.Opcode obj, ProtoReader source)
    {
      AchievementData.Opcode result = default(AchievementData.Opcode);
      int number = source.ReadInt32();
      if (number == (int)AchievementData.Opcode.OPCODE)
      {
        result = AchievementData.Opcode.OPCODE;
      }
      else
      {
        source.ThrowEnumException(typeof(AchievementData.Opcode), number);
      }
      return result;
    }

    /// <summary>
    /// Writes AchievementProgress with achievement_id as a 32-bit varint in field 1 and progress as
    /// a 64-bit varint in field 2. Both are always emitted, including zeros.
    /// </summary>
    private static void Write(AchievementProgress obj, ProtoWriter dest)
    {
      if (obj.GetType() != typeof(AchievementProgress)) TypeModel.ThrowUnexpectedSubtype(typeof(AchievementProgress), obj.GetType());
      uint tmp;
      tmp = obj.achievement_id;
      ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      ProtoWriter.WriteUInt32(tmp, dest);
      ulong tmp_1;
      tmp_1 = obj.progress;
      ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
      ProtoWriter.WriteUInt64(tmp_1, dest);
      ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads AchievementProgress. Field 1 fills achievement_id, field 2 fills progress, and all
    /// other fields become extension data.
    /// </summary>
    private static AchievementProgress Read(AchievementProgress obj, ProtoReader source)
    {
      int field;
      while ((field = source.ReadFieldHeader()) > 0)
      {
        if (field == 1)
        {
          if (obj == null)
          {
            AchievementProgress newObj = new AchievementProgress();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
          }
          uint tmp;
          tmp = source.ReadUInt32();
          obj.achievement_id = tmp;
        }
        else if (field == 2)
        {
          if (obj == null)
          {
            AchievementProgress newObj = new AchievementProgress();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
          }
          ulong tmp;
          tmp = source.ReadUInt64();
          obj.progress = tmp;
        }
        else
        {
          if (obj == null)
          {
            AchievementProgress newObj = new AchievementProgress();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
          }
          source.AppendExtensionData(obj);
        }
      }
      if (obj == null)
      {
        AchievementProgress newObj = new AchievementProgress();
        ProtoReader.NoteObject(newObj, source);
        obj = newObj;
      }
      return obj;
    }

    /// <summary>
    /// Writes the single AchievementProgress.Opcode member as the varint 180. Values of 128 or more
    /// take two varint bytes, so 180 is encoded as 0xB4 0x01.
    /// </summary>
    private static void Write(AchievementProgress.Opcode obj, ProtoWriter dest)
    {
      ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      if (obj == AchievementProgress.Opcode.OPCODE)
      {
        ProtoWriter.WriteInt32(180, dest);
      }
      else
      {
        ProtoWriter.ThrowEnumException(dest, obj);
      }
    }

    /// <summary>
    /// Accepts only the integer value of OPCODE and throws for any other number.
    /// </summary>
    private static AchievementProgress.Opcode Read(AchievementProgress.Opcode obj, ProtoReader source)
    {
      AchievementProgress.Opcode result = default(AchievementProgress.Opcode);
      int number = source.ReadInt32();
      if (number == (int)AchievementProgress.Opcode.OPCODE)
      {
        result = AchievementProgress.Opcode.OPCODE;
      }
      else
      {
        source.ThrowEnumException(typeof(AchievementProgress.Opcode), number);
      }
      return result;
    }

    /// <summary>
    /// Writes AchievementUnlocked with id in field 1 and tier in field 2, both as unconditional
    /// 32-bit varints.
    /// </summary>
    private static void Write(AchievementUnlocked obj, ProtoWriter dest)
    {
      if (obj.GetType() != typeof(AchievementUnlocked)) TypeModel.ThrowUnexpectedSubtype(typeof(AchievementUnlocked), obj.GetType());
      uint tmp;
      tmp = obj.id;
      ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      ProtoWriter.WriteUInt32(tmp, dest);
      tmp = obj.tier;
      ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
      ProtoWriter.WriteUInt32(tmp, dest);
      ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads AchievementUnlocked into id and tier, keeping unknown fields as extension data.
    /// </summary>
    private static AchievementUnlocked Read(AchievementUnlocked obj, ProtoReader source)
    {
      int field;
      while ((field = source.ReadFieldHeader()) > 0)
      {
        if (field == 1)
        {
          if (obj == null)
          {
            AchievementUnlocked newObj = new AchievementUnlocked();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
          }
          uint tmp;
          tmp = source.ReadUInt32();
          obj.id = tmp;
        }
        else if (field == 2)
        {
          if (obj == null)
          {
            AchievementUnlocked newObj = new AchievementUnlocked();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
          }
          uint tmp;
          tmp = source.ReadUInt32();
          obj.tier = tmp;
        }
        else
        {
          if (obj == null)
          {
            AchievementUnlocked newObj = new AchievementUnlocked();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
          }
          source.AppendExtensionData(obj);
        }
      }
      if (obj == null)
      {
        AchievementUnlocked newObj = new AchievementUnlocked();
        ProtoReader.NoteObject(newObj, source);
        obj = newObj;
      }
      return obj;
    }

    /// <summary>
    /// Writes the single AchievementUnlocked.Opcode member as the varint 89.
    /// </summary>
    private static void Write(AchievementUnlocked.Opcode obj, ProtoWriter dest)
    {
      ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      if (obj == AchievementUnlocked.Opcode.OPCODE)
      {
        ProtoWriter.WriteInt32(89, dest);
      }
      else
      {
        ProtoWriter.ThrowEnumException(dest, obj);
      }
    }

    private static AchievementUnlocked.Opcode Read(AchievementUnlocked.Opcode obj, ProtoReader source)
    {
      AchievementUnlocked.Opcode result = default(AchievementUnlocked.Opcode);
      int number = source.ReadInt32();
      if (number == (int)AchievementUnlocked.Opcode.OPCODE)
      {
        result = AchievementUnlocked.Opcode.OPCODE;
      }
      else
      {
        source.ThrowEnumException(typeof(AchievementUnlocked.Opcode), number);
      }
      return result;
    }

    /// <summary>
    /// Ack has no fields in this model, so its encoding is just its extension data, and a new Ack
    /// is an empty message.
    /// </summary>
    private static void Write(Ack obj, ProtoWriter dest)
    {
      if (obj.GetType() != typeof(Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(Ack), obj.GetType());
      ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads an Ack, storing every field as extension data. An empty payload still yields a new
    /// Ack.
    /// </summary>
    private static Ack Read(Ack obj, ProtoReader source)
    {
      int field;
      while ((field = source.ReadFieldHeader()) > 0)
      {
        if (obj == null)
        {
          Ack newObj = new Ack();
          ProtoReader.NoteObject(newObj, source);
          obj = newObj;
        }
        source.AppendExtensionData(obj);
      }
      if (obj == null)
      {
        Ack newObj = new Ack();
        ProtoReader.NoteObject(newObj, source);
        obj = newObj;
      }
      return obj;
    }

    /// <summary>
    /// Writes the single Ack.Opcode member as the varint 1.
    /// </summary>
    private static void Write(Ack.Opcode obj, ProtoWriter dest)
    {
      ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      if (obj == Ack.Opcode.OPCODE)
      {
        ProtoWriter.WriteInt32(1, dest);
      }
      else
      {
        ProtoWriter.ThrowEnumException(dest, obj);
      }
    }

    private static Ack.Opcode Read(Ack.Opcode obj, ProtoReader source)
    {
      Ack.Opcode result = default(Ack.Opcode);
      int number = source.ReadInt32();
      if (number == (int)Ack.Opcode.OPCODE)
      {
        result = Ack.Opcode.OPCODE;
      }
      else
      {
        source.ThrowEnumException(typeof(Ack.Opcode), number);
      }
      return result;
    }

    /// <summary>
    /// Writes AckSyncPhys with frame as an unconditional 32-bit varint in field 1.
    /// </summary>
    private static void Write(AckSyncPhys obj, ProtoWriter dest)
    {
      if (obj.GetType() != typeof(AckSyncPhys)) TypeModel.ThrowUnexpectedSubtype(typeof(AckSyncPhys), obj.GetType());
      uint tmp;
      tmp = obj.frame;
      ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      ProtoWriter.WriteUInt32(tmp, dest);
      ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads AckSyncPhys. Field 1 sets frame and every other field becomes extension data.
    /// </summary>
    private static AckSyncPhys Read(AckSyncPhys obj, ProtoReader source)
    {
      int field;
      while ((field = source.ReadFieldHeader()) > 0)
      {
        if (field == 1)
        {
          if (obj == null)
          {
            AckSyncPhys newObj = new AckSyncPhys();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
          }
          uint tmp;
          tmp = source.ReadUInt32();
          obj.frame = tmp;
        }
        else
        {
          if (obj == null)
          {
            AckSyncPhys newObj = new AckSyncPhys();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
          }
          source.AppendExtensionData(obj);
        }
      }
      if (obj == null)
      {
        AckSyncPhys newObj = new AckSyncPhys();
        ProtoReader.NoteObject(newObj, source);
        obj = newObj;
      }
      return obj;
    }

    /// <summary>
    /// Writes the single AckSyncPhys.Opcode member as the varint 182, which takes two bytes on the
    /// wire.
    /// </summary>
    private static void Write(AckSyncPhys.Opcode obj, ProtoWriter dest)
    {
      ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      if (obj == AckSyncPhys.Opcode.OPCODE)
      {
        ProtoWriter.WriteInt32(182, dest);
      }
      else
      {
        ProtoWriter.ThrowEnumException(dest, obj);
      }
    }

    private static AckSyncPhys.Opcode Read(AckSyncPhys.Opcode obj, ProtoReader source)
    {
      AckSyncPhys.Opcode result = default(AckSyncPhys.Opcode);
      int number = source.ReadInt32();
      if (number == (int)AckSyncPhys.Opcode.OPCODE)
      {
        result = AckSyncPhys.Opcode.OPCODE;
      }
      else
      {
        source.ThrowEnumException(typeof(AckSyncPhys.Opcode), number);
      }
      return result;
    }

    /// <summary>
    /// Writes ActiveShip's signed index in field 1 using zigzag encoding (SignedVariant).
    /// </summary>
    private static void Write(ActiveShip obj, ProtoWriter dest)
    {
      if (obj.GetType() != typeof(ActiveShip)) TypeModel.ThrowUnexpectedSubtype(typeof(ActiveShip), obj.GetType());
      int tmp;
      tmp = obj.index;
      // Zigzag maps small negative numbers to small varints. For example, -1 becomes 1 and takes a
      // single byte, while a plain varint for a negative int32 takes ten bytes.
      ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, dest);
      ProtoWriter.WriteInt32(tmp, dest);
      ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads ActiveShip. Field 1 is decoded as a zigzag integer into index, and other fields are
    /// kept as extension data.
    /// </summary>
    private static ActiveShip Read(ActiveShip obj, ProtoReader source)
    {
      int field;
      while ((field = source.ReadFieldHeader()) > 0)
      {
        if (field == 1)
        {
          if (obj == null)
          {
            ActiveShip newObj = new ActiveShip();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
          }
          // The hint makes ReadInt32 undo the zigzag mapping. Without it, a wire value of 1 would
          // be read as 1 instead of -1, and every index would come back wrong.
          source.Hint(global::ProtoBuf.WireType.SignedVariant);
          int tmp;
          tmp = source.ReadInt32();
          obj.index = tmp;
        }
        else
        {
          if (obj == null)
          {
            ActiveShip newObj = new ActiveShip();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
          }
          source.AppendExtensionData(obj);
        }
      }
      if (obj == null)
      {
        ActiveShip newObj = new ActiveShip();
        ProtoReader.NoteObject(newObj, source);
        obj = newObj;
      }
      return obj;
    }

    /// <summary>
    /// Writes the single ActiveShip.Opcode member as the varint 48.
    /// </summary>
    private static void Write(ActiveShip.Opcode obj, ProtoWriter dest)
    {
      ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      if (obj == ActiveShip.Opcode.OPCODE)
      {
        ProtoWriter.WriteInt32(48, dest);
      }
      else
      {
        ProtoWriter.ThrowEnumException(dest, obj);
      }
    }

    private static ActiveShip.Opcode Read(ActiveShip.Opcode obj, ProtoReader source)
    {
      ActiveShip.Opcode result = default(ActiveShip.Opcode);
      int number = source.ReadInt32();
      if (number == (int)ActiveShip.Opcode.OPCODE)
      {
        result = ActiveShip.Opcode.OPCODE;
      }
      else
      {
        source.ThrowEnumException(typeof(ActiveShip.Opcode), number);
      }
      return result;
    }

    /// <summary>
    /// Writes ActiveShipChanged with player in field 1 and ship_item_id in field 2 every time, and
    /// weapon_item_id in field 3 only when its Specified flag is set.
    /// </summary>
    private static void Write(ActiveShipChanged obj, ProtoWriter dest)
    {
      if (obj.GetType() != typeof(ActiveShipChanged)) TypeModel.ThrowUnexpectedSubtype(typeof(ActiveShipChanged), obj.GetType());
      uint tmp;
      tmp = obj.player;
      ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      ProtoWriter.WriteUInt32(tmp, dest);
      tmp = obj.ship_item_id;
      ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
      ProtoWriter.WriteUInt32(tmp, dest);
      // When weapon_item_idSpecified is false, field 3 is left out completely, which lets a
      // missing weapon be told apart from a weapon id of 0.
      if (obj.weapon_item_idSpecified)
      {
        tmp = obj.weapon_item_id;
        ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteUInt32(tmp, dest);
      }
      // Extension data is appended after the known fields, so any fields kept from an earlier read
      // are written back out after fields 1 to 3.
      ProtoWriter.AppendExtensionData(obj, dest);
    }
  }
}
