/*
 * Adds protobuf-net read and write routines for the data classes and their nested enums to the
 * Serializer type model, as static overloads chosen by argument type. Each class writer rejects
 * subclasses and then emits only the extension data the instance holds. Each class reader loops
 * over field headers, creates the instance when it first needs one, and appends every field to the
 * instance's extension store. Enum writers emit field 1 as a varint holding a fixed number for
 * each member, and enum readers map numbers back with a switch. Each writer and its reader use the
 * same table, and both throw on any value outside it.
 */
using Ocean.Data;
using ProtoBuf;
using ProtoBuf.Meta;
using System;

namespace Ocean.Proto
{
  public sealed partial class Serializer : TypeModel
  {
    /// <summary>
    /// Writes an Achievement body by replaying the extension data it holds, because the class
    /// declares no fields of its own.
    /// </summary>
    private static void Write(Ocean.Data.Achievement instance, ProtoWriter dest)
    {
      // The match must be exact: a subclass of Achievement fails here instead of being written as
      // its base, and a null instance fails earlier at GetType.
      if (instance.GetType() != typeof (Ocean.Data.Achievement))
        ThrowUnexpectedSubtype(typeof (Ocean.Data.Achievement), instance.GetType());

      ProtoWriter.AppendExtensionData((IExtensible) instance, dest);
    }

    /// <summary>
    /// Reads into an existing Achievement, merging further fields into it, or creates a new one
    /// when the caller passes null.
    /// </summary>
    private static Ocean.Data.Achievement Read(Ocean.Data.Achievement instance, ProtoReader source)
    {
      int field;
      // ReadFieldHeader returns 0 at the end of the message, so the loop consumes every field; the
      // field number is never inspected because nothing is mapped to it.
      while ((field = source.ReadFieldHeader()) > 0)
      {
        // The object is created inside the loop so that NoteObject records it before its first
        // field is stored.
        if(instance == null)
          ProtoReader.NoteObject(instance = new Ocean.Data.Achievement(), source);

        // Copies the current field, header and value, into the instance's extension store, which
        // also moves the reader past that field.
        source.AppendExtensionData((IExtensible) instance);
      }

      // Covers an empty message: the loop never runs, yet the caller still gets a new, empty
      // Achievement instead of null.
      if(instance == null)
        ProtoReader.NoteObject(instance = new Ocean.Data.Achievement(), source);

      return instance;
    }

    /// <summary>
    /// Emits the group as field 1 with varint wire type; for example CAPTAIN becomes the bytes 08
    /// 01, where 08 is field number 1 shifted left three bits with wire type 0.
    /// </summary>
    private static void Write(Ocean.Data.Achievement.Group instance, ProtoWriter dest)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      checked
      {
        switch (instance)
        {
          case Ocean.Data.Achievement.Group.COMBAT:
            ProtoWriter.WriteInt32(2, dest);
            break;
          case Ocean.Data.Achievement.Group.HEROIC:
            ProtoWriter.WriteInt32(3, dest);
            break;
          case Ocean.Data.Achievement.Group.ALL:
            ProtoWriter.WriteInt32(4, dest);
            break;
          case Ocean.Data.Achievement.Group.CAPTAIN:
            ProtoWriter.WriteInt32(1, dest);
            break;
          default:
            // A value with no named member, such as one cast from 0 or 5, throws instead of
            // writing an unknown number.
            ProtoWriter.ThrowEnumException(dest, (object) instance);
            break;
        }
      }
    }

    /// <summary>
    /// Decodes the varint of a field whose header the caller has already read; the numbers 1 to 4
    /// come back as the members the writer above gave them.
    /// </summary>
    private static Ocean.Data.Achievement.Group Read(Ocean.Data.Achievement.Group value, ProtoReader source)
    {
      // Starts at default so the local is definitely assigned on the throw path as well, where no
      // case sets it.
      var group = default (Ocean.Data.Achievement.Group);
      int number = source.ReadInt32();

      switch (number)
      {
        case 1:
          group = Ocean.Data.Achievement.Group.CAPTAIN;
          break;
        case 2:
          group = Ocean.Data.Achievement.Group.COMBAT;
          break;
        case 3:
          group = Ocean.Data.Achievement.Group.HEROIC;
          break;
        case 4:
          group = Ocean.Data.Achievement.Group.ALL;
          break;
        default:
          // Any number outside 1 to 4, including 0 and negatives, stops the read.
          source.ThrowEnumException(typeof (Ocean.Data.Achievement.Group), number);
          break;
      }

      return group;
    }

    /// <summary>
    /// Only a plain AuthMethod passes the check, and its output consists solely of the extension
    /// data gathered by Read.
    /// </summary>
    private static void Write(AuthMethod instance, ProtoWriter dest)
    {
      if (instance.GetType() != typeof (AuthMethod))
        ThrowUnexpectedSubtype(typeof (AuthMethod), instance.GetType());

      ProtoWriter.AppendExtensionData((IExtensible) instance, dest);
    }

    /// <summary>
    /// Merges into a supplied AuthMethod or builds one; every field goes to the extension store, so
    /// all of a message's fields are kept for writing back.
    /// </summary>
    private static AuthMethod Read(AuthMethod instance, ProtoReader source)
    {
      int field;
      while ((field = source.ReadFieldHeader()) > 0)
      {
        if(instance == null)
          ProtoReader.NoteObject(instance = new AuthMethod(), source);

        source.AppendExtensionData((IExtensible) instance);
      }

      // Ensures a non-null result even when the stream holds no field for this message.
      if(instance == null)
        ProtoReader.NoteObject(instance = new AuthMethod(), source);

      return instance;
    }

    /// <summary>
    /// Maps the members to 1 through 6, with OCEAN as 1 and FACE_BOOK as 6, so each value fits in
    /// one byte after the 08 tag.
    /// </summary>
    private static void Write(AuthMethod.Method instance, ProtoWriter dest)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      checked
      {
        switch (instance)
        {
          case AuthMethod.Method.HATCH:
            ProtoWriter.WriteInt32(2, dest);
            break;
          case AuthMethod.Method.DEVICE:
            ProtoWriter.WriteInt32(3, dest);
            break;
          case AuthMethod.Method.GAME_CENTER:
            ProtoWriter.WriteInt32(4, dest);
            break;
          case AuthMethod.Method.GOOGLE_PLAY:
            ProtoWriter.WriteInt32(5, dest);
            break;
          case AuthMethod.Method.FACE_BOOK:
            ProtoWriter.WriteInt32(6, dest);
            break;
          case AuthMethod.Method.OCEAN:
            ProtoWriter.WriteInt32(1, dest);
            break;
          default:
            // The field-1 header is already in dest when this throws, because it was written
            // before the switch.
            ProtoWriter.ThrowEnumException(dest, (object) instance);
            break;
        }
      }
    }

    /// <summary>
    /// Uses the writer's table in reverse; a stored 3, for example, comes back as DEVICE.
    /// </summary>
    private static AuthMethod.Method Read(AuthMethod.Method value, ProtoReader source)
    {
      var method = default (AuthMethod.Method);
      int number = source.ReadInt32();

      switch (number)
      {
        case 1:
          method = AuthMethod.Method.OCEAN;
          break;
        case 2:
          method = AuthMethod.Method.HATCH;
          break;
        case 3:
          method = AuthMethod.Method.DEVICE;
          break;
        case 4:
          method = AuthMethod.Method.GAME_CENTER;
          break;
        case 5:
          method = AuthMethod.Method.GOOGLE_PLAY;
          break;
        case 6:
          method = AuthMethod.Method.FACE_BOOK;
          break;
        default:
          // Numbers outside 1 to 6 raise an enum exception carrying AuthMethod.Method and the
          // number that was read.
          source.ThrowEnumException(typeof (AuthMethod.Method), number);
          break;
      }

      return method;
    }

    /// <summary>
    /// Writes only the stored extension fields, and throws through ThrowUnexpectedSubtype for any
    /// type derived from BanCriteria.
    /// </summary>
    private static void Write(BanCriteria instance, ProtoWriter dest)
    {
      if (instance.GetType() != typeof (BanCriteria))
        ThrowUnexpectedSubtype(typeof (BanCriteria), instance.GetType());

      ProtoWriter.AppendExtensionData((IExtensible) instance, dest);
    }

    /// <summary>
    /// Builds or merges a BanCriteria, storing every incoming field unparsed so that Write can emit
    /// it again.
    /// </summary>
    private static BanCriteria Read(BanCriteria instance, ProtoReader source)
    {
      int field;
      while ((field = source.ReadFieldHeader()) > 0)
      {
        if(instance == null)
          ProtoReader.NoteObject(instance = new BanCriteria(), source);

        source.AppendExtensionData((IExtensible) instance);
      }

      if(instance == null)
        ProtoReader.NoteObject(instance = new BanCriteria(), source);

      return instance;
    }

    /// <summary>
    /// Criteria values go out under field 1 as 1 to 5, with USER_ID as 1; GOOGLE_PLAY_ID, for
    /// example, writes 08 05.
    /// </summary>
    private static void Write(BanCriteria.Criteria instance, ProtoWriter dest)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      checked
      {
        switch (instance)
        {
          case BanCriteria.Criteria.DEVICE_ID:
            ProtoWriter.WriteInt32(2, dest);
            break;
          case BanCriteria.Criteria.HATCH_ID:
            ProtoWriter.WriteInt32(3, dest);
            break;
          case BanCriteria.Criteria.GAME_CENTER_ID:
            ProtoWriter.WriteInt32(4, dest);
            break;
          case BanCriteria.Criteria.GOOGLE_PLAY_ID:
            ProtoWriter.WriteInt32(5, dest);
            break;
          case BanCriteria.Criteria.USER_ID:
            ProtoWriter.WriteInt32(1, dest);
            break;
          default:
            ProtoWriter.ThrowEnumException(dest, (object) instance);
            break;
        }
      }
    }

    /// <summary>
    /// A stored 2 yields DEVICE_ID, and anything other than 1 to 5 throws.
    /// </summary>
    private static BanCriteria.Criteria Read(BanCriteria.Criteria value, ProtoReader source)
    {
      var criteria = default (BanCriteria.Criteria);
      int number = source.ReadInt32();

      switch (number)
      {
        case 1:
          criteria = BanCriteria.Criteria.USER_ID;
          break;
        case 2:
          criteria = BanCriteria.Criteria.DEVICE_ID;
          break;
        case 3:
          criteria = BanCriteria.Criteria.HATCH_ID;
          break;
        case 4:
          criteria = BanCriteria.Criteria.GAME_CENTER_ID;
          break;
        case 5:
          criteria = BanCriteria.Criteria.GOOGLE_PLAY_ID;
          break;
        default:
          source.ThrowEnumException(typeof (BanCriteria.Criteria), number);
          break;
      }

      return criteria;
    }

    /// <summary>
    /// Rejects subclasses of BoxContent, then writes back whatever extension fields the instance
    /// holds.
    /// </summary>
    private static void Write(BoxContent instance, ProtoWriter dest)
    {
      if (instance.GetType() != typeof (BoxContent))
        ThrowUnexpectedSubtype(typeof (BoxContent), instance.GetType());

      ProtoWriter.AppendExtensionData((IExtensible) instance, dest);
    }

    /// <summary>
    /// Each header read adds its field to the extension data; a null instance is created at the
    /// first field, or after the loop if the message is empty.
    /// </summary>
    private static BoxContent Read(BoxContent instance, ProtoReader source)
    {
      int field;
      while ((field = source.ReadFieldHeader()) > 0)
      {
        if(instance == null)
          ProtoReader.NoteObject(instance = new BoxContent(), source);

        source.AppendExtensionData((IExtensible) instance);
      }

      if(instance == null)
        ProtoReader.NoteObject(instance = new BoxContent(), source);

      return instance;
    }

    /// <summary>
    /// Maps only two members, CATALOG as 1 and BUNDLE as 2, each written after the field-1 varint
    /// header.
    /// </summary>
    private static void Write(BoxContent.Type instance, ProtoWriter dest)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      checked
      {
        switch (instance)
        {
          case BoxContent.Type.BUNDLE:
            ProtoWriter.WriteInt32(2, dest);
            break;
          case BoxContent.Type.CATALOG:
            ProtoWriter.WriteInt32(1, dest);
            break;
          default:
            ProtoWriter.ThrowEnumException(dest, (object) instance);
            break;
        }
      }
    }

    /// <summary>
    /// Returns CATALOG for 1 and BUNDLE for 2; 0, 3 or any other number throws.
    /// </summary>
    private static BoxContent.Type Read(BoxContent.Type value, ProtoReader source)
    {
      var type = default (BoxContent.Type);
      int number = source.ReadInt32();

      switch (number)
      {
        case 1:
          type = BoxContent.Type.CATALOG;
          break;
        case 2:
          type = BoxContent.Type.BUNDLE;
          break;
        default:
          source.ThrowEnumException(typeof (BoxContent.Type), number);
          break;
      }

      return type;
    }

    /// <summary>
    /// Confirms the object is exactly BundleDistribution, then emits only its stored extension
    /// fields.
    /// </summary>
    private static void Write(BundleDistribution instance, ProtoWriter dest)
    {
      if (instance.GetType() != typeof (BundleDistribution))
        ThrowUnexpectedSubtype(typeof (BundleDistribution), instance.GetType());

      ProtoWriter.AppendExtensionData((IExtensible) instance, dest);
    }

    /// <summary>
    /// Follows the same read loop as the other classes: consume headers until 0, put each field in
    /// the extension store, and never return null.
    /// </summary>
    private static BundleDistribution Read(BundleDistribution instance, ProtoReader source)
    {
      int field;
      while ((field = source.ReadFieldHeader()) > 0)
      {
        if(instance == null)
          ProtoReader.NoteObject(instance = new BundleDistribution(), source);

        source.AppendExtensionData((IExtensible) instance);
      }

      if(instance == null)
        ProtoReader.NoteObject(instance = new BundleDistribution(), source);

      return instance;
    }

    /// <summary>
    /// NONE is written as 1 and NORMAL as 2, so the member named NONE still has a non-zero number
    /// on the wire.
    /// </summary>
    private static void Write(BundleDistribution.Type instance, ProtoWriter dest)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      checked
      {
        switch (instance)
        {
          case BundleDistribution.Type.NORMAL:
            ProtoWriter.WriteInt32(2, dest);
            break;
          case BundleDistribution.Type.NONE:
            ProtoWriter.WriteInt32(1, dest);
            break;
          default:
            ProtoWriter.ThrowEnumException(dest, (object) instance);
            break;
        }
      }
    }

    /// <summary>
    /// A 0 read from the wire throws instead of returning the local's starting default.
    /// </summary>
    private static BundleDistribution.Type Read(BundleDistribution.Type value, ProtoReader source)
    {
      var type = default (BundleDistribution.Type);
      int number = source.ReadInt32();

      switch (number)
      {
        case 1:
          type = BundleDistribution.Type.NONE;
          break;
        case 2:
          type = BundleDistribution.Type.NORMAL;
          break;
        default:
          source.ThrowEnumException(typeof (BundleDistribution.Type), number);
          break;
      }

      return type;
    }

    /// <summary>
    /// Constants carries no fields of its own, so its body on the wire is only the extension data
    /// kept from an earlier read.
    /// </summary>
    private static void Write(Ocean.Data.Constants instance, ProtoWriter dest)
    {
      if (instance.GetType() != typeof (Ocean.Data.Constants))
        ThrowUnexpectedSubtype(typeof (Ocean.Data.Constants), instance.GetType());

      ProtoWriter.AppendExtensionData((IExtensible) instance, dest);
    }

    /// <summary>
    /// Creates or fills a Constants from a message and keeps every field as extension data; an
    /// empty message returns a new instance.
    /// </summary>
    private static Ocean.Data.Constants Read(Ocean.Data.Constants instance, ProtoReader source)
    {
      int field;
      while ((field = source.ReadFieldHeader()) > 0)
      {
        if(instance == null)
          ProtoReader.NoteObject(instance = new Ocean.Data.Constants(), source);

        source.AppendExtensionData((IExtensible) instance);
      }

      if(instance == null)
        ProtoReader.NoteObject(instance = new Ocean.Data.Constants(), source);

      return instance;
    }

    /// <summary>
    /// Writes each of the twenty mapped members as a varint under field 1, so the width depends on
    /// the number: 8 takes one byte, 642908 three, and 1000000000 five.
    /// </summary>
    private static void Write(Ocean.Data.Constants.Dummy instance, ProtoWriter dest)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      checked
      {
        switch (instance)
        {
          case Ocean.Data.Constants.Dummy.CREW_PERK_BASE:
            ProtoWriter.WriteInt32(200000, dest);
            break;
          case Ocean.Data.Constants.Dummy.EFFECT_PERK_BASE:
            ProtoWriter.WriteInt32(300000, dest);
            break;
          case Ocean.Data.Constants.Dummy.ITEM_PERK_BASE:
            ProtoWriter.WriteInt32(400000, dest);
            break;
          case Ocean.Data.Constants.Dummy.ITEM_BOX_BASE:
            ProtoWriter.WriteInt32(500000, dest);
            break;
          // Negative numbers are sign-extended to 64 bits before varint encoding, so -2 here, and
          // -3 and -1 below, each take ten bytes.
          case Ocean.Data.Constants.Dummy.OVERFLOW_CONTEXT:
            ProtoWriter.WriteInt32(-2, dest);
            break;
          case Ocean.Data.Constants.Dummy.INVALID_CONTEXT:
            ProtoWriter.WriteInt32(-3, dest);
            break;
          case Ocean.Data.Constants.Dummy.SHIP_CONTEXT_HIGH:
            // 65535 is above 16383, the largest two-byte varint, so it is written in three bytes.
            ProtoWriter.WriteInt32(65535, dest);
            break;
          case Ocean.Data.Constants.Dummy.INVENTORY_CONTEXT:
            ProtoWriter.WriteInt32(-1, dest);
            break;
          case Ocean.Data.Constants.Dummy.ITEM_LEVELS:
            ProtoWriter.WriteInt32(10, dest);
            break;
          case Ocean.Data.Constants.Dummy.GRAVITY:
            ProtoWriter.WriteInt32(642908, dest);
            break;
          case Ocean.Data.Constants.Dummy.MAX_USER_ID:
            ProtoWriter.WriteInt32(1000000000, dest);
            break;
          case Ocean.Data.Constants.Dummy.BUNDLE_MAX_ITEMS_SOFT:
            ProtoWriter.WriteInt32(8, dest);
            break;
          case Ocean.Data.Constants.Dummy.MAX_EVOLUTION_MATERIALS:
            ProtoWriter.WriteInt32(5, dest);
            break;
          case Ocean.Data.Constants.Dummy.MAX_CREW_LEVELS_SOFT:
            ProtoWriter.WriteInt32(30, dest);
            break;
          case Ocean.Data.Constants.Dummy.MAX_TEAMS_SOFT:
            ProtoWriter.WriteInt32(2, dest);
            break;
          case Ocean.Data.Constants.Dummy.MAX_FUSION_MATERIALS:
            ProtoWriter.WriteInt32(14, dest);
            break;
          case Ocean.Data.Constants.Dummy.MAX_FLEET_SIZE:
            ProtoWriter.WriteInt32(7, dest);
            break;
          case Ocean.Data.Constants.Dummy.SHOP_ROW_SIZE:
            ProtoWriter.WriteInt32(12, dest);
            break;
          case Ocean.Data.Constants.Dummy.SHIP_BASE:
            ProtoWriter.WriteInt32(100000, dest);
            break;
          // ITEM_BASE writes 0, which still produces the header followed by a single zero byte
          // instead of leaving the field out.
          case Ocean.Data.Constants.Dummy.ITEM_BASE:
            ProtoWriter.WriteInt32(0, dest);
            break;
          default:
            ProtoWriter.ThrowEnumException(dest, (object) instance);
            break;
        }
      }
    }

    /// <summary>
    /// Decodes field 1's varint with the writer's table; the ten-byte varint for -1 reads back as
    /// -1 and maps to INVENTORY_CONTEXT.
    /// </summary>
    private static Ocean.Data.Constants.Dummy Read(Ocean.Data.Constants.Dummy value, ProtoReader source)
    {
      var dummy = default (Ocean.Data.Constants.Dummy);
      int number = source.ReadInt32();

      switch (number)
      {
        // The cases are not in numeric order, but each number appears only once, so every number
        // maps to a single member.
        case 0:
          dummy = Ocean.Data.Constants.Dummy.ITEM_BASE;
          break;
        case 100000:
          dummy = Ocean.Data.Constants.Dummy.SHIP_BASE;
          break;
        case 200000:
          dummy = Ocean.Data.Constants.Dummy.CREW_PERK_BASE;
          break;
        case 300000:
          dummy = Ocean.Data.Constants.Dummy.EFFECT_PERK_BASE;
          break;
        case 400000:
          dummy = Ocean.Data.Constants.Dummy.ITEM_PERK_BASE;
          break;
        case 500000:
          dummy = Ocean.Data.Constants.Dummy.ITEM_BOX_BASE;
          break;
        case -1:
          dummy = Ocean.Data.Constants.Dummy.INVENTORY_CONTEXT;
          break;
        case -2:
          dummy = Ocean.Data.Constants.Dummy.OVERFLOW_CONTEXT;
          break;
        case -3:
          dummy = Ocean.Data.Constants.Dummy.INVALID_CONTEXT;
          break;
        case 65535:
          dummy = Ocean.Data.Constants.Dummy.SHIP_CONTEXT_HIGH;
          break;
        case 10:
          dummy = Ocean.Data.Constants.Dummy.ITEM_LEVELS;
          break;
        case 642908:
          dummy = Ocean.Data.Constants.Dummy.GRAVITY;
          break;
        case 1000000000:
          dummy = Ocean.Data.Constants.Dummy.MAX_USER_ID;
          break;
        case 5:
          dummy = Ocean.Data.Constants.Dummy.MAX_EVOLUTION_MATERIALS;
          break;
        case 30:
          dummy = Ocean.Data.Constants.Dummy.MAX_CREW_LEVELS_SOFT;
          break;
        case 8:
          dummy = Ocean.Data.Constants.Dummy.BUNDLE_MAX_ITEMS_SOFT;
          break;
        case 2:
          dummy = Ocean.Data.Constants.Dummy.MAX_TEAMS_SOFT;
          break;
        case 14:
          dummy = Ocean.Data.Constants.Dummy.MAX_FUSION_MATERIALS;
          break;
        case 7:
          dummy = Ocean.Data.Constants.Dummy.MAX_FLEET_SIZE;
          break;
        case 12:
          dummy = Ocean.Data.Constants.Dummy.SHOP_ROW_SIZE;
          break;
        default:
          // Any number not among the twenty listed, such as 1 or 3, throws.
          source.ThrowEnumException(typeof (Ocean.Data.Constants.Dummy), number);
          break;
      }

      return dummy;
    }

    /// <summary>
    /// Checks the type, then replays the extension data, as for the other message classes; there is
    /// nothing else to write.
    /// </summary>
    private static void Write(EffectsCondition instance, ProtoWriter dest)
    {
      if (instance.GetType() != typeof (EffectsCondition))
        ThrowUnexpectedSubtype(typeof (EffectsCondition), instance.GetType());

      ProtoWriter.AppendExtensionData((IExtensible) instance, dest);
    }

    /// <summary>
    /// Reads fields until ReadFieldHeader gives 0 and appends each one to the extension store of
    /// the given or newly created instance.
    /// </summary>
    private static EffectsCondition Read(EffectsCondition instance, ProtoReader source)
    {
      int field;
      while ((field = source.ReadFieldHeader()) > 0)
      {
        if(instance == null)
          ProtoReader.NoteObject(instance = new EffectsCondition(), source);

        source.AppendExtensionData((IExtensible) instance);
      }

      if(instance == null)
        ProtoReader.NoteObject(instance = new EffectsCondition(), source);

      return instance;
    }

    /// <summary>
    /// Writes the condition as field 1; the table covers 0, 1, 2 and 5 to 13, with 3 and 4 unused.
    /// </summary>
    private static void Write(EffectsCondition.Condition instance, ProtoWriter dest)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      checked
      {
        switch (instance)
        {
          case EffectsCondition.Condition.HIDDEN_SELF:
            ProtoWriter.WriteInt32(1, dest);
            break;
          case EffectsCondition.Condition.HIDDEN_TARGET:
            ProtoWriter.WriteInt32(2, dest);
            break;
          case EffectsCondition.Condition.MOVING:
            ProtoWriter.WriteInt32(5, dest);
            break;
          case EffectsCondition.Condition.STANDING:
            ProtoWriter.WriteInt32(6, dest);
            break;
          case EffectsCondition.Condition.PROJECTILE:
            ProtoWriter.WriteInt32(7, dest);
            break;
          case EffectsCondition.Condition.TARGET_BUFFED:
            ProtoWriter.WriteInt32(8, dest);
            break;
          case EffectsCondition.Condition.SOURCE_BUFFED:
            ProtoWriter.WriteInt32(9, dest);
            break;
          case EffectsCondition.Condition.EFFECT:
            ProtoWriter.WriteInt32(10, dest);
            break;
          case EffectsCondition.Condition.MIN_LIFETIME:
            ProtoWriter.WriteInt32(11, dest);
            break;
          case EffectsCondition.Condition.MIN_DISTANCE:
            ProtoWriter.WriteInt32(12, dest);
            break;
          case EffectsCondition.Condition.MAX_DISTANCE:
            ProtoWriter.WriteInt32(13, dest);
            break;
          // NONE is written explicitly as 0 after the header, so a NONE condition still appears on
          // the wire.
          case EffectsCondition.Condition.NONE:
            ProtoWriter.WriteInt32(0, dest);
            break;
          default:
            ProtoWriter.ThrowEnumException(dest, (object) instance);
            break;
        }
      }
    }

    /// <summary>
    /// Maps 0 to NONE, 1 and 2 to the two hidden conditions, and 5 to 13 to the rest; a 3 or 4 read
    /// from the stream throws.
    /// </summary>
    private static EffectsCondition.Condition Read(EffectsCondition.Condition value, ProtoReader source)
    {
      var condition = default (EffectsCondition.Condition);
      int number = source.ReadInt32();
      switch (number) {
        case 0:
          condition = EffectsCondition.Condition.NONE;
          break;
        case 1:
          condition = EffectsCondition.Condition.HIDDEN_SELF;
          break;
        case 2:
          condition = EffectsCondition.Condition.HIDDEN_TARGET;
          break;
        case 5:
          condition = EffectsCondition.Condition.MOVING;
          break;
        case 6:
          condition = EffectsCondition.Condition.STANDING;
          break;
        case 7:
          condition = EffectsCondition.Condition.PROJECTILE;
          break;
        case 8:
          condition = EffectsCondition.Condition.TARGET_BUFFED;
          break;
        case 9:
          condition = EffectsCondition.Condition.SOURCE_BUFFED;
          break;
        case 10:
          condition = EffectsCondition.Condition.EFFECT;
          break;
        case 11:
          condition = EffectsCondition.Condition.MIN_LIFETIME;
          break;
        case 12:
          condition = EffectsCondition.Condition.MIN_DISTANCE;
          break;
        case 13:
          condition = EffectsCondition.Condition.MAX_DISTANCE;
          break;
        default:
          source.ThrowEnumException(typeof (EffectsCondition.Condition), number);
          break;
      }
      return condition;
    }

    /// <summary>
    /// EffectsProcAction has no enum and no fields, so this pair of routines only moves extension
    /// data in and out.
    /// </summary>
    private static void Write(EffectsProcAction instance, ProtoWriter dest)
    {
      if (instance.GetType() != typeof (EffectsProcAction))
        ThrowUnexpectedSubtype(typeof (EffectsProcAction), instance.GetType());

      ProtoWriter.AppendExtensionData((IExtensible) instance, dest);
    }

    /// <summary>
    /// Returns the supplied instance with the new fields appended, or a new instance when null was
    /// passed.
    /// </summary>
    private static EffectsProcAction Read(EffectsProcAction instance, ProtoReader source)
    {
      int field;
      while ((field = source.ReadFieldHeader()) > 0)
      {
        if(instance == null)
          ProtoReader.NoteObject(instance = new EffectsProcAction(), source);

        source.AppendExtensionData((IExtensible) instance);
      }

      // Without this step, an empty message read into a null instance would return null.
      if(instance == null)
        ProtoReader.NoteObject(instance = new EffectsProcAction(), source);

      return instance;
    }
  }
}
