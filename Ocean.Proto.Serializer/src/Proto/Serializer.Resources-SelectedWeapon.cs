/*
 * Encodes and decodes the Resources, RespecTalents, Reward, RopeDestroyed, SalvagePerk,
 * SalvageResult, ScheduleServerMaintenance and SelectedWeapon messages, plus the single-member
 * Opcode enums nested in most of them, in protobuf wire format through protobuf-net's ProtoWriter
 * and ProtoReader. Each type has a private static Write/Read overload pair, chosen by the static
 * type of the argument. Each Write emits its fields in ascending field number. It skips null
 * references and optional values whose Specified flag is false, then appends stored extension data
 * so unknown fields survive a read-then-write round trip. Each Read loops over field headers until
 * the reader reports none left, creates its object lazily and registers it with NoteObject. If the
 * stream held no fields at all, it still returns an empty instance rather than null.
 */
namespace Ocean.Proto {
  using pb = global::ProtoBuf;
  using pbm = global::ProtoBuf.Meta;

  public sealed partial class Serializer : pbm::TypeModel {
    /// <summary>
    /// Rejects any subclass of Resources, because only the declared fields would reach the stream.
    /// It then writes types as field 1 and values as field 2, both unpacked with one header per
    /// element, so a null or empty list emits nothing for its field.
    /// </summary>
    private static void Write(Resources obj, pb::ProtoWriter writer) {
      if (obj.GetType() != typeof(Resources)) pbm::TypeModel.ThrowUnexpectedSubtype(typeof(Resources), obj.GetType());
      // The do/while(false) block only gives break a target: when types is null, break jumps
      // straight to the next field's block.
      do {
        global::System.Collections.Generic.List<global::Ocean.Data.ResourceType.Type> value_ = obj.types;
        if (value_ == null) break;
        global::System.Collections.Generic.List<global::Ocean.Data.ResourceType.Type> arr = value_;
        foreach (global::Ocean.Data.ResourceType.Type elem in arr) {
          // Every element gets its own field-1 header with varint wire type, tag byte 0x08 ((1 <<
          // 3) | 0). A two-element list therefore comes out as header, value, header, value.
          pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.Variant, writer);
          // Only the six named members are written. Any other number cast to the enum reaches the
          // default branch and goes to ThrowEnumException instead of being written.
          switch (elem) {
            case global::Ocean.Data.ResourceType.Type.SC_CREW: pb::ProtoWriter.WriteInt32((int)global::Ocean.Data.ResourceType.Type.SC_CREW, writer); break;
            case global::Ocean.Data.ResourceType.Type.SC_ITEM: pb::ProtoWriter.WriteInt32((int)global::Ocean.Data.ResourceType.Type.SC_ITEM, writer); break;
            case global::Ocean.Data.ResourceType.Type.HC: pb::ProtoWriter.WriteInt32((int)global::Ocean.Data.ResourceType.Type.HC, writer); break;
            case global::Ocean.Data.ResourceType.Type.VICTORY_TOKEN: pb::ProtoWriter.WriteInt32((int)global::Ocean.Data.ResourceType.Type.VICTORY_TOKEN, writer); break;
            case global::Ocean.Data.ResourceType.Type.SC_AD: pb::ProtoWriter.WriteInt32((int)global::Ocean.Data.ResourceType.Type.SC_AD, writer); break;
            case global::Ocean.Data.ResourceType.Type.SC_NAME_CHANGE: pb::ProtoWriter.WriteInt32((int)global::Ocean.Data.ResourceType.Type.SC_NAME_CHANGE, writer); break;
            default: pb::ProtoWriter.ThrowEnumException(writer, elem); break;
          }
        }
      } while (false);
      do {
        global::System.Collections.Generic.List<int> value_ = obj.values;
        if (value_ == null) break;
        global::System.Collections.Generic.List<int> arr = value_;
        foreach (int elem in arr) {
          // Field 2 uses tag byte 0x10 ((2 << 3) | 0), so values [5, 10] become 0x10 0x05 0x10
          // 0x0A. WriteInt32 sign-extends negative numbers, which makes each negative entry a
          // ten-byte varint.
          pb::ProtoWriter.WriteFieldHeader(2, pb::WireType.Variant, writer);
          pb::ProtoWriter.WriteInt32(elem, writer);
        }
      } while (false);
      // Extension data holds fields this model did not recognize when the object was read.
      // Appending it after the known fields re-emits them unchanged.
      ProtoBuf.IExtensible extensionObj = obj;
      pb::ProtoWriter.AppendExtensionData(extensionObj, writer);
    }
    /// <summary>
    /// obj may be null, in which case an instance is created on demand, or an existing instance
    /// that this call updates. When obj.types or obj.values already holds a list, decoded elements
    /// are appended to that list rather than replacing it.
    /// </summary>
    private static Resources Read(Resources obj, pb::ProtoReader reader) {
      int num;
      // ReadFieldHeader returns the next field number, or zero or less once the current message or
      // sub-item is exhausted, and that ends the loop.
      while ((num = reader.ReadFieldHeader()) > 0)
        switch (num) {
          case 1: {
            // The object is created only when the first field arrives, and NoteObject registers it
            // with the reader before any of its contents are decoded.
            if (obj == null) {
              Resources tmp = new Resources();
              pb::ProtoReader.NoteObject(tmp, reader);
              obj = tmp;
            }
            do {
              global::System.Collections.Generic.List<global::Ocean.Data.ResourceType.Type> arr = obj.types;
              if (arr == null) {
                arr = new global::System.Collections.Generic.List<global::Ocean.Data.ResourceType.Type>();
              }
              // A repeated scalar may arrive unpacked, one varint per header, or packed, as a
              // single length-delimited block with wire type String. Both layouts are accepted,
              // whichever one the sender used.
              if (reader.WireType != pb::WireType.String) {
                int intEnumValue;
                global::Ocean.Data.ResourceType.Type readValue;
                // bits holds the current field number so that TryReadFieldHeader consumes the next
                // header only when it repeats this field. For the stream 0x08 a 0x08 b 0x10 c, the
                // loop adds a and b, then leaves the field-2 header for the outer loop.
                int bits = reader.FieldNumber;
                do
                  switch (intEnumValue = reader.ReadInt32()) {
                    case (int)global::Ocean.Data.ResourceType.Type.SC_CREW: readValue = global::Ocean.Data.ResourceType.Type.SC_CREW; arr.Add(readValue); break;
                    case (int)global::Ocean.Data.ResourceType.Type.SC_ITEM: readValue = global::Ocean.Data.ResourceType.Type.SC_ITEM; arr.Add(readValue); break;
                    case (int)global::Ocean.Data.ResourceType.Type.HC: readValue = global::Ocean.Data.ResourceType.Type.HC; arr.Add(readValue); break;
                    case (int)global::Ocean.Data.ResourceType.Type.VICTORY_TOKEN: readValue = global::Ocean.Data.ResourceType.Type.VICTORY_TOKEN; arr.Add(readValue); break;
                    case (int)global::Ocean.Data.ResourceType.Type.SC_AD: readValue = global::Ocean.Data.ResourceType.Type.SC_AD; arr.Add(readValue); break;
                    case (int)global::Ocean.Data.ResourceType.Type.SC_NAME_CHANGE: readValue = global::Ocean.Data.ResourceType.Type.SC_NAME_CHANGE; arr.Add(readValue); break;
                    // An integer matching none of the six members is not added to the list;
                    // ThrowEnumException reports the enum type together with the raw value.
                    default: reader.ThrowEnumException(typeof(global::Ocean.Data.ResourceType.Type), intEnumValue); break;
                  }
                while (reader.TryReadFieldHeader(bits));
              } else {
                // Packed form: StartSubItem reads the length prefix, and HasSubValue stays true
                // until that many bytes are consumed. After the header 0x0A, a length byte 0x02
                // followed by two one-byte varints yields two elements.
                pb::SubItemToken token = pb::ProtoReader.StartSubItem(reader);
                while (pb::ProtoReader.HasSubValue(pb::WireType.Variant, reader)) {
                  int intEnumValue;
                  global::Ocean.Data.ResourceType.Type readValue;
                  switch (intEnumValue = reader.ReadInt32()) {
                    case (int)global::Ocean.Data.ResourceType.Type.SC_CREW: readValue = global::Ocean.Data.ResourceType.Type.SC_CREW; arr.Add(readValue); break;
                    case (int)global::Ocean.Data.ResourceType.Type.SC_ITEM: readValue = global::Ocean.Data.ResourceType.Type.SC_ITEM; arr.Add(readValue); break;
                    case (int)global::Ocean.Data.ResourceType.Type.HC: readValue = global::Ocean.Data.ResourceType.Type.HC; arr.Add(readValue); break;
                    case (int)global::Ocean.Data.ResourceType.Type.VICTORY_TOKEN: readValue = global::Ocean.Data.ResourceType.Type.VICTORY_TOKEN; arr.Add(readValue); break;
                    case (int)global::Ocean.Data.ResourceType.Type.SC_AD: readValue = global::Ocean.Data.ResourceType.Type.SC_AD; arr.Add(readValue); break;
                    case (int)global::Ocean.Data.ResourceType.Type.SC_NAME_CHANGE: readValue = global::Ocean.Data.ResourceType.Type.SC_NAME_CHANGE; arr.Add(readValue); break;
                    default: reader.ThrowEnumException(typeof(global::Ocean.Data.ResourceType.Type), intEnumValue); break;
                  }
                }
                // EndSubItem must receive the token from the matching StartSubItem so the reader
                // returns to the enclosing message's bounds.
                pb::ProtoReader.EndSubItem(token, reader);
              }
            } while (false);
            break;
          }
          case 2: {
            if (obj == null) {
              Resources tmp = new Resources();
              pb::ProtoReader.NoteObject(tmp, reader);
              obj = tmp;
            }
            do {
              // Same two layouts as field 1. A packed block 0x12 0x02 0x05 0x0A appends 5 and 10,
              // and an unpacked run 0x10 0x05 0x10 0x0A appends the same two values.
              global::System.Collections.Generic.List<int> arr = obj.values;
              if (arr == null) {
                arr = new global::System.Collections.Generic.List<int>();
              }
              if (reader.WireType != pb::WireType.String) {
                int bits = reader.FieldNumber;
                do {
                  arr.Add(reader.ReadInt32());
                } while (reader.TryReadFieldHeader(bits));
              } else {
                pb::SubItemToken token = pb::ProtoReader.StartSubItem(reader);
                while (pb::ProtoReader.HasSubValue(pb::WireType.Variant, reader)) {
                  arr.Add(reader.ReadInt32());
                }
                pb::ProtoReader.EndSubItem(token, reader);
              }
            } while (false);
            break;
          }
          // A field number with no case is not dropped. AppendExtensionData copies its raw bytes
          // into the object's extension store, where AppendExtensionData in Write re-emits them.
          default:
            if (obj == null) {
              obj = new Resources();
              pb::ProtoReader.NoteObject(obj, reader);
            }
            reader.AppendExtensionData(obj);
            break;
        }
      // A message with no fields still yields a fresh Resources registered with the reader, so the
      // caller gets an empty object instead of null.
      if (obj == null) {
        obj = new Resources();
        pb::ProtoReader.NoteObject(obj, reader);
      }
      return obj;
    }
    /// <summary>
    /// Writes the single known member as a field-1 varint, header included. Any other value of the
    /// enum goes to ThrowEnumException before its payload is written.
    /// </summary>
    private static void Write(Resources.Opcode obj, pb::ProtoWriter writer) {
      pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.Variant, writer);
      switch (obj) {
        case Resources.Opcode.OPCODE: pb::ProtoWriter.WriteInt32((int)Resources.Opcode.OPCODE, writer); break;
        default: pb::ProtoWriter.ThrowEnumException(writer, obj); break;
      }
    }
    /// <summary>
    /// Reads one Int32 at the current position and reads no field header itself, unlike Write,
    /// which emits one. The incoming obj is ignored; only the decoded member is returned.
    /// </summary>
    private static Resources.Opcode Read(Resources.Opcode obj, pb::ProtoReader reader) {
      Resources.Opcode enumVal; int enumTmp;
      switch (enumTmp = reader.ReadInt32()) {
        case (int)Resources.Opcode.OPCODE: enumVal = Resources.Opcode.OPCODE; return enumVal;
        // The return after ThrowEnumException is there because C# requires every path of a
        // non-void method to return a value.
        default: reader.ThrowEnumException(typeof(Resources.Opcode), enumTmp); return default(Resources.Opcode);
      }
    }
    /// <summary>
    /// crew_member_id is written unconditionally as field 1, even when it is zero. It is followed
    /// by each talent_indexes entry as its own unpacked field-2 varint, and nothing for field 2
    /// when the list is null or empty.
    /// </summary>
    private static void Write(RespecTalents obj, pb::ProtoWriter writer) {
      if (obj.GetType() != typeof(RespecTalents)) pbm::TypeModel.ThrowUnexpectedSubtype(typeof(RespecTalents), obj.GetType());
      do {
        uint value_ = obj.crew_member_id;
        pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.Variant, writer);
        // A uint varint takes one to five bytes, seven payload bits each. For example, 300 is
        // written as 0xAC 0x02.
        pb::ProtoWriter.WriteUInt32(value_, writer);
      } while (false);
      do {
        global::System.Collections.Generic.List<uint> value_ = obj.talent_indexes;
        if (value_ == null) break;
        global::System.Collections.Generic.List<uint> arr = value_;
        foreach (uint elem in arr) {
          pb::ProtoWriter.WriteFieldHeader(2, pb::WireType.Variant, writer);
          pb::ProtoWriter.WriteUInt32(elem, writer);
        }
      } while (false);
      ProtoBuf.IExtensible extensionObj = obj;
      pb::ProtoWriter.AppendExtensionData(extensionObj, writer);
    }
    /// <summary>
    /// Fields may arrive in any order. A repeated field 1 overwrites crew_member_id, so the last
    /// occurrence wins, while field 2 values accumulate into an existing talent_indexes list.
    /// </summary>
    private static RespecTalents Read(RespecTalents obj, pb::ProtoReader reader) {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
        switch (num) {
          case 1: {
            if (obj == null) {
              RespecTalents tmp = new RespecTalents();
              pb::ProtoReader.NoteObject(tmp, reader);
              obj = tmp;
            }
            uint value_ = reader.ReadUInt32();
            obj.crew_member_id = value_;
            break;
          }
          case 2: {
            if (obj == null) {
              RespecTalents tmp = new RespecTalents();
              pb::ProtoReader.NoteObject(tmp, reader);
              obj = tmp;
            }
            do {
              global::System.Collections.Generic.List<uint> arr = obj.talent_indexes;
              if (arr == null) {
                arr = new global::System.Collections.Generic.List<uint>();
              }
              // Accepts talent_indexes both unpacked (run of field-2 headers) and packed (one
              // length-delimited block), as the Resources reader does.
              if (reader.WireType != pb::WireType.String) {
                int bits = reader.FieldNumber;
                do {
                  arr.Add(reader.ReadUInt32());
                } while (reader.TryReadFieldHeader(bits));
              } else {
                pb::SubItemToken token = pb::ProtoReader.StartSubItem(reader);
                while (pb::ProtoReader.HasSubValue(pb::WireType.Variant, reader)) {
                  arr.Add(reader.ReadUInt32());
                }
                pb::ProtoReader.EndSubItem(token, reader);
              }
            } while (false);
            break;
          }
          default:
            if (obj == null) {
              obj = new RespecTalents();
              pb::ProtoReader.NoteObject(obj, reader);
            }
            reader.AppendExtensionData(obj);
            break;
        }
      if (obj == null) {
        obj = new RespecTalents();
        pb::ProtoReader.NoteObject(obj, reader);
      }
      return obj;
    }
    private static void Write(RespecTalents.Opcode obj, pb::ProtoWriter writer) {
      pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.Variant, writer);
      switch (obj) {
        case RespecTalents.Opcode.OPCODE: pb::ProtoWriter.WriteInt32((int)RespecTalents.Opcode.OPCODE, writer); break;
        default: pb::ProtoWriter.ThrowEnumException(writer, obj); break;
      }
    }
    private static RespecTalents.Opcode Read(RespecTalents.Opcode obj, pb::ProtoReader reader) {
      RespecTalents.Opcode enumVal; int enumTmp;
      switch (enumTmp = reader.ReadInt32()) {
        case (int)RespecTalents.Opcode.OPCODE: enumVal = RespecTalents.Opcode.OPCODE; return enumVal;
        default: reader.ThrowEnumException(typeof(RespecTalents.Opcode), enumTmp); return default(RespecTalents.Opcode);
      }
    }
    /// <summary>
    /// resource is written only when non-null, as a length-delimited field 1 whose body comes from
    /// the Resource Write overload. item_id is written only when item_idSpecified is true, so an
    /// explicit zero can still be sent while an unset value is omitted.
    /// </summary>
    private static void Write(Reward obj, pb::ProtoWriter writer) {
      if (obj.GetType() != typeof(Reward)) pbm::TypeModel.ThrowUnexpectedSubtype(typeof(Reward), obj.GetType());
      do {
        Resource value_ = obj.resource;
        if (value_ == null) break;
        pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.String, writer);
        // StartSubItem and EndSubItem bracket the nested body so the writer can put the correct
        // length prefix in front of it. Each StartSubItem needs an EndSubItem with the same token,
        // or the outer message's layout is corrupted.
        pb::SubItemToken writeToken = pb::ProtoWriter.StartSubItem(value_, writer);
        Write(value_, writer);
        pb::ProtoWriter.EndSubItem(writeToken, writer);
      } while (false);
      do {
        uint value_ = obj.item_id;
        // Presence is decided by the flag alone, not by the value: item_id 0 with the flag set is
        // written, and 7 with the flag clear is not.
        if (!obj.item_idSpecified) break;
        pb::ProtoWriter.WriteFieldHeader(2, pb::WireType.Variant, writer);
        pb::ProtoWriter.WriteUInt32(value_, writer);
      } while (false);
      ProtoBuf.IExtensible extensionObj = obj;
      pb::ProtoWriter.AppendExtensionData(extensionObj, writer);
    }
    private static Reward Read(Reward obj, pb::ProtoReader reader) {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
        switch (num) {
          case 1: {
            if (obj == null) {
              Reward tmp = new Reward();
              pb::ProtoReader.NoteObject(tmp, reader);
              obj = tmp;
            }
            // Passes the current obj.resource, possibly null, to the Resource Read overload inside
            // the sub-item bounds. Whatever non-null instance comes back replaces the stored one.
            Resource value_ = obj.resource;
            pb::SubItemToken proto_token = pb::ProtoReader.StartSubItem(reader);
            value_ = Read(value_, reader);
            pb::ProtoReader.EndSubItem(proto_token, reader);
            if (value_ != null) obj.resource = value_;
            break;
          }
          case 2: {
            if (obj == null) {
              Reward tmp = new Reward();
              pb::ProtoReader.NoteObject(tmp, reader);
              obj = tmp;
            }
            uint value_ = reader.ReadUInt32();
            obj.item_id = value_;
            // Setting item_idSpecified marks the field as present, so a later Write of this object
            // emits item_id again even when it is zero.
            obj.item_idSpecified = true;
            break;
          }
          default:
            if (obj == null) {
              obj = new Reward();
              pb::ProtoReader.NoteObject(obj, reader);
            }
            reader.AppendExtensionData(obj);
            break;
        }
      if (obj == null) {
        obj = new Reward();
        pb::ProtoReader.NoteObject(obj, reader);
      }
      return obj;
    }
    /// <summary>
    /// Both fields are written unconditionally as varints, rope_id as field 1 and destroy_frame as
    /// field 2, zero values included.
    /// </summary>
    private static void Write(RopeDestroyed obj, pb::ProtoWriter writer) {
      if (obj.GetType() != typeof(RopeDestroyed)) pbm::TypeModel.ThrowUnexpectedSubtype(typeof(RopeDestroyed), obj.GetType());
      do {
        uint value_ = obj.rope_id;
        pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.Variant, writer);
        pb::ProtoWriter.WriteUInt32(value_, writer);
      } while (false);
      do {
        uint value_ = obj.destroy_frame;
        pb::ProtoWriter.WriteFieldHeader(2, pb::WireType.Variant, writer);
        pb::ProtoWriter.WriteUInt32(value_, writer);
      } while (false);
      ProtoBuf.IExtensible extensionObj = obj;
      pb::ProtoWriter.AppendExtensionData(extensionObj, writer);
    }
    /// <summary>
    /// Each case sets only its own field. A repeated field overwrites the earlier value, and
    /// unknown fields go to the extension store.
    /// </summary>
    private static RopeDestroyed Read(RopeDestroyed obj, pb::ProtoReader reader) {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
        switch (num) {
          case 1: {
            if (obj == null) {
              RopeDestroyed tmp = new RopeDestroyed();
              pb::ProtoReader.NoteObject(tmp, reader);
              obj = tmp;
            }
            uint value_ = reader.ReadUInt32();
            obj.rope_id = value_;
            break;
          }
          case 2: {
            if (obj == null) {
              RopeDestroyed tmp = new RopeDestroyed();
              pb::ProtoReader.NoteObject(tmp, reader);
              obj = tmp;
            }
            uint value_ = reader.ReadUInt32();
            obj.destroy_frame = value_;
            break;
          }
          default:
            if (obj == null) {
              obj = new RopeDestroyed();
              pb::ProtoReader.NoteObject(obj, reader);
            }
            reader.AppendExtensionData(obj);
            break;
        }
      if (obj == null) {
        obj = new RopeDestroyed();
        pb::ProtoReader.NoteObject(obj, reader);
      }
      return obj;
    }
    /// <summary>
    /// Same pattern as the other Opcode writers: field-1 header, then the single named member; any
    /// other value goes to ThrowEnumException.
    /// </summary>
    private static void Write(RopeDestroyed.Opcode obj, pb::ProtoWriter writer) {
      pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.Variant, writer);
      switch (obj) {
        case RopeDestroyed.Opcode.OPCODE: pb::ProtoWriter.WriteInt32((int)RopeDestroyed.Opcode.OPCODE, writer); break;
        default: pb::ProtoWriter.ThrowEnumException(writer, obj); break;
      }
    }
    private static RopeDestroyed.Opcode Read(RopeDestroyed.Opcode obj, pb::ProtoReader reader) {
      RopeDestroyed.Opcode enumVal; int enumTmp;
      switch (enumTmp = reader.ReadInt32()) {
        case (int)RopeDestroyed.Opcode.OPCODE: enumVal = RopeDestroyed.Opcode.OPCODE; return enumVal;
        default: reader.ThrowEnumException(typeof(RopeDestroyed.Opcode), enumTmp); return default(RopeDestroyed.Opcode);
      }
    }
    /// <summary>
    /// item_id and perk_index are both written unconditionally as varint fields 1 and 2; there are
    /// no Specified flags for this type.
    /// </summary>
    private static void Write(SalvagePerk obj, pb::ProtoWriter writer) {
      if (obj.GetType() != typeof(SalvagePerk)) pbm::TypeModel.ThrowUnexpectedSubtype(typeof(SalvagePerk), obj.GetType());
      do {
        uint value_ = obj.item_id;
        pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.Variant, writer);
        pb::ProtoWriter.WriteUInt32(value_, writer);
      } while (false);
      do {
        uint value_ = obj.perk_index;
        pb::ProtoWriter.WriteFieldHeader(2, pb::WireType.Variant, writer);
        pb::ProtoWriter.WriteUInt32(value_, writer);
      } while (false);
      ProtoBuf.IExtensible extensionObj = obj;
      pb::ProtoWriter.AppendExtensionData(extensionObj, writer);
    }
    /// <summary>
    /// Decodes field 1 into item_id and field 2 into perk_index, with the last occurrence of each
    /// winning.
    /// </summary>
    private static SalvagePerk Read(SalvagePerk obj, pb::ProtoReader reader) {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
        switch (num) {
          case 1: {
            if (obj == null) {
              SalvagePerk tmp = new SalvagePerk();
              pb::ProtoReader.NoteObject(tmp, reader);
              obj = tmp;
            }
            uint value_ = reader.ReadUInt32();
            obj.item_id = value_;
            break;
          }
          case 2: {
            if (obj == null) {
              SalvagePerk tmp = new SalvagePerk();
              pb::ProtoReader.NoteObject(tmp, reader);
              obj = tmp;
            }
            uint value_ = reader.ReadUInt32();
            obj.perk_index = value_;
            break;
          }
          default:
            if (obj == null) {
              obj = new SalvagePerk();
              pb::ProtoReader.NoteObject(obj, reader);
            }
            reader.AppendExtensionData(obj);
            break;
        }
      if (obj == null) {
        obj = new SalvagePerk();
        pb::ProtoReader.NoteObject(obj, reader);
      }
      return obj;
    }
    /// <summary>
    /// Writes the lone named member of SalvagePerk.Opcode with a field-1 header; any other value
    /// goes to ThrowEnumException.
    /// </summary>
    private static void Write(SalvagePerk.Opcode obj, pb::ProtoWriter writer) {
      pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.Variant, writer);
      switch (obj) {
        case SalvagePerk.Opcode.OPCODE: pb::ProtoWriter.WriteInt32((int)SalvagePerk.Opcode.OPCODE, writer); break;
        default: pb::ProtoWriter.ThrowEnumException(writer, obj); break;
      }
    }
    private static SalvagePerk.Opcode Read(SalvagePerk.Opcode obj, pb::ProtoReader reader) {
      SalvagePerk.Opcode enumVal; int enumTmp;
      switch (enumTmp = reader.ReadInt32()) {
        case (int)SalvagePerk.Opcode.OPCODE: enumVal = SalvagePerk.Opcode.OPCODE; return enumVal;
        default: reader.ThrowEnumException(typeof(SalvagePerk.Opcode), enumTmp); return default(SalvagePerk.Opcode);
      }
    }
    /// <summary>
    /// Only item_id is declared; it is written unconditionally as field 1, followed by any
    /// preserved extension data.
    /// </summary>
    private static void Write(SalvageResult obj, pb::ProtoWriter writer) {
      if (obj.GetType() != typeof(SalvageResult)) pbm::TypeModel.ThrowUnexpectedSubtype(typeof(SalvageResult), obj.GetType());
      do {
        uint value_ = obj.item_id;
        pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.Variant, writer);
        pb::ProtoWriter.WriteUInt32(value_, writer);
      } while (false);
      ProtoBuf.IExtensible extensionObj = obj;
      pb::ProtoWriter.AppendExtensionData(extensionObj, writer);
    }
    /// <summary>
    /// Only field 1 is decoded. Every other field number is kept as extension data instead of being
    /// discarded.
    /// </summary>
    private static SalvageResult Read(SalvageResult obj, pb::ProtoReader reader) {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
        switch (num) {
          case 1: {
            if (obj == null) {
              SalvageResult tmp = new SalvageResult();
              pb::ProtoReader.NoteObject(tmp, reader);
              obj = tmp;
            }
            uint value_ = reader.ReadUInt32();
            obj.item_id = value_;
            break;
          }
          default:
            if (obj == null) {
              obj = new SalvageResult();
              pb::ProtoReader.NoteObject(obj, reader);
            }
            reader.AppendExtensionData(obj);
            break;
        }
      if (obj == null) {
        obj = new SalvageResult();
        pb::ProtoReader.NoteObject(obj, reader);
      }
      return obj;
    }
    private static void Write(SalvageResult.Opcode obj, pb::ProtoWriter writer) {
      pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.Variant, writer);
      switch (obj) {
        case SalvageResult.Opcode.OPCODE: pb::ProtoWriter.WriteInt32((int)SalvageResult.Opcode.OPCODE, writer); break;
        default: pb::ProtoWriter.ThrowEnumException(writer, obj); break;
      }
    }
    private static SalvageResult.Opcode Read(SalvageResult.Opcode obj, pb::ProtoReader reader) {
      SalvageResult.Opcode enumVal; int enumTmp;
      switch (enumTmp = reader.ReadInt32()) {
        case (int)SalvageResult.Opcode.OPCODE: enumVal = SalvageResult.Opcode.OPCODE; return enumVal;
        default: reader.ThrowEnumException(typeof(SalvageResult.Opcode), enumTmp); return default(SalvageResult.Opcode);
      }
    }
    /// <summary>
    /// Fields 1 to 3 are written every time. Field 4 is written only when message_id is non-null,
    /// and fields 5 to 7 only when their Specified flags are set, so a default-constructed object
    /// still emits scope and both timeouts.
    /// </summary>
    private static void Write(ScheduleServerMaintenance obj, pb::ProtoWriter writer) {
      if (obj.GetType() != typeof(ScheduleServerMaintenance)) pbm::TypeModel.ThrowUnexpectedSubtype(typeof(ScheduleServerMaintenance), obj.GetType());
      do {
        ServerMaintenance.Scope value_ = obj.scope;
        pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.Variant, writer);
        // scope must be one of the four named members. Any other value reaches ThrowEnumException
        // after the field-1 header has already been written.
        switch (value_) {
          case ServerMaintenance.Scope.Region: pb::ProtoWriter.WriteInt32((int)ServerMaintenance.Scope.Region, writer); break;
          case ServerMaintenance.Scope.Datacenter: pb::ProtoWriter.WriteInt32((int)ServerMaintenance.Scope.Datacenter, writer); break;
          case ServerMaintenance.Scope.Restart: pb::ProtoWriter.WriteInt32((int)ServerMaintenance.Scope.Restart, writer); break;
          case ServerMaintenance.Scope.Lockdown: pb::ProtoWriter.WriteInt32((int)ServerMaintenance.Scope.Lockdown, writer); break;
          default: pb::ProtoWriter.ThrowEnumException(writer, value_); break;
        }
      } while (false);
      do {
        uint value_ = obj.lockdown_after_seconds;
        pb::ProtoWriter.WriteFieldHeader(2, pb::WireType.Variant, writer);
        pb::ProtoWriter.WriteUInt32(value_, writer);
      } while (false);
      do {
        uint value_ = obj.shutdown_after_seconds;
        pb::ProtoWriter.WriteFieldHeader(3, pb::WireType.Variant, writer);
        pb::ProtoWriter.WriteUInt32(value_, writer);
      } while (false);
      do {
        string value_ = obj.message_id;
        if (value_ == null) break;
        // message_id is written as a length-delimited string, encoded as UTF-8 as protobuf
        // requires. An empty string is still written, as a zero-length value.
        pb::ProtoWriter.WriteFieldHeader(4, pb::WireType.String, writer);
        pb::ProtoWriter.WriteString(value_, writer);
      } while (false);
      do {
        uint value_ = obj.realtime_id;
        if (!obj.realtime_idSpecified) break;
        pb::ProtoWriter.WriteFieldHeader(5, pb::WireType.Variant, writer);
        pb::ProtoWriter.WriteUInt32(value_, writer);
      } while (false);
      do {
        uint value_ = obj.estimated_downtime;
        if (!obj.estimated_downtimeSpecified) break;
        pb::ProtoWriter.WriteFieldHeader(6, pb::WireType.Variant, writer);
        pb::ProtoWriter.WriteUInt32(value_, writer);
      } while (false);
      do {
        bool value_ = obj.restart;
        // restart is emitted as varint 0 or 1 only when restartSpecified is true, so false with
        // the flag set is sent explicitly.
        if (!obj.restartSpecified) break;
        pb::ProtoWriter.WriteFieldHeader(7, pb::WireType.Variant, writer);
        pb::ProtoWriter.WriteBoolean(value_, writer);
      } while (false);
      ProtoBuf.IExtensible extensionObj = obj;
      pb::ProtoWriter.AppendExtensionData(extensionObj, writer);
    }
    private static ScheduleServerMaintenance Read(ScheduleServerMaintenance obj, pb::ProtoReader reader) {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
        switch (num) {
          case 1: {
            if (obj == null) {
              ScheduleServerMaintenance tmp = new ScheduleServerMaintenance();
              pb::ProtoReader.NoteObject(tmp, reader);
              obj = tmp;
            }
            // value_ starts at default because the default branch assigns nothing, and C# requires
            // value_ to be definitely assigned before obj.scope = value_.
            ServerMaintenance.Scope value_ = default(ServerMaintenance.Scope); int intEnumValue;
            switch (intEnumValue = reader.ReadInt32()) {
              case (int)ServerMaintenance.Scope.Region: value_ = ServerMaintenance.Scope.Region; break;
              case (int)ServerMaintenance.Scope.Datacenter: value_ = ServerMaintenance.Scope.Datacenter; break;
              case (int)ServerMaintenance.Scope.Restart: value_ = ServerMaintenance.Scope.Restart; break;
              case (int)ServerMaintenance.Scope.Lockdown: value_ = ServerMaintenance.Scope.Lockdown; break;
              default: reader.ThrowEnumException(typeof(ServerMaintenance.Scope), intEnumValue); break;
            }
            obj.scope = value_;
            break;
          }
          case 2: {
            if (obj == null) {
              ScheduleServerMaintenance tmp = new ScheduleServerMaintenance();
              pb::ProtoReader.NoteObject(tmp, reader);
              obj = tmp;
            }
            uint value_ = reader.ReadUInt32();
            obj.lockdown_after_seconds = value_;
            break;
          }
          case 3: {
            if (obj == null) {
              ScheduleServerMaintenance tmp = new ScheduleServerMaintenance();
              pb::ProtoReader.NoteObject(tmp, reader);
              obj = tmp;
            }
            uint value_ = reader.ReadUInt32();
            obj.shutdown_after_seconds = value_;
            break;
          }
          case 4: {
            if (obj == null) {
              ScheduleServerMaintenance tmp = new ScheduleServerMaintenance();
              pb::ProtoReader.NoteObject(tmp, reader);
              obj = tmp;
            }
            // A null result is not assigned, so message_id keeps whatever the object already held.
            string value_ = reader.ReadString();
            if (value_ != null) obj.message_id = value_;
            break;
          }
          case 5: {
            if (obj == null) {
              ScheduleServerMaintenance tmp = new ScheduleServerMaintenance();
              pb::ProtoReader.NoteObject(tmp, reader);
              obj = tmp;
            }
            // Reading any of fields 5, 6 or 7 also sets the matching Specified flag. That keeps a
            // decoded value flagged as present, so Write emits it again even when it is zero or
            // false.
            uint value_ = reader.ReadUInt32();
            obj.realtime_id = value_;
            obj.realtime_idSpecified = true;
            break;
          }
          case 6: {
            if (obj == null) {
              ScheduleServerMaintenance tmp = new ScheduleServerMaintenance();
              pb::ProtoReader.NoteObject(tmp, reader);
              obj = tmp;
            }
            uint value_ = reader.ReadUInt32();
            obj.estimated_downtime = value_;
            obj.estimated_downtimeSpecified = true;
            break;
          }
          case 7: {
            if (obj == null) {
              ScheduleServerMaintenance tmp = new ScheduleServerMaintenance();
              pb::ProtoReader.NoteObject(tmp, reader);
              obj = tmp;
            }
            bool value_ = reader.ReadBoolean();
            obj.restart = value_;
            obj.restartSpecified = true;
            break;
          }
          default:
            if (obj == null) {
              obj = new ScheduleServerMaintenance();
              pb::ProtoReader.NoteObject(obj, reader);
            }
            reader.AppendExtensionData(obj);
            break;
        }
      if (obj == null) {
        obj = new ScheduleServerMaintenance();
        pb::ProtoReader.NoteObject(obj, reader);
      }
      return obj;
    }
    private static void Write(ScheduleServerMaintenance.Opcode obj, pb::ProtoWriter writer) {
      pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.Variant, writer);
      switch (obj) {
        case ScheduleServerMaintenance.Opcode.OPCODE: pb::ProtoWriter.WriteInt32((int)ScheduleServerMaintenance.Opcode.OPCODE, writer); break;
        default: pb::ProtoWriter.ThrowEnumException(writer, obj); break;
      }
    }
    /// <summary>
    /// Reads the raw Int32 without a header and maps it to the single named member; any other
    /// number goes to ThrowEnumException.
    /// </summary>
    private static ScheduleServerMaintenance.Opcode Read(ScheduleServerMaintenance.Opcode obj, pb::ProtoReader reader) {
      ScheduleServerMaintenance.Opcode enumVal; int enumTmp;
      switch (enumTmp = reader.ReadInt32()) {
        case (int)ScheduleServerMaintenance.Opcode.OPCODE: enumVal = ScheduleServerMaintenance.Opcode.OPCODE; return enumVal;
        default: reader.ThrowEnumException(typeof(ScheduleServerMaintenance.Opcode), enumTmp); return default(ScheduleServerMaintenance.Opcode);
      }
    }
    /// <summary>
    /// index is written unconditionally as field 1, even when zero. player_id goes out as field 2
    /// only when player_idSpecified is true.
    /// </summary>
    private static void Write(SelectedWeapon obj, pb::ProtoWriter writer) {
      if (obj.GetType() != typeof(SelectedWeapon)) pbm::TypeModel.ThrowUnexpectedSubtype(typeof(SelectedWeapon), obj.GetType());
      do {
        uint value_ = obj.index;
        pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.Variant, writer);
        pb::ProtoWriter.WriteUInt32(value_, writer);
      } while (false);
      do {
        uint value_ = obj.player_id;
        if (!obj.player_idSpecified) break;
        pb::ProtoWriter.WriteFieldHeader(2, pb::WireType.Variant, writer);
        pb::ProtoWriter.WriteUInt32(value_, writer);
      } while (false);
      ProtoBuf.IExtensible extensionObj = obj;
      pb::ProtoWriter.AppendExtensionData(extensionObj, writer);
    }
    /// <summary>
    /// Field 1 sets index. Field 2 sets player_id and raises player_idSpecified, so an incoming
    /// player_id of 0 is still distinguishable from an absent one.
    /// </summary>
    private static SelectedWeapon Read(SelectedWeapon obj, pb::ProtoReader reader) {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
        switch (num) {
          case 1: {
            if (obj == null) {
              SelectedWeapon tmp = new SelectedWeapon();
              pb::ProtoReader.NoteObject(tmp, reader);
              obj = tmp;
            }
            uint value_ = reader.ReadUInt32();
            obj.index = value_;
            break;
          }
          case 2: {
            if (obj == null) {
              SelectedWeapon tmp = new SelectedWeapon();
              pb::ProtoReader.NoteObject(tmp, reader);
              obj = tmp;
            }
            uint value_ = reader.ReadUInt32();
            obj.player_id = value_;
            obj.player_idSpecified = true;
            break;
          }
          default:
            if (obj == null) {
              obj = new SelectedWeapon();
              pb::ProtoReader.NoteObject(obj, reader);
            }
            reader.AppendExtensionData(obj);
            break;
        }
      // As in the other readers, an empty message produces a new, registered SelectedWeapon rather
      // than null.
      if (obj == null) {
        obj = new SelectedWeapon();
        pb::ProtoReader.NoteObject(obj, reader);
      }
      return obj;
    }
  }
}
