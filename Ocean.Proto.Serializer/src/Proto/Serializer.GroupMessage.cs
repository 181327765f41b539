/*
 * Reads and writes a group message and its nested parameter messages in protobuf wire format using
 * protobuf-net's low-level reader and writer. Each Read loops over field headers, creates its
 * target only when the first header arrives, dispatches on field number, and keeps unrecognised
 * fields as extension data. Nested messages are read between StartSubItem and EndSubItem with the
 * overload for their type, and the existing instance is passed in, so a repeated nested field
 * merges into one object. Each Write rejects subclasses, emits fields in ascending field-number
 * order, skips null references and unflagged optional fields, and ends with any stored extension
 * data so unknown fields survive a round trip.
 */
namespace Ocean.Proto
{
  using global::ProtoBuf;
  using global::ProtoBuf.Meta;

  public sealed partial class Serializer : TypeModel {

    /// <summary>
    /// Merges the stream into message when it is non-null, otherwise builds a new one. Fields 1 to
    /// 7 are scalars and 10 to 20 are nested messages. Numbers 8 and 9 have no case, so like any
    /// other unlisted number they are kept as extension data. If field 10 appears twice, the second
    /// pass receives the ChatParams built by the first and adds to it.
    /// </summary>
    private static GroupMessage Read(GroupMessage message, ProtoReader reader) {
      int field;
      // ReadFieldHeader returns 0 at the end of the current message or sub-item span, which ends
      // the loop; it also sets the wire type the following Read call decodes.
      while ((field = reader.ReadFieldHeader()) > 0) {
        // The instance is created lazily, before any field is stored, so every case below and
        // AppendExtensionData always have a non-null target. NoteObject registers the new instance
        // with the reader.
        if (message == null) {
          message = new GroupMessage();
          ProtoReader.NoteObject(message, reader);
        }
        SubItemToken token;
        switch (field) {
          case 1:
            message.sender = reader.ReadUInt64();
            break;
          case 2:
            message.Group = reader.ReadUInt64();
            break;
          case 3:
            message.sequence = reader.ReadUInt32();
            break;
          case 4:
            // The Specified flag is set whenever field 4 is present, even if ReadString yields
            // null, so presence is recorded apart from the value.
            string senderName = reader.ReadString();
            if (senderName != null) {
              message.sender_name = senderName;
            }
            message.sender_nameSpecified = true;
            break;
          case 5:
            // sequence, historical and timestamp_utc carry no Specified flag, so a zero or false
            // read from the stream looks the same as an absent field.
            message.historical = reader.ReadBoolean();
            break;
          case 6:
            message.timestamp_utc = reader.ReadInt64();
            break;
          case 7:
            message.allow_rich_text = reader.ReadBoolean();
            // allow_rich_text pairs with a Specified flag so an explicit false can be told apart
            // from an absent field.
            message.allow_rich_textSpecified = true;
            break;
          case 10:
            // StartSubItem limits the reader to the length-prefixed nested message. The nested
            // Read stops at that boundary, and EndSubItem with the same token must run before the
            // next outer header is read.
            token = ProtoReader.StartSubItem(reader);
            GroupMessage.ChatParams chat = Read(message.chat, reader);
            ProtoReader.EndSubItem(token, reader);
            if (chat != null) {
              message.chat = chat;
            }
            break;
          case 11:
            token = ProtoReader.StartSubItem(reader);
            GroupMessage.InviteParams invite = Read(message.invite, reader);
            ProtoReader.EndSubItem(token, reader);
            if (invite != null) {
              message.invite = invite;
            }
            break;
          case 12:
            token = ProtoReader.StartSubItem(reader);
            GroupMessage.JoinParams join = Read(message.join, reader);
            ProtoReader.EndSubItem(token, reader);
            if (join != null) {
              message.join = join;
            }
            break;
          case 13:
            token = ProtoReader.StartSubItem(reader);
            GroupMessage.KickParams kick = Read(message.kick, reader);
            ProtoReader.EndSubItem(token, reader);
            if (kick != null) {
              message.kick = kick;
            }
            break;
          case 14:
            token = ProtoReader.StartSubItem(reader);
            GroupMessage.LeaveParams leave = Read(message.leave, reader);
            ProtoReader.EndSubItem(token, reader);
            if (leave != null) {
              message.leave = leave;
            }
            break;
          case 15:
            token = ProtoReader.StartSubItem(reader);
            GroupMessage.OfferParams offer = Read(message.offer, reader);
            ProtoReader.EndSubItem(token, reader);
            if (offer != null) {
              message.offer = offer;
            }
            break;
          case 16:
            token = ProtoReader.StartSubItem(reader);
            GroupMessage.MatchParams match = Read(message.match, reader);
            ProtoReader.EndSubItem(token, reader);
            if (match != null) {
              message.match = match;
            }
            break;
          case 17:
            token = ProtoReader.StartSubItem(reader);
            GroupMessage.OnlineParams online = Read(message.online, reader);
            ProtoReader.EndSubItem(token, reader);
            if (online != null) {
              message.online = online;
            }
            break;
          case 18:
            token = ProtoReader.StartSubItem(reader);
            // Group properties are a type from another namespace and are read with its own Read
            // overload through the same sub-item bracketing.
            Ocean.Data.Group.Properties props = Read(message.props, reader);
            ProtoReader.EndSubItem(token, reader);
            if (props != null) {
              message.props = props;
            }
            break;
          case 19:
            token = ProtoReader.StartSubItem(reader);
            GroupMessage.MemberFlagsParams flags = Read(message.flags, reader);
            ProtoReader.EndSubItem(token, reader);
            if (flags != null) {
              message.flags = flags;
            }
            break;
          case 20:
            token = ProtoReader.StartSubItem(reader);
            GroupMessage.DenyParams deny = Read(message.deny, reader);
            ProtoReader.EndSubItem(token, reader);
            if (deny != null) {
              message.deny = deny;
            }
            break;
          default:
            // Any unlisted field number is copied raw into message's extension data instead of
            // being dropped, so a later Write can emit it again.
            reader.AppendExtensionData(message);
            break;
        }
      }
      // An empty payload never enters the loop, so an empty instance is created here and the
      // caller never receives null.
      if (message == null) {
        message = new GroupMessage();
        ProtoReader.NoteObject(message, reader);
      }
      return message;
    }

    /// <summary>
    /// Writes the single optional text field. An empty string is still written, because only null
    /// is skipped.
    /// </summary>
    private static void Write(GroupMessage.ChatParams value, ProtoWriter writer) {
      // The writer knows only this exact type's fields, so a derived instance is rejected instead
      // of being written partially. value must be non-null, because GetType on null throws.
      if (value.GetType() != typeof(GroupMessage.ChatParams)) {
        ThrowUnexpectedSubtype(typeof(GroupMessage.ChatParams), value.GetType());
      }
      string text = value.text;
      if (text != null) {
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        ProtoWriter.WriteString(text, writer);
      }
      // Stored unknown fields are appended after the known ones, restoring what Read set aside.
      ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Same lazy-create, merge and fallback pattern as the GroupMessage reader, with only field 1
    /// recognised.
    /// </summary>
    private static GroupMessage.ChatParams Read(GroupMessage.ChatParams value, ProtoReader reader) {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0) {
        if (value == null) {
          value = new GroupMessage.ChatParams();
          ProtoReader.NoteObject(value, reader);
        }
        if (field == 1) {
          string text = reader.ReadString();
          if (text != null) {
            value.text = text;
          }
        } else {
          reader.AppendExtensionData(value);
        }
      }
      if (value == null) {
        value = new GroupMessage.ChatParams();
        ProtoReader.NoteObject(value, reader);
      }
      return value;
    }

    /// <summary>
    /// joiner and denied_group are written unconditionally, zeros included. A joiner of 300 takes
    /// two varint bytes, while denied_group always takes eight fixed bytes after its tag.
    /// denied_name is written only when flagged.
    /// </summary>
    private static void Write(GroupMessage.DenyParams value, ProtoWriter writer) {
      if (value.GetType() != typeof(GroupMessage.DenyParams)) {
        ThrowUnexpectedSubtype(typeof(GroupMessage.DenyParams), value.GetType());
      }
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoWriter.WriteUInt32(value.joiner, writer);
      ProtoWriter.WriteFieldHeader(2, WireType.Fixed64, writer);
      ProtoWriter.WriteUInt64(value.denied_group, writer);
      // Both the flag and a non-null value are needed. A flagged null name writes nothing, so
      // reading the result back leaves denied_nameSpecified false.
      if (value.denied_nameSpecified) {
        string deniedName = value.denied_name;
        if (deniedName != null) {
          ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
          ProtoWriter.WriteString(deniedName, writer);
        }
      }
      ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Mirrors the DenyParams writer; setting denied_nameSpecified on field 3 lets a later Write
    /// re-emit the name.
    /// </summary>
    private static GroupMessage.DenyParams Read(GroupMessage.DenyParams value, ProtoReader reader) {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0) {
        if (value == null) {
          value = new GroupMessage.DenyParams();
          ProtoReader.NoteObject(value, reader);
        }
        switch (field) {
          case 1:
            value.joiner = reader.ReadUInt32();
            break;
          case 2:
            value.denied_group = reader.ReadUInt64();
            break;
          case 3:
            string deniedName = reader.ReadString();
            if (deniedName != null) {
              value.denied_name = deniedName;
            }
            value.denied_nameSpecified = true;
            break;
          default:
            reader.AppendExtensionData(value);
            break;
        }
      }
      if (value == null) {
        value = new GroupMessage.DenyParams();
        ProtoReader.NoteObject(value, reader);
      }
      return value;
    }

    /// <summary>
    /// Field numbers run 1, 2, 3, 5, 6, 7 with no 4. Invitee and Group are always written, and the
    /// name, properties, approval flag and member info are optional.
    /// </summary>
    private static void Write(GroupMessage.InviteParams value, ProtoWriter writer) {
      if (value.GetType() != typeof(GroupMessage.InviteParams)) {
        ThrowUnexpectedSubtype(typeof(GroupMessage.InviteParams), value.GetType());
      }
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoWriter.WriteUInt32(value.invitee, writer);
      if (value.invitee_nameSpecified) {
        string inviteeName = value.invitee_name;
        if (inviteeName != null) {
          ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
          ProtoWriter.WriteString(inviteeName, writer);
        }
      }
      ProtoWriter.WriteFieldHeader(3, WireType.Fixed64, writer);
      ProtoWriter.WriteUInt64(value.Group, writer);
      SubItemToken token;
      Ocean.Data.Group.Properties groupProperties = value.group_properties;
      if (groupProperties != null) {
        // WireType.String is protobuf's length-delimited type, used here for a nested message.
        // StartSubItem begins the nested span, and EndSubItem closes it once the nested bytes are
        // written, so the two calls must stay paired.
        ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
        token = ProtoWriter.StartSubItem(groupProperties, writer);
        Write(groupProperties, writer);
        ProtoWriter.EndSubItem(token, writer);
      }
      // is_approval is written only when flagged, and a flagged false is still emitted as an
      // explicit zero varint.
      if (value.is_approvalSpecified) {
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(value.is_approval, writer);
      }
      MemberInfo memberInfo = value.member_info;
      if (memberInfo != null) {
        ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
        token = ProtoWriter.StartSubItem(memberInfo, writer);
        Write(memberInfo, writer);
        ProtoWriter.EndSubItem(token, writer);
      }
      ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// A field 4 in the input has no case and is kept as extension data, matching the writer, which
    /// never emits field 4.
    /// </summary>
    private static GroupMessage.InviteParams Read(GroupMessage.InviteParams value, ProtoReader reader) {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0) {
        if (value == null) {
          value = new GroupMessage.InviteParams();
          ProtoReader.NoteObject(value, reader);
        }
        SubItemToken token;
        switch (field) {
          case 1:
            value.invitee = reader.ReadUInt32();
            break;
          case 2:
            string inviteeName = reader.ReadString();
            if (inviteeName != null) {
              value.invitee_name = inviteeName;
            }
            value.invitee_nameSpecified = true;
            break;
          case 3:
            value.Group = reader.ReadUInt64();
            break;
          case 5:
            token = ProtoReader.StartSubItem(reader);
            // Passing the current group_properties lets a repeated field 5 merge into the object
            // already read.
            Ocean.Data.Group.Properties groupProperties = Read(value.group_properties, reader);
            ProtoReader.EndSubItem(token, reader);
            if (groupProperties != null) {
              value.group_properties = groupProperties;
            }
            break;
          case 6:
            value.is_approval = reader.ReadBoolean();
            value.is_approvalSpecified = true;
            break;
          case 7:
            token = ProtoReader.StartSubItem(reader);
            // member_info is merged the same way as group_properties, through its own Read
            // overload inside a sub-item.
            MemberInfo memberInfo = Read(value.member_info, reader);
            ProtoReader.EndSubItem(token, reader);
            if (memberInfo != null) {
              value.member_info = memberInfo;
            }
            break;
          default:
            reader.AppendExtensionData(value);
            break;
        }
      }
      if (value == null) {
        value = new GroupMessage.InviteParams();
        ProtoReader.NoteObject(value, reader);
      }
      return value;
    }

    /// <summary>
    /// Same shape as InviteParams but numbered 1 to 5 with no gap. is_request is the optional
    /// flagged boolean, and nested properties and member info are skipped when null.
    /// </summary>
    private static void Write(GroupMessage.JoinParams value, ProtoWriter writer) {
      if (value.GetType() != typeof(GroupMessage.JoinParams)) {
        ThrowUnexpectedSubtype(typeof(GroupMessage.JoinParams), value.GetType());
      }
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoWriter.WriteUInt32(value.joiner, writer);
      ProtoWriter.WriteFieldHeader(2, WireType.Fixed64, writer);
      ProtoWriter.WriteUInt64(value.Group, writer);
      SubItemToken token;
      Ocean.Data.Group.Properties groupProperties = value.group_properties;
      if (groupProperties != null) {
        ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
        token = ProtoWriter.StartSubItem(groupProperties, writer);
        Write(groupProperties, writer);
        ProtoWriter.EndSubItem(token, writer);
      }
      if (value.is_requestSpecified) {
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(value.is_request, writer);
      }
      MemberInfo memberInfo = value.member_info;
      if (memberInfo != null) {
        ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
        token = ProtoWriter.StartSubItem(memberInfo, writer);
        Write(memberInfo, writer);
        ProtoWriter.EndSubItem(token, writer);
      }
      ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Mirrors the JoinParams writer; only field 4 sets a Specified flag, and the nested fields
    /// merge into existing instances.
    /// </summary>
    private static GroupMessage.JoinParams Read(GroupMessage.JoinParams value, ProtoReader reader) {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0) {
        if (value == null) {
          value = new GroupMessage.JoinParams();
          ProtoReader.NoteObject(value, reader);
        }
        SubItemToken token;
        switch (field) {
          case 1:
            value.joiner = reader.ReadUInt32();
            break;
          case 2:
            value.Group = reader.ReadUInt64();
            break;
          case 3:
            token = ProtoReader.StartSubItem(reader);
            Ocean.Data.Group.Properties groupProperties = Read(value.group_properties, reader);
            ProtoReader.EndSubItem(token, reader);
            if (groupProperties != null) {
              value.group_properties = groupProperties;
            }
            break;
          case 4:
            value.is_request = reader.ReadBoolean();
            value.is_requestSpecified = true;
            break;
          case 5:
            token = ProtoReader.StartSubItem(reader);
            MemberInfo memberInfo = Read(value.member_info, reader);
            ProtoReader.EndSubItem(token, reader);
            if (memberInfo != null) {
              value.member_info = memberInfo;
            }
            break;
          default:
            reader.AppendExtensionData(value);
            break;
        }
      }
      if (value == null) {
        value = new GroupMessage.JoinParams();
        ProtoReader.NoteObject(value, reader);
      }
      return value;
    }

    /// <summary>
    /// kicked and Group are always written, and kicked_name only when flagged and non-null, as in
    /// DenyParams.
    /// </summary>
    private static void Write(GroupMessage.KickParams value, ProtoWriter writer) {
      if (value.GetType() != typeof(GroupMessage.KickParams)) {
        ThrowUnexpectedSubtype(typeof(GroupMessage.KickParams), value.GetType());
      }
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoWriter.WriteUInt32(value.kicked, writer);
      ProtoWriter.WriteFieldHeader(2, WireType.Fixed64, writer);
      ProtoWriter.WriteUInt64(value.Group, writer);
      if (value.kicked_nameSpecified) {
        string kickedName = value.kicked_name;
        if (kickedName != null) {
          ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
          ProtoWriter.WriteString(kickedName, writer);
        }
      }
      ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Decodes the three KickParams fields. Reading field 3 sets kicked_nameSpecified even when the
    /// string comes back null.
    /// </summary>
    private static GroupMessage.KickParams Read(GroupMessage.KickParams value, ProtoReader reader) {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0) {
        if (value == null) {
          value = new GroupMessage.KickParams();
          ProtoReader.NoteObject(value, reader);
        }
        switch (field) {
          case 1:
            value.kicked = reader.ReadUInt32();
            break;
          case 2:
            value.Group = reader.ReadUInt64();
            break;
          case 3:
            string kickedName = reader.ReadString();
            if (kickedName != null) {
              value.kicked_name = kickedName;
            }
            value.kicked_nameSpecified = true;
            break;
          default:
            reader.AppendExtensionData(value);
            break;
        }
      }
      if (value == null) {
        value = new GroupMessage.KickParams();
        ProtoReader.NoteObject(value, reader);
      }
      return value;
    }

    /// <summary>
    /// Group is field 1 here and always written as eight fixed bytes. leaver_name follows the same
    /// flag-and-null rule as the other optional names.
    /// </summary>
    private static void Write(GroupMessage.LeaveParams value, ProtoWriter writer) {
      if (value.GetType() != typeof(GroupMessage.LeaveParams)) {
        ThrowUnexpectedSubtype(typeof(GroupMessage.LeaveParams), value.GetType());
      }
      ProtoWriter.WriteFieldHeader(1, WireType.Fixed64, writer);
      ProtoWriter.WriteUInt64(value.Group, writer);
      if (value.leaver_nameSpecified) {
        string leaverName = value.leaver_name;
        if (leaverName != null) {
          ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
          ProtoWriter.WriteString(leaverName, writer);
        }
      }
      ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Mirrors the LeaveParams writer; any field number other than 1 or 2 becomes extension data.
    /// </summary>
    private static GroupMessage.LeaveParams Read(GroupMessage.LeaveParams value, ProtoReader reader) {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0) {
        if (value == null) {
          value = new GroupMessage.LeaveParams();
          ProtoReader.NoteObject(value, reader);
        }
        switch (field) {
          case 1:
            value.Group = reader.ReadUInt64();
            break;
          case 2:
            string leaverName = reader.ReadString();
            if (leaverName != null) {
              value.leaver_name = leaverName;
            }
            value.leaver_nameSpecified = true;
            break;
          default:
            reader.AppendExtensionData(value);
            break;
        }
      }
      if (value == null) {
        value = new GroupMessage.LeaveParams();
        ProtoReader.NoteObject(value, reader);
      }
      return value;
    }

    /// <summary>
    /// Writes the match status enum as an Int32 varint under field 1. Only underlying values 0
    /// through 2 are accepted, so a cast value of 3 or -1 is never put on the wire.
    /// </summary>
    private static void Write(GroupMessage.MatchParams value, ProtoWriter writer) {
      if (value.GetType() != typeof(GroupMessage.MatchParams)) {
        ThrowUnexpectedSubtype(typeof(GroupMessage.MatchParams), value.GetType());
      }
      Ocean.Data.Group.MatchStatus status = value.match_status;
      // The field header is written before the range check, so an out-of-range status leaves a
      // bare header in the writer's output when the enum exception path runs.
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      int statusValue = (int)status;
      if (statusValue >= 0 && statusValue <= 2) {
        ProtoWriter.WriteInt32(statusValue, writer);
      } else {
        // Out-of-range status values are passed to ThrowEnumException along with the writer
        // instead of being written.
        ProtoWriter.ThrowEnumException(writer, status);
      }
      ProtoWriter.AppendExtensionData(value, writer);
    }
  }
}
