/*
 * Hand-written protobuf-net serialization for a set of game messages and their nested enums, each
 * type getting a static Write that emits its fields and a static Read that builds or merges an
 * instance. Message writers first refuse any subclass. They then emit each known field as a header
 * followed by its value, leaving a field out only when a null check or a presence flag says it is
 * absent, and finish by re-emitting unknown fields kept from an earlier read. Message readers loop
 * over field headers until the reader reports the end, create the instance lazily and register it
 * with NoteObject, assign known fields as they arrive, keep unknown fields as extension data, and
 * return a new empty instance when nothing was read. Enum values, including each message's
 * single-member Opcode, are mapped by hand to fixed varint numbers under field 1, and an unmapped
 * value throws. SetGuildProperties embeds a Group.Properties value as a length-delimited
 * sub-message through the Write overload for that type.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using Ocean.Data;

namespace Ocean.Proto {

  public sealed partial class Serializer : TypeModel {

    /// <summary>
    /// Opcode writers put a fixed number under field 1. The number must equal the enum member's
    /// underlying value, because the matching Read compares against the cast enum, not this
    /// literal, so change both together. Any other member throws after the field header is already
    /// written, leaving the writer with a header that has no value.
    /// </summary>
    static void Write(SelectedWeapon.Opcode value, ProtoBuf.ProtoWriter writer) {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      if(value == SelectedWeapon.Opcode.OPCODE) {
        ProtoWriter.WriteInt32(176, writer);
      }
      else ProtoWriter.ThrowEnumException(writer, value);
    }
    /// <summary>
    /// Only Set_Weapon is accepted. Any other number throws rather than falling back to the
    /// default, and the incoming value parameter is not used.
    /// </summary>
    static SelectedWeapon.Opcode Read(SelectedWeapon.Opcode value, ProtoBuf.ProtoReader reader) {
      SelectedWeapon.Opcode result = default(SelectedWeapon.Opcode);
      // No field header is read here. The caller must already have consumed it and left the reader
      // on the varint payload, or the header itself would be taken as the opcode number.
      int key = reader.ReadInt32();
      if(key == (int)SelectedWeapon.Opcode.OPCODE) {
        result = SelectedWeapon.Opcode.OPCODE;
      } else reader.ThrowEnumException(typeof(SelectedWeapon.Opcode), key);
      // This line is reached only after a match, because the throw in the else branch leaves the
      // method, so the default value is never returned for a bad key.
      return result;
    }
    /// <summary>
    /// The exact type check exists because only Self's own fields are written below. A subclass
    /// would lose its extra state, so it throws instead.
    /// </summary>
    static void Write(Self value, ProtoBuf.ProtoWriter writer) {
      // value must not be null, because GetType on a null reference throws NullReferenceException
      // before any byte is written.
      if(value.GetType() != typeof(Self))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Self), value.GetType());
      // client_id, clock_offset, xp, team and country are written even when zero, so they are
      // always present on the wire. Only username (when non-null) and infamy (when flagged) are
      // optional.
      uint clientId = value.client_id;
      // Field 1 is a plain unsigned varint carrying seven payload bits per byte, so a client_id of
      // 127 takes one byte and 128 takes two.
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoWriter.WriteUInt32(clientId, writer);
      if(value.username != null) {
        string username = value.username;
        // This field is length-delimited. WriteString emits the UTF-8 byte count and then the
        // bytes, so a three-letter ASCII username costs one length byte plus three data bytes
        // after the header.
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        ProtoWriter.WriteString(username, writer);
      }
      // This is a plain Int64 varint, so negative offsets are sign-extended to the full width. For
      // example, -1 takes 10 bytes while 1 takes 1.
      long clockOffset = value.clock_offset;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
      ProtoWriter.WriteInt64(clockOffset, writer);
      // infamySpecified, not the value, decides presence. An explicit 0 is therefore still sent
      // and can be told apart from an absent field.
      if(value.infamySpecified) {
        // The header and the value both sit inside the flag check, so clearing infamySpecified
        // drops field 4 entirely instead of leaving a bare header.
        uint infamy = value.infamy;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(infamy, writer);
      }
      uint xp = value.xp;
      ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
      ProtoWriter.WriteUInt32(xp, writer);
      uint team = value.team;
      ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
      ProtoWriter.WriteUInt32(team, writer);
      uint country = value.country;
      ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
      ProtoWriter.WriteUInt32(country, writer);
      // Unknown fields captured on read are re-emitted after the known ones. A message passed
      // through this code keeps fields that the known-field cases don't handle.
      ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// When a value is given, fields are merged into it. Fields absent from the input keep their
    /// current values, and a field that appears twice ends with its last occurrence. The instance
    /// is created lazily on the first field and registered with the reader through NoteObject
    /// before anything is assigned to it.
    /// </summary>
    static Self Read(Self value, ProtoBuf.ProtoReader reader) {
      int field;
      // ReadFieldHeader returns 0 at the end of the message, which ends the loop.
      while((field = reader.ReadFieldHeader()) > 0) {
        // Each case ends with continue and must consume its whole payload first. Any byte left
        // unread would be parsed as the next field header and throw the rest of the message out of
        // step.
        switch(field) {
          case 1:
            if(value == null) {
              Self obj = new Self();
              ProtoReader.NoteObject(obj, reader);
              value = obj;
            }
            // ReadUInt32 reads a varint and the result is stored at once. There is no other check,
            // so any value that fits a uint is accepted.
            uint clientId = reader.ReadUInt32();
            value.client_id = clientId;
            continue;
          case 2:
            if(value == null) {
              Self obj = new Self();
              ProtoReader.NoteObject(obj, reader);
              value = obj;
            }
            // ReadString reads the length prefix and then that many UTF-8 bytes, mirroring
            // WriteString in the writer.
            string str = reader.ReadString();
            // A null read leaves an existing username in place instead of clearing it.
            if(str != null)
              value.username = str;
            continue;
          case 3:
            if(value == null) {
              Self obj = new Self();
              ProtoReader.NoteObject(obj, reader);
              value = obj;
            }
            // ReadInt64 reverses the sign-extended encoding used by Write, so the ten-byte form of
            // -1 comes back as -1 rather than as a large positive number.
            long clockOffset = reader.ReadInt64();
            value.clock_offset = clockOffset;
            continue;
          case 4:
            if(value == null) {
              Self obj = new Self();
              ProtoReader.NoteObject(obj, reader);
              value = obj;
            }
            uint infamy = reader.ReadUInt32();
            // The value is assigned before the flag. Both always end up set together, whichever
            // order they are checked in later.
            value.infamy = infamy;
            // Presence is recorded here so that writing the object again emits field 4.
            value.infamySpecified = true;
            continue;
          case 5:
            if(value == null) {
              Self obj = new Self();
              ProtoReader.NoteObject(obj, reader);
              value = obj;
            }
            uint xp = reader.ReadUInt32();
            value.xp = xp;
            continue;
          case 6:
            if(value == null) {
              Self obj = new Self();
              ProtoReader.NoteObject(obj, reader);
              value = obj;
            }
            uint team = reader.ReadUInt32();
            value.team = team;
            continue;
          case 7:
            if(value == null) {
              Self obj = new Self();
              ProtoReader.NoteObject(obj, reader);
              value = obj;
            }
            uint country = reader.ReadUInt32();
            value.country = country;
            continue;
          // Unrecognised field numbers are kept as extension data rather than skipped, and Write
          // appends them back.
          default:
            if(value == null) {
              Self obj = new Self();
              ProtoReader.NoteObject(obj, reader);
              value = obj;
            }
            // AppendExtensionData reads the unknown field's whole payload and stores it on the
            // instance. That keeps the bytes for a later Write and also moves the reader on to the
            // next header, so the loop stays in step.
            reader.AppendExtensionData(value);
            continue;
        }
      }
      // A message with no fields still yields a new instance, never null.
      if(value == null) {
        Self obj = new Self();
        ProtoReader.NoteObject(obj, reader);
        value = obj;
      }
      // A caller that passed its own instance gets that same reference back, and a caller that
      // passed null gets the instance created above.
      return value;
    }
    /// <summary>
    /// This follows the same single-member pattern as the other opcode writers. Field 1 carries the
    /// fixed number 8, a one-byte varint, and any other member throws after the header has gone
    /// out.
    /// </summary>
    static void Write(Self.Opcode value, ProtoBuf.ProtoWriter writer) {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      if(value == Self.Opcode.OPCODE) {
        ProtoWriter.WriteInt32(8, writer);
      }
      else ProtoWriter.ThrowEnumException(writer, value);
    }
    static Self.Opcode Read(Self.Opcode value, ProtoBuf.ProtoReader reader) {
      // The incoming value is ignored, and the result is built from the key alone.
      Self.Opcode result = default(Self.Opcode);
      int key = reader.ReadInt32();
      if(key == (int)Self.Opcode.OPCODE) {
        result = Self.Opcode.OPCODE;
      } else reader.ThrowEnumException(typeof(Self.Opcode), key);
      return result;
    }
    /// <summary>
    /// transient_id is always written, including 0.
    /// </summary>
    static void Write(SellItem value, ProtoBuf.ProtoWriter writer) {
      if(value.GetType() != typeof(SellItem))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SellItem), value.GetType());
      uint transientId = value.transient_id;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoWriter.WriteUInt32(transientId, writer);
      // Extension data follows the known field, so unknown fields kept from a read come after
      // field 1 on the wire.
      ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// This has the same merge and lazy-create shape as the Self reader, cut down to one known
    /// field, and every other field number becomes extension data.
    /// </summary>
    static SellItem Read(SellItem value, ProtoBuf.ProtoReader reader) {
      int field;
      while((field = reader.ReadFieldHeader()) > 0) {
        switch(field) {
          case 1:
            if(value == null) {
              SellItem obj = new SellItem();
              ProtoReader.NoteObject(obj, reader);
              value = obj;
            }
            // A repeated field 1 overwrites the earlier transient_id, so only the last value
            // survives.
            uint transientId = reader.ReadUInt32();
            value.transient_id = transientId;
            continue;
          default:
            if(value == null) {
              SellItem obj = new SellItem();
              ProtoReader.NoteObject(obj, reader);
              value = obj;
            }
            reader.AppendExtensionData(value);
            continue;
        }
      }
      // This branch runs for a zero-length message, so a SellItem read never returns null.
      if(value == null) {
        SellItem obj = new SellItem();
        ProtoReader.NoteObject(obj, reader);
        value = obj;
      }
      return value;
    }
    /// <summary>
    /// Writes the fixed number 125 for the only Opcode member. Any other value throws after the
    /// field header has been written.
    /// </summary>
    static void Write(SellItem.Opcode value, ProtoBuf.ProtoWriter writer) {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      if(value == SellItem.Opcode.OPCODE) {
        ProtoWriter.WriteInt32(125, writer);
      }
      else ProtoWriter.ThrowEnumException(writer, value);
    }
    /// <summary>
    /// Accepts only the varint equal to the Opcode member's underlying value, and the value
    /// argument plays no part in the result.
    /// </summary>
    static SellItem.Opcode Read(SellItem.Opcode value, ProtoBuf.ProtoReader reader) {
      SellItem.Opcode result = default(SellItem.Opcode);
      int key = reader.ReadInt32();
      if(key == (int)SellItem.Opcode.OPCODE) {
        result = SellItem.Opcode.OPCODE;
      } else reader.ThrowEnumException(typeof(SellItem.Opcode), key);
      return result;
    }
    /// <summary>
    /// SequenceUpdate has no known fields, so everything it carries is extension data written back
    /// as it was read.
    /// </summary>
    static void Write(SequenceUpdate value, ProtoBuf.ProtoWriter writer) {
      // The exact-type check still runs even though there are no known fields, so a subclass of
      // SequenceUpdate is refused rather than written as its base.
      if(value.GetType() != typeof(SequenceUpdate))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SequenceUpdate), value.GetType());
      ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// There is no switch here, so the result depends only on the bytes received and not on which
    /// field numbers they use.
    /// </summary>
    static SequenceUpdate Read(SequenceUpdate value, ProtoBuf.ProtoReader reader) {
      int field;
      // Every field, whatever its number, goes into extension data.
      while((field = reader.ReadFieldHeader()) > 0) {
        // The instance is created on the first field of any number, so it exists before
        // AppendExtensionData needs somewhere to store the payload.
        if(value == null) {
          SequenceUpdate obj = new SequenceUpdate();
          ProtoReader.NoteObject(obj, reader);
          value = obj;
        }
        reader.AppendExtensionData(value);
      }
      // An empty SequenceUpdate is still returned as a new registered instance.
      if(value == null) {
        SequenceUpdate obj = new SequenceUpdate();
        ProtoReader.NoteObject(obj, reader);
        value = obj;
      }
      return value;
    }
    /// <summary>
    /// Writes the fixed number 55 under field 1 for the single Opcode member.
    /// </summary>
    static void Write(SequenceUpdate.Opcode value, ProtoBuf.ProtoWriter writer) {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      if(value == SequenceUpdate.Opcode.OPCODE) {
        ProtoWriter.WriteInt32(55, writer);
      }
      else ProtoWriter.ThrowEnumException(writer, value);
    }
    static SequenceUpdate.Opcode Read(SequenceUpdate.Opcode value, ProtoBuf.ProtoReader reader) {
      // The key is compared only with the one member's underlying value, and anything else throws.
      SequenceUpdate.Opcode result = default(SequenceUpdate.Opcode);
      int key = reader.ReadInt32();
      if(key == (int)SequenceUpdate.Opcode.OPCODE) {
        result = SequenceUpdate.Opcode.OPCODE;
      } else reader.ThrowEnumException(typeof(SequenceUpdate.Opcode), key);
      return result;
    }
    /// <summary>
    /// Scope and the two frame ids always appear on the wire, while message_id and
    /// estimated_downtime appear only when set.
    /// </summary>
    static void Write(ServerMaintenance value, ProtoBuf.ProtoWriter writer) {
      if(value.GetType() != typeof(ServerMaintenance))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ServerMaintenance), value.GetType());
      // scope is always written. Region goes out as an explicit 0 rather than being omitted.
      ServerMaintenance.Scope scope = value.scope;
      // The header goes out before the scope is checked, so an unmapped scope throws with a header
      // already written, the same as in the opcode writers.
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      switch(scope) {
        case ServerMaintenance.Scope.Region:
          // The literals 0 to 3 must equal the underlying values the reader compares against, or a
          // written scope would fail to read back.
          ProtoWriter.WriteInt32(0, writer);
          break;
        case ServerMaintenance.Scope.Datacenter:
          ProtoWriter.WriteInt32(1, writer);
          break;
        case ServerMaintenance.Scope.Restart:
          ProtoWriter.WriteInt32(2, writer);
          break;
        case ServerMaintenance.Scope.Lockdown:
          ProtoWriter.WriteInt32(3, writer);
          break;
        default:
          ProtoWriter.ThrowEnumException(writer, scope);
          break;
      }
      // Both frame ids go out as unsigned varints even when they are 0. A frame id of 200, for
      // example, is above 127 and so takes two bytes.
      uint lockdown_frame_id = value.lockdown_frame_id;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
      ProtoWriter.WriteUInt32(lockdown_frame_id, writer);
      uint shutdown_frame_id = value.shutdown_frame_id;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
      ProtoWriter.WriteUInt32(shutdown_frame_id, writer);
      // Null is the only marker of absence for message_id, so any non-null string is written as
      // field 4.
      if(value.message_id != null) {
        string messageId = value.message_id;
        ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
        ProtoWriter.WriteString(messageId, writer);
      }
      // As with infamy on Self, the flag and not the value decides whether field 5 is sent.
      if(value.estimated_downtimeSpecified) {
        uint estimatedDowntime = value.estimated_downtime;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(estimatedDowntime, writer);
      }
      ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// This merges like the other message readers. Scope is decoded inline with the same four cases
    /// as the standalone Scope reader.
    /// </summary>
    static ServerMaintenance Read(ServerMaintenance value, ProtoBuf.ProtoReader reader) {
      int field;
      while((field = reader.ReadFieldHeader()) > 0) {
        switch(field) {
          case 1:
            if(value == null) {
              ServerMaintenance obj = new ServerMaintenance();
              ProtoReader.NoteObject(obj, reader);
              value = obj;
            }
            // An unrecognised scope number throws instead of leaving the default in place.
            ServerMaintenance.Scope scope = default(ServerMaintenance.Scope);
            // The key is read as a signed int, so a number that fits none of the four members,
            // negative ones included, reaches the default branch and throws.
            int key = reader.ReadInt32();
            switch(key) {
              case (int)ServerMaintenance.Scope.Region:
                scope = ServerMaintenance.Scope.Region;
                break;
              case (int)ServerMaintenance.Scope.Datacenter:
                scope = ServerMaintenance.Scope.Datacenter;
                break;
              case (int)ServerMaintenance.Scope.Restart:
                scope = ServerMaintenance.Scope.Restart;
                break;
              case (int)ServerMaintenance.Scope.Lockdown:
                scope = ServerMaintenance.Scope.Lockdown;
                break;
              default:
                reader.ThrowEnumException(typeof(ServerMaintenance.Scope), key);
                break;
            }
            // This line is reached only after a match, because the default branch throws.
            // value.scope therefore never receives an unchecked number.
            value.scope = scope;
            continue;
          case 2:
            if(value == null) {
              ServerMaintenance obj = new ServerMaintenance();
              ProtoReader.NoteObject(obj, reader);
              value = obj;
            }
            // The two frame ids are taken as read, with no check against each other or against any
            // range.
            uint lockdownFrameId = reader.ReadUInt32();
            value.lockdown_frame_id = lockdownFrameId;
            continue;
          case 3:
            if(value == null) {
              ServerMaintenance obj = new ServerMaintenance();
              ProtoReader.NoteObject(obj, reader);
              value = obj;
            }
            uint shutdownFrameId = reader.ReadUInt32();
            value.shutdown_frame_id = shutdownFrameId;
            continue;
          case 4:
            if(value == null) {
              ServerMaintenance obj = new ServerMaintenance();
              ProtoReader.NoteObject(obj, reader);
              value = obj;
            }
            string str = reader.ReadString();
            // As with username on Self, a null string leaves the existing message_id in place.
            if(str != null)
              value.message_id = str;
            continue;
          case 5:
            if(value == null) {
              ServerMaintenance obj = new ServerMaintenance();
              ProtoReader.NoteObject(obj, reader);
              value = obj;
            }
            // Merging into an instance whose flag was false turns the flag on, so a later Write
            // includes field 5.
            uint estimatedDowntime = reader.ReadUInt32();
            value.estimated_downtime = estimatedDowntime;
            // Presence is recorded here so that writing the object again emits field 5.
            value.estimated_downtimeSpecified = true;
            continue;
          default:
            if(value == null) {
              ServerMaintenance obj = new ServerMaintenance();
              ProtoReader.NoteObject(obj, reader);
              value = obj;
            }
            // Unknown fields are kept in the same way as in the other readers, so rewriting a
            // ServerMaintenance keeps them.
            reader.AppendExtensionData(value);
            continue;
        }
      }
      // A message with no fields yields a fresh ServerMaintenance, whose fields are whatever its
      // constructor gives them.
      if(value == null) {
        ServerMaintenance obj = new ServerMaintenance();
        ProtoReader.NoteObject(obj, reader);
        value = obj;
      }
      return value;
    }
    /// <summary>
    /// The fixed number 177 is above 127, so it takes two varint bytes after the header.
    /// </summary>
    static void Write(ServerMaintenance.Opcode value, ProtoBuf.ProtoWriter writer) {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      if(value == ServerMaintenance.Opcode.OPCODE) {
        ProtoWriter.WriteInt32(177, writer);
      }
      else ProtoWriter.ThrowEnumException(writer, value);
    }
    /// <summary>
    /// Only the single Opcode member's underlying value is accepted, and the value argument is
    /// unused.
    /// </summary>
    static ServerMaintenance.Opcode Read(ServerMaintenance.Opcode value, ProtoBuf.ProtoReader reader) {
      ServerMaintenance.Opcode result = default(ServerMaintenance.Opcode);
      int key = reader.ReadInt32();
      if(key == (int)ServerMaintenance.Opcode.OPCODE) {
        result = ServerMaintenance.Opcode.OPCODE;
      } else reader.ThrowEnumException(typeof(ServerMaintenance.Opcode), key);
      return result;
    }
    /// <summary>
    /// This uses the same mapping as field 1 of ServerMaintenance, and the two must stay in step.
    /// </summary>
    static void Write(ServerMaintenance.Scope value, ProtoBuf.ProtoWriter writer) {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      switch(value) {
        case ServerMaintenance.Scope.Region:
          ProtoWriter.WriteInt32(0, writer);
          break;
        case ServerMaintenance.Scope.Datacenter:
          ProtoWriter.WriteInt32(1, writer);
          break;
        case ServerMaintenance.Scope.Restart:
          ProtoWriter.WriteInt32(2, writer);
          break;
        case ServerMaintenance.Scope.Lockdown:
          ProtoWriter.WriteInt32(3, writer);
          break;
        default:
          ProtoWriter.ThrowEnumException(writer, value);
          break;
      }
    }
    /// <summary>
    /// This reads the bare varint after a header that the caller has already consumed. The value
    /// argument is ignored, and an unmapped key throws.
    /// </summary>
    static ServerMaintenance.Scope Read(ServerMaintenance.Scope value, ProtoBuf.ProtoReader reader) {
      ServerMaintenance.Scope result = default(ServerMaintenance.Scope);
      int key = reader.ReadInt32();
      switch(key) {
        case (int)ServerMaintenance.Scope.Region:
          result = ServerMaintenance.Scope.Region;
          break;
        case (int)ServerMaintenance.Scope.Datacenter:
          result = ServerMaintenance.Scope.Datacenter;
          break;
        case (int)ServerMaintenance.Scope.Restart:
          result = ServerMaintenance.Scope.Restart;
          break;
        case (int)ServerMaintenance.Scope.Lockdown:
          result = ServerMaintenance.Scope.Lockdown;
          break;
        default:
          reader.ThrowEnumException(typeof(ServerMaintenance.Scope), key);
          break;
      }
      return result;
    }
    /// <summary>
    /// Like the other message writers, this refuses subclasses and then writes the reason followed
    /// by any kept unknown fields.
    /// </summary>
    static void Write(SessionEnded value, ProtoBuf.ProtoWriter writer) {
      if(value.GetType() != typeof(SessionEnded))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SessionEnded), value.GetType());
      // Only the eight listed reasons can be written; any other value throws. The field is always
      // present because there is no presence flag for it.
      SessionEnded.Reason reason = value.reason;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      switch(reason) {
        case SessionEnded.Reason.Ended:
          // Numbering starts at 1 here, so no case emits 0. Each literal must equal its member's
          // underlying value for Read to map it back.
          ProtoWriter.WriteInt32(1, writer);
          break;
        case SessionEnded.Reason.Merge:
          ProtoWriter.WriteInt32(2, writer);
          break;
        case SessionEnded.Reason.Respawn:
          ProtoWriter.WriteInt32(3, writer);
          break;
        case SessionEnded.Reason.Quit_Game:
          ProtoWriter.WriteInt32(4, writer);
          break;
        case SessionEnded.Reason.Reboot:
          ProtoWriter.WriteInt32(5, writer);
          break;
        case SessionEnded.Reason.Kick:
          ProtoWriter.WriteInt32(6, writer);
          break;
        case SessionEnded.Reason.Ban:
          ProtoWriter.WriteInt32(7, writer);
          break;
        case SessionEnded.Reason.Shutdown:
          ProtoWriter.WriteInt32(8, writer);
          break;
        default:
          ProtoWriter.ThrowEnumException(writer, reason);
          break;
      }
      ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// If field 1 is missing, reason keeps whatever the instance already held, or the enum default
    /// for a new instance.
    /// </summary>
    static SessionEnded Read(SessionEnded value, ProtoBuf.ProtoReader reader) {
      // Only field 1 is known, and every other field number goes to extension data.
      int field;
      while((field = reader.ReadFieldHeader()) > 0) {
        switch(field) {
          case 1:
            if(value == null) {
              SessionEnded obj = new SessionEnded();
              ProtoReader.NoteObject(obj, reader);
              value = obj;
            }
            SessionEnded.Reason reason = default(SessionEnded.Reason);
            // The key is read as a signed int and checked against the eight members. An unknown
            // number throws before value.reason is assigned, so the instance keeps its earlier
            // reason.
            int key = reader.ReadInt32();
            switch(key) {
              case (int)SessionEnded.Reason.Ended:
                reason = SessionEnded.Reason.Ended;
                break;
              case (int)SessionEnded.Reason.Merge:
                reason = SessionEnded.Reason.Merge;
                break;
              case (int)SessionEnded.Reason.Respawn:
                reason = SessionEnded.Reason.Respawn;
                break;
              case (int)SessionEnded.Reason.Quit_Game:
                reason = SessionEnded.Reason.Quit_Game;
                break;
              case (int)SessionEnded.Reason.Reboot:
                reason = SessionEnded.Reason.Reboot;
                break;
              case (int)SessionEnded.Reason.Kick:
                reason = SessionEnded.Reason.Kick;
                break;
              case (int)SessionEnded.Reason.Ban:
                reason = SessionEnded.Reason.Ban;
                break;
              case (int)SessionEnded.Reason.Shutdown:
                reason = SessionEnded.Reason.Shutdown;
                break;
              default:
                reader.ThrowEnumException(typeof(SessionEnded.Reason), key);
                break;
            }
            // This is only reached after a match, so reason always holds one of the eight members
            // here.
            value.reason = reason;
            continue;
          default:
            if(value == null) {
              SessionEnded obj = new SessionEnded();
              ProtoReader.NoteObject(obj, reader);
              value = obj;
            }
            reader.AppendExtensionData(value);
            continue;
        }
      }
      // An empty input still produces a new SessionEnded, with reason at its default.
      if(value == null) {
        SessionEnded obj = new SessionEnded();
        ProtoReader.NoteObject(obj, reader);
        value = obj;
      }
      return value;
    }
    static void Write(SessionEnded.Opcode value, ProtoBuf.ProtoWriter writer) {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      if(value == SessionEnded.Opcode.OPCODE) {
        // The fixed number 164 needs two varint bytes because it is above 127.
        ProtoWriter.WriteInt32(164, writer);
      }
      else ProtoWriter.ThrowEnumException(writer, value);
    }
    static SessionEnded.Opcode Read(SessionEnded.Opcode value, ProtoBuf.ProtoReader reader) {
      // The value argument is ignored, and only the single Opcode member is accepted.
      SessionEnded.Opcode result = default(SessionEnded.Opcode);
      int key = reader.ReadInt32();
      if(key == (int)SessionEnded.Opcode.OPCODE) {
        result = SessionEnded.Opcode.OPCODE;
      } else reader.ThrowEnumException(typeof(SessionEnded.Opcode), key);
      return result;
    }
    /// <summary>
    /// This uses the same mapping as field 1 of SessionEnded, and the two must stay in step.
    /// </summary>
    static void Write(SessionEnded.Reason value, ProtoBuf.ProtoWriter writer) {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      switch(value) {
        case SessionEnded.Reason.Ended:
          ProtoWriter.WriteInt32(1, writer);
          break;
        case SessionEnded.Reason.Merge:
          ProtoWriter.WriteInt32(2, writer);
          break;
        case SessionEnded.Reason.Respawn:
          ProtoWriter.WriteInt32(3, writer);
          break;
        case SessionEnded.Reason.Quit_Game:
          ProtoWriter.WriteInt32(4, writer);
          break;
        case SessionEnded.Reason.Reboot:
          ProtoWriter.WriteInt32(5, writer);
          break;
        case SessionEnded.Reason.Kick:
          ProtoWriter.WriteInt32(6, writer);
          break;
        case SessionEnded.Reason.Ban:
          ProtoWriter.WriteInt32(7, writer);
          break;
        case SessionEnded.Reason.Shutdown:
          ProtoWriter.WriteInt32(8, writer);
          break;
        default:
          ProtoWriter.ThrowEnumException(writer, value);
          break;
      }
    }
    /// <summary>
    /// This is the standalone counterpart of the reason decoding inside the SessionEnded reader,
    /// and both must accept the same keys.
    /// </summary>
    static SessionEnded.Reason Read(SessionEnded.Reason value, ProtoBuf.ProtoReader reader) {
      SessionEnded.Reason result = default(SessionEnded.Reason);
      int key = reader.ReadInt32();
      switch(key) {
        case (int)SessionEnded.Reason.Ended:
          result = SessionEnded.Reason.Ended;
          break;
        case (int)SessionEnded.Reason.Merge:
          result = SessionEnded.Reason.Merge;
          break;
        case (int)SessionEnded.Reason.Respawn:
          result = SessionEnded.Reason.Respawn;
          break;
        case (int)SessionEnded.Reason.Quit_Game:
          result = SessionEnded.Reason.Quit_Game;
          break;
        case (int)SessionEnded.Reason.Reboot:
          result = SessionEnded.Reason.Reboot;
          break;
        case (int)SessionEnded.Reason.Kick:
          result = SessionEnded.Reason.Kick;
          break;
        case (int)SessionEnded.Reason.Ban:
          result = SessionEnded.Reason.Ban;
          break;
        case (int)SessionEnded.Reason.Shutdown:
          result = SessionEnded.Reason.Shutdown;
          break;
        default:
          reader.ThrowEnumException(typeof(SessionEnded.Reason), key);
          break;
      }
      return result;
    }
    /// <summary>
    /// Writes three fields that always appear, namely group type, user and flags, in that order,
    /// followed by any kept unknown fields.
    /// </summary>
    static void Write(SetGroupMemberFlags value, ProtoBuf.ProtoWriter writer) {
      if(value.GetType() != typeof(SetGroupMemberFlags))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SetGroupMemberFlags), value.GetType());
      // The group type goes through an if/else chain, and a value outside the six listed members
      // throws.
      Group.Type group_type = value.group_type;
      // The header goes out first, so a group type that matches no branch throws with field 1
      // already half written.
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      if(group_type == Group.Type.Null) {
        ProtoWriter.WriteInt32(0, writer);
      }
      else if(group_type == Group.Type.Client) {
        ProtoWriter.WriteInt32(1, writer);
      }
      else if(group_type == Group.Type.Fleet) {
        ProtoWriter.WriteInt32(2, writer);
      }
      else if(group_type == Group.Type.Guild) {
        ProtoWriter.WriteInt32(3, writer);
      }
      else if(group_type == Group.Type.Global) {
        ProtoWriter.WriteInt32(4, writer);
      }
      else if(group_type == Group.Type.Null) {
        ProtoWriter.WriteInt32(0, writer);
      }
      else ProtoWriter.ThrowEnumException(writer, group_type);
      // user is always sent as an unsigned varint, even when it is 0.
      uint user = value.user;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
      ProtoWriter.WriteUInt32(user, writer);
      // Flags are matched as whole values, not bit by bit. A combination such as
      // Notify_Squad_Invite | Notify_Friend_Invite matches no case and throws. The two large
      // literals are single bits, 1073741824 = 2^30 and 536870912 = 2^29, and each takes 5 bytes
      // as a varint. All is 4095 = 2^12 - 1 and takes 2 bytes.
      Group.MemberFlags flags = value.flags;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
      switch(flags) {
        case Group.MemberFlags.MEMBER_NONE:
          ProtoWriter.WriteInt32(0, writer);
          break;
        case Group.MemberFlags.MEMBER_LEADER:
          ProtoWriter.WriteInt32(1, writer);
          break;
        case Group.MemberFlags.MEMBER_OFFICER:
          ProtoWriter.WriteInt32(2, writer);
          break;
        case Group.MemberFlags.MEMBER_INVITEE:
          // WriteInt32 with a positive value produces an ordinary varint, so no sign extension
          // happens here, unlike the negative Int64 case in the Self writer.
          ProtoWriter.WriteInt32(1073741824, writer);
          break;
        case Group.MemberFlags.MEMBER_JOIN_REQUEST:
          ProtoWriter.WriteInt32(536870912, writer);
          break;
        case Group.MemberFlags.PERSISTED_FLAGS:
          ProtoWriter.WriteInt32(4095, writer);
          break;
        default:
          ProtoWriter.ThrowEnumException(writer, flags);
          break;
      }
      ProtoWriter.AppendExtensionData(value, writer);
    }
    static SetGroupMemberFlags Read(SetGroupMemberFlags value, ProtoBuf.ProtoReader reader) {
      int field;
      while((field = reader.ReadFieldHeader()) > 0) {
        switch(field) {
          case 1:
            if(value == null) {
              SetGroupMemberFlags obj = new SetGroupMemberFlags();
              ProtoReader.NoteObject(obj, reader);
              value = obj;
            }
            // A group type number that matches none of the listed members throws.
            Group.Type groupType = default(Group.Type);
            // The number is read as an int and tested against each Group.Type member in turn, and
            // the first equal one decides the result.
            int typeKey = reader.ReadInt32();
            if(typeKey == (int)Group.Type.Null) {
              groupType = Group.Type.Null;
            }
            else if(typeKey == (int)Group.Type.Client) {
              groupType = Group.Type.Client;
            }
            else if(typeKey == (int)Group.Type.Fleet) {
              groupType = Group.Type.Fleet;
            }
            else if(typeKey == (int)Group.Type.Guild) {
              groupType = Group.Type.Guild;
            }
            else if(typeKey == (int)Group.Type.Global) {
              groupType = Group.Type.Global;
            }
            else if(typeKey == (int)Group.Type.Null) {
              groupType = Group.Type.Null;
            }
            else reader.ThrowEnumException(typeof(Group.Type), typeKey);
            // This is only reached when a branch matched, because the final else throws.
            value.group_type = groupType;
            continue;
          case 2:
            if(value == null) {
              SetGroupMemberFlags obj = new SetGroupMemberFlags();
              ProtoReader.NoteObject(obj, reader);
              value = obj;
            }
            // user is stored as read, and a repeated field 2 keeps the last value.
            uint user = reader.ReadUInt32();
            value.user = user;
            continue;
          case 3:
            if(value == null) {
              SetGroupMemberFlags obj = new SetGroupMemberFlags();
              ProtoReader.NoteObject(obj, reader);
              value = obj;
            }
            Group.MemberFlags flags = default(Group.MemberFlags);
            // The same whole-value rule applies on read as on write, so a combined value throws.
            int flagsKey = reader.ReadInt32();
            switch(flagsKey) {
              case (int)Group.MemberFlags.MEMBER_NONE:
                flags = Group.MemberFlags.MEMBER_NONE;
                break;
              case (int)Group.MemberFlags.MEMBER_LEADER:
                flags = Group.MemberFlags.MEMBER_LEADER;
                break;
              case (int)Group.MemberFlags.MEMBER_OFFICER:
                flags = Group.MemberFlags.MEMBER_OFFICER;
                break;
              case (int)Group.MemberFlags.MEMBER_INVITEE:
                flags = Group.MemberFlags.MEMBER_INVITEE;
                break;
              case (int)Group.MemberFlags.MEMBER_JOIN_REQUEST:
                flags = Group.MemberFlags.MEMBER_JOIN_REQUEST;
                break;
              case (int)Group.MemberFlags.PERSISTED_FLAGS:
                flags = Group.MemberFlags.PERSISTED_FLAGS;
                break;
              default:
                reader.ThrowEnumException(typeof(Group.MemberFlags), flagsKey);
                break;
            }
            // flags is set to one of the six whole values matched above and is never a
            // combination.
            value.flags = flags;
            continue;
          default:
            if(value == null) {
              SetGroupMemberFlags obj = new SetGroupMemberFlags();
              ProtoReader.NoteObject(obj, reader);
              value = obj;
            }
            reader.AppendExtensionData(value);
            continue;
        }
      }
      // An empty message yields a new SetGroupMemberFlags whose fields keep their constructor
      // values.
      if(value == null) {
        SetGroupMemberFlags obj = new SetGroupMemberFlags();
        ProtoReader.NoteObject(obj, reader);
        value = obj;
      }
      return value;
    }
    /// <summary>
    /// The fixed number 169 is above 127, so it takes two varint bytes.
    /// </summary>
    static void Write(SetGroupMemberFlags.Opcode value, ProtoBuf.ProtoWriter writer) {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      if(value == SetGroupMemberFlags.Opcode.OPCODE) {
        ProtoWriter.WriteInt32(169, writer);
      }
      else ProtoWriter.ThrowEnumException(writer, value);
    }
    static SetGroupMemberFlags.Opcode Read(SetGroupMemberFlags.Opcode value, ProtoBuf.ProtoReader reader) {
      // The value argument is ignored, and only the single Opcode member's underlying value is
      // accepted.
      SetGroupMemberFlags.Opcode result = default(SetGroupMemberFlags.Opcode);
      int key = reader.ReadInt32();
      if(key == (int)SetGroupMemberFlags.Opcode.OPCODE) {
        result = SetGroupMemberFlags.Opcode.OPCODE;
      } else reader.ThrowEnumException(typeof(SetGroupMemberFlags.Opcode), key);
      return result;
    }
    /// <summary>
    /// Field 1 is the only known field, and it holds a nested message rather than a scalar.
    /// </summary>
    static void Write(SetGuildProperties value, ProtoBuf.ProtoWriter writer) {
      if(value.GetType() != typeof(SetGuildProperties))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SetGuildProperties), value.GetType());
      // When properties is null, field 1 is left out entirely.
      if(value.properties != null) {
        // The reference is held in a local so that the same object is passed to StartSubItem and
        // to the nested Write.
        global::Ocean.Data.Group.Properties properties = value.properties;
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        // WireType.String marks a length-delimited field. StartSubItem reserves the length prefix,
        // and EndSubItem, given the same token, fills it in after the nested Write. The three
        // calls must stay paired and in this order.
        SubItemToken writeToken = ProtoWriter.StartSubItem(properties, writer);
        // Overload resolution picks the Write for Group.Properties, which writes the nested fields
        // into the length-delimited space opened by StartSubItem.
        Write(properties, writer);
        ProtoWriter.EndSubItem(writeToken, writer);
      }
      // The outer message's extension data is appended after the sub-item is closed, so it never
      // ends up inside the nested length.
      ProtoWriter.AppendExtensionData(value, writer);
    }
  }
}
