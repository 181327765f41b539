/*
 * Converts a set of message classes to and from the protobuf wire format by hand, as part of a
 * Serializer model built on protobuf-net's TypeModel. Each message has a Write and a Read. Write
 * emits the known fields in field-number order, then any unknown fields kept from an earlier read.
 * Read loops over field headers and merges values into the instance it is given, or into one it
 * creates on the first field. Each nested Opcode enum gets its own pair that maps its one member
 * to a fixed integer and throws on anything else. The Status and Provider enums have similar
 * standalone pairs whose numbers repeat the mappings inside their message methods, so a reader and
 * a writer must change together.
 */
using ProtoBuf;
using ProtoBuf.Meta;

namespace Ocean.Proto
{
  public sealed partial class Serializer : TypeModel
  {
    /// <summary>
    /// Writes a HealthChange body. object_id and amount are always written. source_player and crit
    /// are written only when their Specified flags are set, so a reader can tell an absent optional
    /// field from one holding zero or false.
    /// </summary>
    private static void Write(HealthChange obj, ProtoWriter dest)
    {
      // The exact-type check rejects subclasses: only HealthChange's own fields would be written,
      // and anything a subclass adds would be lost without notice.
      if (((object) obj).GetType() != typeof (HealthChange)) ThrowUnexpectedSubtype(typeof (HealthChange), ((object) obj).GetType());
      {
        uint tmp = obj.object_id;
        // Field 1 is emitted even when object_id is 0, so every written HealthChange carries it
        // and costs at least two bytes.
        ProtoWriter.WriteFieldHeader((int) 1, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(tmp, dest);
      }
      {
        int tmp = obj.amount;
        // SignedVariant means zigzag encoding. -1 goes out as 1, 1 as 2 and -2 as 3, so small
        // negative amounts take one byte instead of ten. The reader must apply the same hint.
        ProtoWriter.WriteFieldHeader((int) 2, WireType.SignedVariant, dest);
        ProtoWriter.WriteInt32(tmp, dest);
      }
      // The flag alone decides. A source_player of 0 with the flag set is still written, and a
      // nonzero one without the flag is dropped.
      if (obj.source_playerSpecified)
      {
        uint tmp = obj.source_player;
        ProtoWriter.WriteFieldHeader((int) 3, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(tmp, dest);
      }
      if (obj.critSpecified)
      {
        bool tmp = obj.crit;
        ProtoWriter.WriteFieldHeader((int) 4, WireType.Variant, dest);
        ProtoWriter.WriteBoolean(tmp, dest);
      }
      // Unknown fields kept by Read's default branch are appended last. A read followed by a write
      // therefore forwards fields this code does not itself understand.
      ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Merges fields from the stream into obj, or into a new HealthChange when obj is null. Fields
    /// absent from the stream keep the values obj already had, and a field that appears twice ends
    /// with its last value.
    /// </summary>
    private static HealthChange Read(HealthChange obj, ProtoReader source)
    {
      int tmp;
      // ReadFieldHeader returns 0 at the end of the message body, which ends the loop; any
      // positive field number is handled by the switch.
      while ((tmp = source.ReadFieldHeader()) > 0)
        switch (tmp)
        {
          case 1:
            // The instance is created on the first field seen and registered with NoteObject so
            // the reader can track it. Every case repeats the null check because any field may
            // arrive first.
            if (obj == null) ProtoReader.NoteObject(obj = new HealthChange(), source);
            {
              uint tmp0 = source.ReadUInt32();
              obj.object_id = tmp0;
            }
            break;
          case 2:
            if (obj == null) ProtoReader.NoteObject(obj = new HealthChange(), source);
            // Without this hint the zigzag value would be taken as a plain varint. A written -1
            // arrives as 1 and would then be read back as +1.
            source.Hint(WireType.SignedVariant);
            {
              int tmp0 = source.ReadInt32();
              obj.amount = tmp0;
            }
            break;
          case 3:
            if (obj == null) ProtoReader.NoteObject(obj = new HealthChange(), source);
            {
              uint tmp0 = source.ReadUInt32();
              obj.source_player = tmp0;
              // Setting the flag here matches the writer's check, so a source_player that was read
              // is written again on the next Write.
              obj.source_playerSpecified = true;
            }
            break;
          case 4:
            if (obj == null) ProtoReader.NoteObject(obj = new HealthChange(), source);
            {
              bool tmp0 = source.ReadBoolean();
              obj.crit = tmp0;
              // The same pairing as for source_player: a crit that was read, even false, keeps its
              // flag and is written back out.
              obj.critSpecified = true;
            }
            break;
          default:
            if (obj == null) ProtoReader.NoteObject(obj = new HealthChange(), source);
            // Unrecognised field numbers are stored on the object instead of being dropped, which
            // lets Write re-emit them unchanged.
            source.AppendExtensionData(obj);
            break;
        }
      // An empty message body still yields an object, so Read never returns null even when no
      // field arrived.
      if (obj == null) ProtoReader.NoteObject(obj = new HealthChange(), source);
      return obj;
    }


    /// <summary>
    /// Writes the message's opcode enum as field 1. OPCODE is the only mapped member and goes out
    /// as 49; any other value throws instead of writing a number.
    /// </summary>
    private static void Write(HealthChange.Opcode e, ProtoWriter dest)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      switch (e)
      {
        case HealthChange.Opcode.OPCODE: ProtoWriter.WriteInt32(49, dest); break;
        default: ProtoWriter.ThrowEnumException(dest, e); break;
      }
    }

    /// <summary>
    /// Reads only the varint value, with no field header, and accepts just 49. The ignore parameter
    /// serves only to select this overload by type.
    /// </summary>
    private static HealthChange.Opcode Read(HealthChange.Opcode ignore, ProtoReader source)
    {
      // The default is a placeholder. Every path that returns has assigned OPCODE, because any
      // other value throws first.
      HealthChange.Opcode result = default (HealthChange.Opcode);
      int val = source.ReadInt32();
      switch (val)
      {
        case 49: result = HealthChange.Opcode.OPCODE; break;
        default: source.ThrowEnumException(typeof (HealthChange.Opcode), val); break;
      }
      return result;
    }

    /// <summary>
    /// Hello has no declared fields, so its body is only the unknown fields a previous Read kept. A
    /// newly constructed Hello writes nothing.
    /// </summary>
    private static void Write(Hello obj, ProtoWriter dest)
    {
      if (((object) obj).GetType() != typeof (Hello)) ThrowUnexpectedSubtype(typeof (Hello), ((object) obj).GetType());
      ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Every field in a Hello is unknown here and goes into extension data. An empty body still
    /// returns a new Hello, never null.
    /// </summary>
    private static Hello Read(Hello obj, ProtoReader source)
    {
      int tmp;
      while ((tmp = source.ReadFieldHeader()) > 0)
        switch (tmp)
        {
          default:
            if (obj == null) ProtoReader.NoteObject(obj = new Hello(), source);
            source.AppendExtensionData(obj);
            break;
        }
      if (obj == null) ProtoReader.NoteObject(obj = new Hello(), source);
      return obj;
    }


    /// <summary>
    /// Here OPCODE maps to 0. It is still written out explicitly, header and value, rather than
    /// omitted as a zero.
    /// </summary>
    private static void Write(Hello.Opcode e, ProtoWriter dest)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      switch (e)
      {
        case Hello.Opcode.OPCODE: ProtoWriter.WriteInt32(0, dest); break;
        default: ProtoWriter.ThrowEnumException(dest, e); break;
      }
    }

    /// <summary>
    /// Accepts only 0. A value meant for another message's opcode, such as 149, throws here instead
    /// of being taken as a Hello opcode.
    /// </summary>
    private static Hello.Opcode Read(Hello.Opcode ignore, ProtoReader source)
    {
      Hello.Opcode result = default (Hello.Opcode);
      int val = source.ReadInt32();
      switch (val)
      {
        case 0: result = Hello.Opcode.OPCODE; break;
        default: source.ThrowEnumException(typeof (Hello.Opcode), val); break;
      }
      return result;
    }

    /// <summary>
    /// HurryCrewTraining carries one always-written crew_member_id as field 1, followed by any kept
    /// unknown fields; a 0 id is still written.
    /// </summary>
    private static void Write(HurryCrewTraining obj, ProtoWriter dest)
    {
      if (((object) obj).GetType() != typeof (HurryCrewTraining)) ThrowUnexpectedSubtype(typeof (HurryCrewTraining), ((object) obj).GetType());
      {
        uint tmp = obj.crew_member_id;
        ProtoWriter.WriteFieldHeader((int) 1, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(tmp, dest);
      }
      ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Field 1 sets crew_member_id. If it is absent, a new object keeps its constructed value and a
    /// passed-in object keeps its current one.
    /// </summary>
    private static HurryCrewTraining Read(HurryCrewTraining obj, ProtoReader source)
    {
      int tmp;
      while ((tmp = source.ReadFieldHeader()) > 0)
        switch (tmp)
        {
          case 1:
            if (obj == null) ProtoReader.NoteObject(obj = new HurryCrewTraining(), source);
            {
              uint tmp0 = source.ReadUInt32();
              obj.crew_member_id = tmp0;
            }
            break;
          default:
            if (obj == null) ProtoReader.NoteObject(obj = new HurryCrewTraining(), source);
            source.AppendExtensionData(obj);
            break;
        }
      if (obj == null) ProtoReader.NoteObject(obj = new HurryCrewTraining(), source);
      return obj;
    }


    /// <summary>
    /// OPCODE is written as 149 under field 1; every other enum value throws.
    /// </summary>
    private static void Write(HurryCrewTraining.Opcode e, ProtoWriter dest)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      switch (e)
      {
        case HurryCrewTraining.Opcode.OPCODE: ProtoWriter.WriteInt32(149, dest); break;
        default: ProtoWriter.ThrowEnumException(dest, e); break;
      }
    }

    /// <summary>
    /// Reads a bare value and maps only 149 back to OPCODE.
    /// </summary>
    private static HurryCrewTraining.Opcode Read(HurryCrewTraining.Opcode ignore, ProtoReader source)
    {
      HurryCrewTraining.Opcode result = default (HurryCrewTraining.Opcode);
      int val = source.ReadInt32();
      switch (val)
      {
        case 149: result = HurryCrewTraining.Opcode.OPCODE; break;
        default: source.ThrowEnumException(typeof (HurryCrewTraining.Opcode), val); break;
      }
      return result;
    }

    /// <summary>
    /// HurryRespec has the same layout as HurryCrewTraining, one crew_member_id in field 1. The two
    /// bodies encode identically, so nothing in the body itself shows which message it is.
    /// </summary>
    private static void Write(HurryRespec obj, ProtoWriter dest)
    {
      if (((object) obj).GetType() != typeof (HurryRespec)) ThrowUnexpectedSubtype(typeof (HurryRespec), ((object) obj).GetType());
      {
        uint tmp = obj.crew_member_id;
        ProtoWriter.WriteFieldHeader((int) 1, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(tmp, dest);
      }
      ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Same merge rules as the other readers: lazy creation, last value wins for a repeated field
    /// 1, and unknown fields are preserved.
    /// </summary>
    private static HurryRespec Read(HurryRespec obj, ProtoReader source)
    {
      int tmp;
      while ((tmp = source.ReadFieldHeader()) > 0)
        switch (tmp)
        {
          case 1:
            if (obj == null) ProtoReader.NoteObject(obj = new HurryRespec(), source);
            {
              uint tmp0 = source.ReadUInt32();
              obj.crew_member_id = tmp0;
            }
            break;
          default:
            if (obj == null) ProtoReader.NoteObject(obj = new HurryRespec(), source);
            source.AppendExtensionData(obj);
            break;
        }
      if (obj == null) ProtoReader.NoteObject(obj = new HurryRespec(), source);
      return obj;
    }


    /// <summary>
    /// OPCODE goes out as 158 under field 1.
    /// </summary>
    private static void Write(HurryRespec.Opcode e, ProtoWriter dest)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      switch (e)
      {
        case HurryRespec.Opcode.OPCODE: ProtoWriter.WriteInt32(158, dest); break;
        default: ProtoWriter.ThrowEnumException(dest, e); break;
      }
    }

    /// <summary>
    /// Only 158 maps back to OPCODE; anything else throws.
    /// </summary>
    private static HurryRespec.Opcode Read(HurryRespec.Opcode ignore, ProtoReader source)
    {
      HurryRespec.Opcode result = default (HurryRespec.Opcode);
      int val = source.ReadInt32();
      switch (val)
      {
        case 158: result = HurryRespec.Opcode.OPCODE; break;
        default: source.ThrowEnumException(typeof (HurryRespec.Opcode), val); break;
      }
      return result;
    }

    /// <summary>
    /// HurryShop, like Hello, has no declared fields and writes only preserved extension data.
    /// </summary>
    private static void Write(HurryShop obj, ProtoWriter dest)
    {
      if (((object) obj).GetType() != typeof (HurryShop)) ThrowUnexpectedSubtype(typeof (HurryShop), ((object) obj).GetType());
      ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Every field is kept as extension data. A body with no fields returns a new, empty HurryShop.
    /// </summary>
    private static HurryShop Read(HurryShop obj, ProtoReader source)
    {
      int tmp;
      while ((tmp = source.ReadFieldHeader()) > 0)
        switch (tmp)
        {
          default:
            if (obj == null) ProtoReader.NoteObject(obj = new HurryShop(), source);
            source.AppendExtensionData(obj);
            break;
        }
      if (obj == null) ProtoReader.NoteObject(obj = new HurryShop(), source);
      return obj;
    }


    /// <summary>
    /// OPCODE is written as 101 under field 1.
    /// </summary>
    private static void Write(HurryShop.Opcode e, ProtoWriter dest)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      switch (e)
      {
        case HurryShop.Opcode.OPCODE: ProtoWriter.WriteInt32(101, dest); break;
        default: ProtoWriter.ThrowEnumException(dest, e); break;
      }
    }

    /// <summary>
    /// Only 101 maps back to OPCODE.
    /// </summary>
    private static HurryShop.Opcode Read(HurryShop.Opcode ignore, ProtoReader source)
    {
      HurryShop.Opcode result = default (HurryShop.Opcode);
      int val = source.ReadInt32();
      switch (val)
      {
        case 101: result = HurryShop.Opcode.OPCODE; break;
        default: source.ThrowEnumException(typeof (HurryShop.Opcode), val); break;
      }
      return result;
    }

    /// <summary>
    /// Status is always written as field 1 through an explicit switch rather than a cast. The wire
    /// numbers 1 to 15 are fixed here whatever underlying values the enum members have.
    /// </summary>
    private static void Write(IAPProgress obj, ProtoWriter dest)
    {
      if (((object) obj).GetType() != typeof (IAPProgress)) ThrowUnexpectedSubtype(typeof (IAPProgress), ((object) obj).GetType());
      {
        IAPProgress.Status tmp = obj.status;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        switch (tmp)
        {
          // Numbering starts at 1, so no Status member is written as 0.
          case IAPProgress.Status.STATUS_IN_PROGRESS: ProtoWriter.WriteInt32(1, dest); break;
          case IAPProgress.Status.STATUS_VALIDATING_PLATFORM_PURCHASE: ProtoWriter.WriteInt32(2, dest); break;
          case IAPProgress.Status.STATUS_VALIDATION_SUCCESS: ProtoWriter.WriteInt32(3, dest); break;
          case IAPProgress.Status.STATUS_VALIDATION_ERROR: ProtoWriter.WriteInt32(4, dest); break;
          case IAPProgress.Status.STATUS_UNKNOWN_ITEM: ProtoWriter.WriteInt32(5, dest); break;
          case IAPProgress.Status.STATUS_ADDING_TO_PROFILE: ProtoWriter.WriteInt32(6, dest); break;
          case IAPProgress.Status.STATUS_ADDING_TO_INVENTORY: ProtoWriter.WriteInt32(7, dest); break;
          case IAPProgress.Status.STATUS_ADDING_TO_RESOURCES: ProtoWriter.WriteInt32(8, dest); break;
          case IAPProgress.Status.STATUS_COMPLETE: ProtoWriter.WriteInt32(9, dest); break;
          case IAPProgress.Status.STATUS_PURCHASE_SUCCEEDED: ProtoWriter.WriteInt32(10, dest); break;
          case IAPProgress.Status.STATUS_PURCHASE_FAILED: ProtoWriter.WriteInt32(11, dest); break;
          case IAPProgress.Status.STATUS_PURCHASE_CANCELLED: ProtoWriter.WriteInt32(12, dest); break;
          case IAPProgress.Status.STATUS_PURCHASE_PENDING: ProtoWriter.WriteInt32(13, dest); break;
          case IAPProgress.Status.STATUS_PURCHASE_RESTORED: ProtoWriter.WriteInt32(14, dest); break;
          case IAPProgress.Status.STATUS_PURCHASE_TIMEOUT: ProtoWriter.WriteInt32(15, dest); break;
          // A Status value outside the mapped fifteen throws, so an unmapped enum value stops the
          // write instead of sending a number the peer would reject.
          default: ProtoWriter.ThrowEnumException(dest, tmp); break;
        }
      }
      // Kept unknown fields follow the status, as in the other writers.
      ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Decodes field 1 through the inverse of the writer's switch. A value outside 1 to 15 throws
    /// rather than producing an unnamed enum value.
    /// </summary>
    private static IAPProgress Read(IAPProgress obj, ProtoReader source)
    {
      // tmp0 lives outside the loop and is reassigned on each field-1 occurrence before being
      // stored, so with statuses 1 then 9 in the stream the object ends with STATUS_COMPLETE.
      IAPProgress.Status tmp0 = default (IAPProgress.Status);
      int tmp;
      while ((tmp = source.ReadFieldHeader()) > 0)
        switch (tmp)
        {
          case 1:
            if (obj == null) ProtoReader.NoteObject(obj = new IAPProgress(), source);
            {
              int tmp1 = source.ReadInt32();
              switch (tmp1)
              {
                case 1: tmp0 = IAPProgress.Status.STATUS_IN_PROGRESS; break;
                case 2: tmp0 = IAPProgress.Status.STATUS_VALIDATING_PLATFORM_PURCHASE; break;
                case 3: tmp0 = IAPProgress.Status.STATUS_VALIDATION_SUCCESS; break;
                case 4: tmp0 = IAPProgress.Status.STATUS_VALIDATION_ERROR; break;
                case 5: tmp0 = IAPProgress.Status.STATUS_UNKNOWN_ITEM; break;
                case 6: tmp0 = IAPProgress.Status.STATUS_ADDING_TO_PROFILE; break;
                case 7: tmp0 = IAPProgress.Status.STATUS_ADDING_TO_INVENTORY; break;
                case 8: tmp0 = IAPProgress.Status.STATUS_ADDING_TO_RESOURCES; break;
                case 9: tmp0 = IAPProgress.Status.STATUS_COMPLETE; break;
                case 10: tmp0 = IAPProgress.Status.STATUS_PURCHASE_SUCCEEDED; break;
                case 11: tmp0 = IAPProgress.Status.STATUS_PURCHASE_FAILED; break;
                case 12: tmp0 = IAPProgress.Status.STATUS_PURCHASE_CANCELLED; break;
                case 13: tmp0 = IAPProgress.Status.STATUS_PURCHASE_PENDING; break;
                case 14: tmp0 = IAPProgress.Status.STATUS_PURCHASE_RESTORED; break;
                case 15: tmp0 = IAPProgress.Status.STATUS_PURCHASE_TIMEOUT; break;
                // The throw leaves obj.status unchanged, because the assignment below it is never
                // reached.
                default: source.ThrowEnumException(typeof (IAPProgress.Status), tmp1); break;
              }
              obj.status = tmp0;
            }
            break;
          default:
            if (obj == null) ProtoReader.NoteObject(obj = new IAPProgress(), source);
            source.AppendExtensionData(obj);
            break;
        }
      if (obj == null) ProtoReader.NoteObject(obj = new IAPProgress(), source);
      return obj;
    }


    /// <summary>
    /// OPCODE goes out as 212 under field 1.
    /// </summary>
    private static void Write(IAPProgress.Opcode e, ProtoWriter dest)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      switch (e)
      {
        case IAPProgress.Opcode.OPCODE: ProtoWriter.WriteInt32(212, dest); break;
        default: ProtoWriter.ThrowEnumException(dest, e); break;
      }
    }

    /// <summary>
    /// Only 212 maps back to OPCODE.
    /// </summary>
    private static IAPProgress.Opcode Read(IAPProgress.Opcode ignore, ProtoReader source)
    {
      IAPProgress.Opcode result = default (IAPProgress.Opcode);
      int val = source.ReadInt32();
      switch (val)
      {
        case 212: result = IAPProgress.Opcode.OPCODE; break;
        default: source.ThrowEnumException(typeof (IAPProgress.Opcode), val); break;
      }
      return result;
    }

    /// <summary>
    /// Standalone form of the status mapping, written as field 1. The numbers 1 to 15 must match the
    /// inline mapping in the IAPProgress writer.
    /// </summary>
    private static void Write(IAPProgress.Status e, ProtoWriter dest)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      switch (e)
      {
        case IAPProgress.Status.STATUS_IN_PROGRESS: ProtoWriter.WriteInt32(1, dest); break;
        case IAPProgress.Status.STATUS_VALIDATING_PLATFORM_PURCHASE: ProtoWriter.WriteInt32(2, dest); break;
        case IAPProgress.Status.STATUS_VALIDATION_SUCCESS: ProtoWriter.WriteInt32(3, dest); break;
        case IAPProgress.Status.STATUS_VALIDATION_ERROR: ProtoWriter.WriteInt32(4, dest); break;
        case IAPProgress.Status.STATUS_UNKNOWN_ITEM: ProtoWriter.WriteInt32(5, dest); break;
        case IAPProgress.Status.STATUS_ADDING_TO_PROFILE: ProtoWriter.WriteInt32(6, dest); break;
        case IAPProgress.Status.STATUS_ADDING_TO_INVENTORY: ProtoWriter.WriteInt32(7, dest); break;
        case IAPProgress.Status.STATUS_ADDING_TO_RESOURCES: ProtoWriter.WriteInt32(8, dest); break;
        case IAPProgress.Status.STATUS_COMPLETE: ProtoWriter.WriteInt32(9, dest); break;
        case IAPProgress.Status.STATUS_PURCHASE_SUCCEEDED: ProtoWriter.WriteInt32(10, dest); break;
        case IAPProgress.Status.STATUS_PURCHASE_FAILED: ProtoWriter.WriteInt32(11, dest); break;
        case IAPProgress.Status.STATUS_PURCHASE_CANCELLED: ProtoWriter.WriteInt32(12, dest); break;
        case IAPProgress.Status.STATUS_PURCHASE_PENDING: ProtoWriter.WriteInt32(13, dest); break;
        case IAPProgress.Status.STATUS_PURCHASE_RESTORED: ProtoWriter.WriteInt32(14, dest); break;
        case IAPProgress.Status.STATUS_PURCHASE_TIMEOUT: ProtoWriter.WriteInt32(15, dest); break;
        default: ProtoWriter.ThrowEnumException(dest, e); break;
      }
    }

    /// <summary>
    /// Inverse of the standalone writer: reads just the value, maps 1 to 15, and throws on 0 or on
    /// anything above 15.
    /// </summary>
    private static IAPProgress.Status Read(IAPProgress.Status ignore, ProtoReader source)
    {
      IAPProgress.Status result = default (IAPProgress.Status);
      int val = source.ReadInt32();
      switch (val)
      {
        case 1: result = IAPProgress.Status.STATUS_IN_PROGRESS; break;
        case 2: result = IAPProgress.Status.STATUS_VALIDATING_PLATFORM_PURCHASE; break;
        case 3: result = IAPProgress.Status.STATUS_VALIDATION_SUCCESS; break;
        case 4: result = IAPProgress.Status.STATUS_VALIDATION_ERROR; break;
        case 5: result = IAPProgress.Status.STATUS_UNKNOWN_ITEM; break;
        case 6: result = IAPProgress.Status.STATUS_ADDING_TO_PROFILE; break;
        case 7: result = IAPProgress.Status.STATUS_ADDING_TO_INVENTORY; break;
        case 8: result = IAPProgress.Status.STATUS_ADDING_TO_RESOURCES; break;
        case 9: result = IAPProgress.Status.STATUS_COMPLETE; break;
        case 10: result = IAPProgress.Status.STATUS_PURCHASE_SUCCEEDED; break;
        case 11: result = IAPProgress.Status.STATUS_PURCHASE_FAILED; break;
        case 12: result = IAPProgress.Status.STATUS_PURCHASE_CANCELLED; break;
        case 13: result = IAPProgress.Status.STATUS_PURCHASE_PENDING; break;
        case 14: result = IAPProgress.Status.STATUS_PURCHASE_RESTORED; break;
        case 15: result = IAPProgress.Status.STATUS_PURCHASE_TIMEOUT; break;
        default: source.ThrowEnumException(typeof (IAPProgress.Status), val); break;
      }
      return result;
    }

    /// <summary>
    /// Impulse always writes all three fields: object_id and frame as varints, and strength as a
    /// Fixed32 float.
    /// </summary>
    private static void Write(Impulse obj, ProtoWriter dest)
    {
      if (((object) obj).GetType() != typeof (Impulse)) ThrowUnexpectedSubtype(typeof (Impulse), ((object) obj).GetType());
      {
        uint tmp = obj.object_id;
        ProtoWriter.WriteFieldHeader((int) 1, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(tmp, dest);
      }
      {
        uint tmp = obj.frame;
        ProtoWriter.WriteFieldHeader((int) 2, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(tmp, dest);
      }
      {
        float tmp = obj.strength;
        // Fixed32 stores the float's four bytes directly, so strength always costs five bytes with
        // its header, 0 included.
        ProtoWriter.WriteFieldHeader((int) 3, WireType.Fixed32, dest);
        ProtoWriter.WriteSingle(tmp, dest);
      }
      ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Same merge rules as HealthChange: lazy creation, fields absent from the stream keep their
    /// prior values, and unknown fields are kept.
    /// </summary>
    private static Impulse Read(Impulse obj, ProtoReader source)
    {
      int tmp;
      while ((tmp = source.ReadFieldHeader()) > 0)
        switch (tmp)
        {
          case 1:
            if (obj == null) ProtoReader.NoteObject(obj = new Impulse(), source);
            {
              uint tmp0 = source.ReadUInt32();
              obj.object_id = tmp0;
            }
            break;
          case 2:
            if (obj == null) ProtoReader.NoteObject(obj = new Impulse(), source);
            {
              uint tmp0 = source.ReadUInt32();
              obj.frame = tmp0;
            }
            break;
          case 3:
            if (obj == null) ProtoReader.NoteObject(obj = new Impulse(), source);
            {
              // ReadSingle matches the Fixed32 wire type the writer used for strength.
              float tmp0 = source.ReadSingle();
              obj.strength = tmp0;
            }
            break;
          default:
            if (obj == null) ProtoReader.NoteObject(obj = new Impulse(), source);
            source.AppendExtensionData(obj);
            break;
        }
      if (obj == null) ProtoReader.NoteObject(obj = new Impulse(), source);
      return obj;
    }


    /// <summary>
    /// OPCODE is written as 83 under field 1.
    /// </summary>
    private static void Write(Impulse.Opcode e, ProtoWriter dest)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      switch (e)
      {
        case Impulse.Opcode.OPCODE: ProtoWriter.WriteInt32(83, dest); break;
        default: ProtoWriter.ThrowEnumException(dest, e); break;
      }
    }

    /// <summary>
    /// Only 83 maps back to OPCODE.
    /// </summary>
    private static Impulse.Opcode Read(Impulse.Opcode ignore, ProtoReader source)
    {
      Impulse.Opcode result = default (Impulse.Opcode);
      int val = source.ReadInt32();
      switch (val)
      {
        case 83: result = Impulse.Opcode.OPCODE; break;
        default: source.ThrowEnumException(typeof (Impulse.Opcode), val); break;
      }
      return result;
    }

    /// <summary>
    /// Only provider, field 2, is written. Its mapping is explicit, so PROVIDER_PC goes out as 0
    /// with its header rather than being skipped as a zero value.
    /// </summary>
    private static void Write(InAppPurchase obj, ProtoWriter dest)
    {
      if (((object) obj).GetType() != typeof (InAppPurchase)) ThrowUnexpectedSubtype(typeof (InAppPurchase), ((object) obj).GetType());
      {
        InAppPurchase.Provider tmp = obj.provider;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        switch (tmp)
        {
          // Numbers 0 to 2 must match the reader's switch and the standalone Provider methods
          // below.
          case InAppPurchase.Provider.PROVIDER_PC: ProtoWriter.WriteInt32(0, dest); break;
          case InAppPurchase.Provider.PROVIDER_GOOGLE: ProtoWriter.WriteInt32(1, dest); break;
          case InAppPurchase.Provider.PROVIDER_APPLE: ProtoWriter.WriteInt32(2, dest); break;
          default: ProtoWriter.ThrowEnumException(dest, tmp); break;
        }
      }
      ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads provider from field 2. The value passes through tmp0 and the switch, so 3 or a
    /// negative number throws and obj.provider keeps its previous value.
    /// </summary>
    private static InAppPurchase Read(InAppPurchase obj, ProtoReader source)
    {
      InAppPurchase.Provider tmp0 = default (InAppPurchase.Provider);
      int tmp;
      while ((tmp = source.ReadFieldHeader()) > 0)
        switch (tmp)
        {
          case 2:
            if (obj == null) ProtoReader.NoteObject(obj = new InAppPurchase(), source);
            {
              int tmp1 = source.ReadInt32();
              switch (tmp1)
              {
                case 0: tmp0 = InAppPurchase.Provider.PROVIDER_PC; break;
                case 1: tmp0 = InAppPurchase.Provider.PROVIDER_GOOGLE; break;
                case 2: tmp0 = InAppPurchase.Provider.PROVIDER_APPLE; break;
                default: source.ThrowEnumException(typeof (InAppPurchase.Provider), tmp1); break;
              }
              obj.provider = tmp0;
            }
            break;
          default:
            if (obj == null) ProtoReader.NoteObject(obj = new InAppPurchase(), source);
            source.AppendExtensionData(obj);
            break;
        }
      if (obj == null) ProtoReader.NoteObject(obj = new InAppPurchase(), source);
      return obj;
    }


    /// <summary>
    /// OPCODE is written as 121 under field 1.
    /// </summary>
    private static void Write(InAppPurchase.Opcode e, ProtoWriter dest)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      switch (e)
      {
        case InAppPurchase.Opcode.OPCODE: ProtoWriter.WriteInt32(121, dest); break;
        default: ProtoWriter.ThrowEnumException(dest, e); break;
      }
    }

    /// <summary>
    /// Only 121 maps back to OPCODE.
    /// </summary>
    private static InAppPurchase.Opcode Read(InAppPurchase.Opcode ignore, ProtoReader source)
    {
      InAppPurchase.Opcode result = default (InAppPurchase.Opcode);
      int val = source.ReadInt32();
      switch (val)
      {
        case 121: result = InAppPurchase.Opcode.OPCODE; break;
        default: source.ThrowEnumException(typeof (InAppPurchase.Opcode), val); break;
      }
      return result;
    }

    /// <summary>
    /// Standalone Provider writer. It uses the same numbers, 0 to 2, as the InAppPurchase writer,
    /// but puts them under field 1 instead of 2.
    /// </summary>
    private static void Write(InAppPurchase.Provider e, ProtoWriter dest)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      switch (e)
      {
        case InAppPurchase.Provider.PROVIDER_PC: ProtoWriter.WriteInt32(0, dest); break;
        case InAppPurchase.Provider.PROVIDER_GOOGLE: ProtoWriter.WriteInt32(1, dest); break;
        case InAppPurchase.Provider.PROVIDER_APPLE: ProtoWriter.WriteInt32(2, dest); break;
        default: ProtoWriter.ThrowEnumException(dest, e); break;
      }
    }

    /// <summary>
    /// Reads a bare value with no header and maps 0 to 2 back to providers; any other value throws.
    /// </summary>
    private static InAppPurchase.Provider Read(InAppPurchase.Provider ignore, ProtoReader source)
    {
      InAppPurchase.Provider result = default (InAppPurchase.Provider);
      int val = source.ReadInt32();
      switch (val)
      {
        case 0: result = InAppPurchase.Provider.PROVIDER_PC; break;
        case 1: result = InAppPurchase.Provider.PROVIDER_GOOGLE; break;
        case 2: result = InAppPurchase.Provider.PROVIDER_APPLE; break;
        default: source.ThrowEnumException(typeof (InAppPurchase.Provider), val); break;
      }
      return result;
    }

    /// <summary>
    /// InAppPurchaseSucceeded has no declared fields, so it writes only kept extension data.
    /// </summary>
    private static void Write(InAppPurchaseSucceeded obj, ProtoWriter dest)
    {
      if (((object) obj).GetType() != typeof (InAppPurchaseSucceeded)) ThrowUnexpectedSubtype(typeof (InAppPurchaseSucceeded), ((object) obj).GetType());
      ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Every field goes to extension data, and an empty body still returns a new object.
    /// </summary>
    private static InAppPurchaseSucceeded Read(InAppPurchaseSucceeded obj, ProtoReader source)
    {
      int tmp;
      while ((tmp = source.ReadFieldHeader()) > 0)
        switch (tmp)
        {
          default:
            if (obj == null) ProtoReader.NoteObject(obj = new InAppPurchaseSucceeded(), source);
            source.AppendExtensionData(obj);
            break;
        }
      if (obj == null) ProtoReader.NoteObject(obj = new InAppPurchaseSucceeded(), source);
      return obj;
    }


    /// <summary>
    /// OPCODE is written as 191 under field 1.
    /// </summary>
    private static void Write(InAppPurchaseSucceeded.Opcode e, ProtoWriter dest)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      switch (e)
      {
        case InAppPurchaseSucceeded.Opcode.OPCODE: ProtoWriter.WriteInt32(191, dest); break;
        default: ProtoWriter.ThrowEnumException(dest, e); break;
      }
    }

    /// <summary>
    /// Only 191 maps back to OPCODE.
    /// </summary>
    private static InAppPurchaseSucceeded.Opcode Read(InAppPurchaseSucceeded.Opcode ignore, ProtoReader source)
    {
      InAppPurchaseSucceeded.Opcode result = default (InAppPurchaseSucceeded.Opcode);
      int val = source.ReadInt32();
      switch (val)
      {
        case 191: result = InAppPurchaseSucceeded.Opcode.OPCODE; break;
        default: source.ThrowEnumException(typeof (InAppPurchaseSucceeded.Opcode), val); break;
      }
      return result;
    }

    /// <summary>
    /// Infamy writes its value as field 1, always, 0 included, and then any preserved unknown
    /// fields.
    /// </summary>
    private static void Write(Infamy obj, ProtoWriter dest)
    {
      if (((object) obj).GetType() != typeof (Infamy)) ThrowUnexpectedSubtype(typeof (Infamy), ((object) obj).GetType());
      {
        uint tmp = obj.value;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(tmp, dest);
      }
      ProtoWriter.AppendExtensionData(obj, dest);
    }
  }
}
