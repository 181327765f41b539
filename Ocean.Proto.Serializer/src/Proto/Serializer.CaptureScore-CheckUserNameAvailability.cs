/*
 * Serializes and deserializes a group of protobuf messages and their opcode enums by hand, using
 * protobuf-net's ProtoWriter and ProtoReader inside the Serializer type model. Each message Write
 * first refuses any subtype, then emits its known fields with their wire types, then re-emits any
 * unknown fields kept from an earlier read. Each message Read loops over field headers until none
 * remain, creating the instance on the first field and keeping unknown fields as extension data.
 * If the message had no fields, Read returns a fresh empty instance, so the result is never null.
 * Nested messages sit between StartSubItem and EndSubItem tokens, which must stay paired around
 * the inner Read or Write, and opcode enums accept only their listed members.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace Ocean.Proto
{
  public sealed partial class Serializer : TypeModel
  {
    /// <summary>
    /// Reads a score message: a null value starts a new one and a non-null value is merged into.
    /// Field 1 fills team_index and field 2 fills score, and a field seen twice keeps its last
    /// value.
    /// </summary>
    private static CaptureScore Read(CaptureScore value, ProtoReader reader)
    {
      int field;
      // ReadFieldHeader gives 0 once no fields remain in the current message or sub-item, which
      // ends the loop.
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        // The instance is created only when a field arrives, so callers may pass null. NoteObject
        // records it with the reader before its fields are filled.
        if (value == null)
        {
          value = new CaptureScore();
          ProtoReader.NoteObject(value, reader);
        }
        switch (field)
        {
          case 1:
            value.team_index = reader.ReadUInt32();
            break;
          case 2:
            value.score = reader.ReadUInt32();
            break;
          default:
            // Unknown field numbers are stored as extension data on the instance, so a later Write
            // can emit them again instead of dropping them.
            reader.AppendExtensionData(value);
            break;
        }
      }
      // A message with zero fields still yields a new default instance, so callers never get null
      // back.
      if (value == null)
      {
        value = new CaptureScore();
        ProtoReader.NoteObject(value, reader);
      }
      return value;
    }

    /// <summary>
    /// Each score in the list becomes its own length-delimited field 1 entry, in list order. A null
    /// list or an empty list writes nothing for the field.
    /// </summary>
    private static void Write(CaptureState value, ProtoWriter writer)
    {
      // This writer emits only CaptureState's own fields, so a derived object is refused with an
      // exception rather than being written without its extra state.
      if (value.GetType() != typeof(CaptureState))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(CaptureState), value.GetType());
      }
      List<CaptureScore> scores = value.scores;
      if (scores != null)
      {
        foreach (CaptureScore score in scores)
        {
          // WireType.String is the length-delimited type. StartSubItem opens the entry, the nested
          // Write fills its body, and EndSubItem completes its length, so these three calls must
          // stay together in this order.
          ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
          SubItemToken token = ProtoWriter.StartSubItem(score, writer);
          Write(score, writer);
          ProtoWriter.EndSubItem(token, writer);
        }
      }
      // Unknown fields kept from a previous Read go out last, after every known field.
      ProtoWriter.AppendExtensionData(value, writer);
    }

    private static CaptureState Read(CaptureState value, ProtoReader reader)
    {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        if (value == null)
        {
          value = new CaptureState();
          ProtoReader.NoteObject(value, reader);
        }
        switch (field)
        {
          case 1:
          {
            List<CaptureScore> scores = value.scores;
            if (scores == null)
            {
              scores = new List<CaptureScore>();
            }
            // The current field number is kept so the do-while can consume a run of consecutive
            // field 1 entries without going back to the outer loop. Entries separated by other
            // fields are picked up by the outer loop on a later pass.
            int fieldNumber = reader.FieldNumber;
            do
            {
              // StartSubItem limits the inner Read to this entry's bytes, so its header loop stops
              // at the end of the entry rather than the end of the outer message.
              SubItemToken token = ProtoReader.StartSubItem(reader);
              // Passing null makes the inner Read build a new CaptureScore for each entry, so
              // separate entries are never merged together.
              CaptureScore score = Read((CaptureScore)null, reader);
              ProtoReader.EndSubItem(token, reader);
              scores.Add(score);
            } while (reader.TryReadFieldHeader(fieldNumber));
            break;
          }
          default:
            reader.AppendExtensionData(value);
            break;
        }
      }
      if (value == null)
      {
        value = new CaptureState();
        ProtoReader.NoteObject(value, reader);
      }
      return value;
    }

    /// <summary>
    /// Writes the opcode as a varint under field 1. OPCODE is the only accepted member, and any
    /// other value, including a cast number, raises an enum exception instead of being written.
    /// </summary>
    private static void Write(CaptureState.Opcode value, ProtoWriter writer)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      switch (value)
      {
        case CaptureState.Opcode.OPCODE:
          ProtoWriter.WriteInt32((int)value, writer);
          break;
        default:
          ProtoWriter.ThrowEnumException(writer, value);
          break;
      }
    }

    /// <summary>
    /// Reads a raw varint and maps it back to the enum, ignoring the value passed in. A number that
    /// is not OPCODE raises an enum exception, and the return after it only gives that path a
    /// value.
    /// </summary>
    private static CaptureState.Opcode Read(CaptureState.Opcode value, ProtoReader reader)
    {
      int raw = reader.ReadInt32();
      switch (raw)
      {
        case (int)CaptureState.Opcode.OPCODE:
          return CaptureState.Opcode.OPCODE;
        default:
          reader.ThrowEnumException(typeof(CaptureState.Opcode), raw);
          return default(CaptureState.Opcode);
      }
    }

    /// <summary>
    /// Fields 1 to 3 are written every time, even when zero, so a reader always finds them. The two
    /// byte arrays are written only when non-null, and an empty array still produces a zero-length
    /// field.
    /// </summary>
    private static void Write(ChangeServer value, ProtoWriter writer)
    {
      if (value.GetType() != typeof(ChangeServer))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(ChangeServer), value.GetType());
      }
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoWriter.WriteUInt32(value.server_ip, writer);
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
      ProtoWriter.WriteUInt32(value.server_port, writer);
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
      ProtoWriter.WriteUInt32(value.session_id, writer);
      byte[] serverSecret = value.server_secret;
      if (serverSecret != null)
      {
        ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
        ProtoWriter.WriteBytes(serverSecret, writer);
      }
      byte[] clientSecret = value.client_secret;
      if (clientSecret != null)
      {
        ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
        ProtoWriter.WriteBytes(clientSecret, writer);
      }
      ProtoWriter.AppendExtensionData(value, writer);
    }

    private static ChangeServer Read(ChangeServer value, ProtoReader reader)
    {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        if (value == null)
        {
          value = new ChangeServer();
          ProtoReader.NoteObject(value, reader);
        }
        byte[] bytes;
        switch (field)
        {
          case 1:
            value.server_ip = reader.ReadUInt32();
            break;
          case 2:
            value.server_port = reader.ReadUInt32();
            break;
          case 3:
            value.session_id = reader.ReadUInt32();
            break;
          case 4:
            // AppendBytes adds the field's bytes after any already held in server_secret, so field
            // 4 repeated within one message is concatenated. The null check keeps the old array if
            // nothing comes back.
            bytes = ProtoReader.AppendBytes(value.server_secret, reader);
            if (bytes != null)
            {
              value.server_secret = bytes;
            }
            break;
          case 5:
            // Uses the same append rule as field 4, applied to client_secret.
            bytes = ProtoReader.AppendBytes(value.client_secret, reader);
            if (bytes != null)
            {
              value.client_secret = bytes;
            }
            break;
          default:
            reader.AppendExtensionData(value);
            break;
        }
      }
      if (value == null)
      {
        value = new ChangeServer();
        ProtoReader.NoteObject(value, reader);
      }
      return value;
    }

    /// <summary>
    /// Writes the ChangeServer opcode under field 1 as a varint, and throws for any value other
    /// than OPCODE.
    /// </summary>
    private static void Write(ChangeServer.Opcode value, ProtoWriter writer)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      switch (value)
      {
        case ChangeServer.Opcode.OPCODE:
          ProtoWriter.WriteInt32((int)value, writer);
          break;
        default:
          ProtoWriter.ThrowEnumException(writer, value);
          break;
      }
    }

    /// <summary>
    /// Maps the raw number back to OPCODE; any other number throws an enum exception.
    /// </summary>
    private static ChangeServer.Opcode Read(ChangeServer.Opcode value, ProtoReader reader)
    {
      int raw = reader.ReadInt32();
      switch (raw)
      {
        case (int)ChangeServer.Opcode.OPCODE:
          return ChangeServer.Opcode.OPCODE;
        default:
          reader.ThrowEnumException(typeof(ChangeServer.Opcode), raw);
          return default(ChangeServer.Opcode);
      }
    }

    private static void Write(Channel value, ProtoWriter writer)
    {
      if (value.GetType() != typeof(Channel))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(Channel), value.GetType());
      }
      // Both enum fields are encoded inline because the enum Write overloads always emit their own
      // field 1 header. That header fits mode but would give id the wrong field number.
      Channel.Reliability mode = value.mode;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      // Only Reliable and Unreliable pass; any other mode throws an enum exception.
      switch (mode)
      {
        case Channel.Reliability.Reliable:
        case Channel.Reliability.Unreliable:
          ProtoWriter.WriteInt32((int)mode, writer);
          break;
        default:
          ProtoWriter.ThrowEnumException(writer, mode);
          break;
      }
      Channel.Semantic id = value.id;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
      // All eight listed Semantic members pass; a value outside them throws.
      switch (id)
      {
        case Channel.Semantic.Base:
        case Channel.Semantic.Chat:
        case Channel.Semantic.Clock:
        case Channel.Semantic.Stream:
        case Channel.Semantic.Reliable:
        case Channel.Semantic.Unreliable:
        case Channel.Semantic.RELIABLE_ORDERED:
        case Channel.Semantic.SEMANTIC_BROADCAST:
          ProtoWriter.WriteInt32((int)id, writer);
          break;
        default:
          ProtoWriter.ThrowEnumException(writer, id);
          break;
      }
      SubItemToken token;
      // Both states are optional: a null state omits field 3 or field 4 entirely, and a present
      // state is nested as a length-delimited sub-message.
      Channel.State sendState = value.sendState;
      if (sendState != null)
      {
        ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
        token = ProtoWriter.StartSubItem(sendState, writer);
        Write(sendState, writer);
        ProtoWriter.EndSubItem(token, writer);
      }
      Channel.State recvState = value.recvState;
      if (recvState != null)
      {
        ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
        token = ProtoWriter.StartSubItem(recvState, writer);
        Write(recvState, writer);
        ProtoWriter.EndSubItem(token, writer);
      }
      ProtoWriter.AppendExtensionData(value, writer);
    }

    private static Channel Read(Channel value, ProtoReader reader)
    {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        if (value == null)
        {
          value = new Channel();
          ProtoReader.NoteObject(value, reader);
        }
        SubItemToken token;
        Channel.State state;
        switch (field)
        {
          case 1:
            // The enum Read overloads read only the varint and ignore their argument, so
            // default(...) just selects the overload. Unlisted numbers throw.
            value.mode = Read(default(Channel.Reliability), reader);
            break;
          case 2:
            value.id = Read(default(Channel.Semantic), reader);
            break;
          case 3:
            token = ProtoReader.StartSubItem(reader);
            // Passing the current sendState lets a repeated field 3 merge into the same object
            // instead of replacing it, as protobuf does for embedded messages.
            state = Read(value.sendState, reader);
            ProtoReader.EndSubItem(token, reader);
            // Read(Channel.State) always returns an instance, so this check always passes and the
            // merged or new state is stored.
            if (state != null)
            {
              value.sendState = state;
            }
            break;
          case 4:
            token = ProtoReader.StartSubItem(reader);
            // Applies the same merge rule to recvState under field 4.
            state = Read(value.recvState, reader);
            ProtoReader.EndSubItem(token, reader);
            if (state != null)
            {
              value.recvState = state;
            }
            break;
          default:
            reader.AppendExtensionData(value);
            break;
        }
      }
      if (value == null)
      {
        value = new Channel();
        ProtoReader.NoteObject(value, reader);
      }
      return value;
    }

    /// <summary>
    /// Stand-alone form that writes a Reliability under field 1; Channel's own Write encodes mode
    /// inline instead of calling this.
    /// </summary>
    private static void Write(Channel.Reliability value, ProtoWriter writer)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      switch (value)
      {
        case Channel.Reliability.Reliable:
        case Channel.Reliability.Unreliable:
          ProtoWriter.WriteInt32((int)value, writer);
          break;
        default:
          ProtoWriter.ThrowEnumException(writer, value);
          break;
      }
    }

    /// <summary>
    /// Maps the raw number back to Reliable or Unreliable. Any other number throws, which fails the
    /// read of the whole enclosing message.
    /// </summary>
    private static Channel.Reliability Read(Channel.Reliability value, ProtoReader reader)
    {
      int raw = reader.ReadInt32();
      switch (raw)
      {
        case (int)Channel.Reliability.Reliable:
          return Channel.Reliability.Reliable;
        case (int)Channel.Reliability.Unreliable:
          return Channel.Reliability.Unreliable;
        default:
          reader.ThrowEnumException(typeof(Channel.Reliability), raw);
          return default(Channel.Reliability);
      }
    }

    /// <summary>
    /// Stand-alone form that writes a Semantic under field 1, accepting the same eight members as
    /// Channel's Write.
    /// </summary>
    private static void Write(Channel.Semantic value, ProtoWriter writer)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      switch (value)
      {
        case Channel.Semantic.Base:
        case Channel.Semantic.Chat:
        case Channel.Semantic.Clock:
        case Channel.Semantic.Stream:
        case Channel.Semantic.Reliable:
        case Channel.Semantic.Unreliable:
        case Channel.Semantic.RELIABLE_ORDERED:
        case Channel.Semantic.SEMANTIC_BROADCAST:
          ProtoWriter.WriteInt32((int)value, writer);
          break;
        default:
          ProtoWriter.ThrowEnumException(writer, value);
          break;
      }
    }

    /// <summary>
    /// Each of the eight members maps back one to one. An unknown number is not kept as extension
    /// data; it throws.
    /// </summary>
    private static Channel.Semantic Read(Channel.Semantic value, ProtoReader reader)
    {
      int raw = reader.ReadInt32();
      switch (raw)
      {
        case (int)Channel.Semantic.Base:
          return Channel.Semantic.Base;
        case (int)Channel.Semantic.Chat:
          return Channel.Semantic.Chat;
        case (int)Channel.Semantic.Clock:
          return Channel.Semantic.Clock;
        case (int)Channel.Semantic.Stream:
          return Channel.Semantic.Stream;
        case (int)Channel.Semantic.Reliable:
          return Channel.Semantic.Reliable;
        case (int)Channel.Semantic.Unreliable:
          return Channel.Semantic.Unreliable;
        case (int)Channel.Semantic.RELIABLE_ORDERED:
          return Channel.Semantic.RELIABLE_ORDERED;
        case (int)Channel.Semantic.SEMANTIC_BROADCAST:
          return Channel.Semantic.SEMANTIC_BROADCAST;
        default:
          reader.ThrowEnumException(typeof(Channel.Semantic), raw);
          return default(Channel.Semantic);
      }
    }

    /// <summary>
    /// All four counters are always written, even when zero, as Fixed32, which always takes four
    /// bytes. For example, a window of 1 costs 4 bytes here instead of 1 as a varint, while values
    /// of 2^28 or more, which need 5 varint bytes, still fit in 4.
    /// </summary>
    private static void Write(Channel.State value, ProtoWriter writer)
    {
      if (value.GetType() != typeof(Channel.State))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(Channel.State), value.GetType());
      }
      ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, writer);
      ProtoWriter.WriteUInt32(value.lowSequence, writer);
      ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer);
      ProtoWriter.WriteUInt32(value.epoch, writer);
      ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, writer);
      ProtoWriter.WriteUInt32(value.ackCounter, writer);
      ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, writer);
      ProtoWriter.WriteUInt32(value.window, writer);
      ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Each counter field overwrites the previous value, so if a field repeats, the last occurrence
    /// wins; a missing field leaves the value already held.
    /// </summary>
    private static Channel.State Read(Channel.State value, ProtoReader reader)
    {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        if (value == null)
        {
          value = new Channel.State();
          ProtoReader.NoteObject(value, reader);
        }
        switch (field)
        {
          case 1:
            value.lowSequence = reader.ReadUInt32();
            break;
          case 2:
            value.epoch = reader.ReadUInt32();
            break;
          case 3:
            value.ackCounter = reader.ReadUInt32();
            break;
          case 4:
            value.window = reader.ReadUInt32();
            break;
          default:
            reader.AppendExtensionData(value);
            break;
        }
      }
      if (value == null)
      {
        value = new Channel.State();
        ProtoReader.NoteObject(value, reader);
      }
      return value;
    }

    /// <summary>
    /// Group always goes out as Fixed64, eight bytes even when zero. The message is written only
    /// when non-null, and an empty string still writes a zero-length field.
    /// </summary>
    private static void Write(Chat value, ProtoWriter writer)
    {
      if (value.GetType() != typeof(Chat))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(Chat), value.GetType());
      }
      ProtoWriter.WriteFieldHeader(1, WireType.Fixed64, writer);
      ProtoWriter.WriteUInt64(value.Group, writer);
      string message = value.message;
      if (message != null)
      {
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        ProtoWriter.WriteString(message, writer);
      }
      ProtoWriter.AppendExtensionData(value, writer);
    }

    private static Chat Read(Chat value, ProtoReader reader)
    {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        if (value == null)
        {
          value = new Chat();
          ProtoReader.NoteObject(value, reader);
        }
        switch (field)
        {
          case 1:
            value.Group = reader.ReadUInt64();
            break;
          case 2:
          {
            // A null from ReadString leaves any message already set, so merging into an existing
            // Chat does not erase its text.
            string message = reader.ReadString();
            if (message != null)
            {
              value.message = message;
            }
            break;
          }
          default:
            reader.AppendExtensionData(value);
            break;
        }
      }
      if (value == null)
      {
        value = new Chat();
        ProtoReader.NoteObject(value, reader);
      }
      return value;
    }

    /// <summary>
    /// Writes the Chat opcode under field 1 and throws for anything but OPCODE.
    /// </summary>
    private static void Write(Chat.Opcode value, ProtoWriter writer)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      switch (value)
      {
        case Chat.Opcode.OPCODE:
          ProtoWriter.WriteInt32((int)value, writer);
          break;
        default:
          ProtoWriter.ThrowEnumException(writer, value);
          break;
      }
    }

    /// <summary>
    /// Maps the raw number back to OPCODE; any other number throws an enum exception.
    /// </summary>
    private static Chat.Opcode Read(Chat.Opcode value, ProtoReader reader)
    {
      int raw = reader.ReadInt32();
      switch (raw)
      {
        case (int)Chat.Opcode.OPCODE:
          return Chat.Opcode.OPCODE;
        default:
          reader.ThrowEnumException(typeof(Chat.Opcode), raw);
          return default(Chat.Opcode);
      }
    }

    /// <summary>
    /// achievement_id is always written as a varint, so an id of zero still produces field 1.
    /// </summary>
    private static void Write(CheckAchievement value, ProtoWriter writer)
    {
      if (value.GetType() != typeof(CheckAchievement))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(CheckAchievement), value.GetType());
      }
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoWriter.WriteUInt32(value.achievement_id, writer);
      ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Only field 1 is known; every other field is kept as extension data, and a repeated field 1
    /// keeps its last value.
    /// </summary>
    private static CheckAchievement Read(CheckAchievement value, ProtoReader reader)
    {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        if (value == null)
        {
          value = new CheckAchievement();
          ProtoReader.NoteObject(value, reader);
        }
        switch (field)
        {
          case 1:
            value.achievement_id = reader.ReadUInt32();
            break;
          default:
            reader.AppendExtensionData(value);
            break;
        }
      }
      if (value == null)
      {
        value = new CheckAchievement();
        ProtoReader.NoteObject(value, reader);
      }
      return value;
    }

    /// <summary>
    /// Writes the CheckAchievement opcode under field 1 and throws for anything but OPCODE.
    /// </summary>
    private static void Write(CheckAchievement.Opcode value, ProtoWriter writer)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      switch (value)
      {
        case CheckAchievement.Opcode.OPCODE:
          ProtoWriter.WriteInt32((int)value, writer);
          break;
        default:
          ProtoWriter.ThrowEnumException(writer, value);
          break;
      }
    }

    /// <summary>
    /// Maps the raw number back to OPCODE; any other number throws.
    /// </summary>
    private static CheckAchievement.Opcode Read(CheckAchievement.Opcode value, ProtoReader reader)
    {
      int raw = reader.ReadInt32();
      switch (raw)
      {
        case (int)CheckAchievement.Opcode.OPCODE:
          return CheckAchievement.Opcode.OPCODE;
        default:
          reader.ThrowEnumException(typeof(CheckAchievement.Opcode), raw);
          return default(CheckAchievement.Opcode);
      }
    }

    /// <summary>
    /// Each string is written only when its Specified flag is set and the string is non-null. For
    /// example, assigning guild_name without setting guild_nameSpecified leaves field 1 out.
    /// </summary>
    private static void Write(CheckGuildNameAvailability value, ProtoWriter writer)
    {
      if (value.GetType() != typeof(CheckGuildNameAvailability))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(CheckGuildNameAvailability), value.GetType());
      }
      if (value.guild_nameSpecified && value.guild_name != null)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        ProtoWriter.WriteString(value.guild_name, writer);
      }
      if (value.guild_tagSpecified && value.guild_tag != null)
      {
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        ProtoWriter.WriteString(value.guild_tag, writer);
      }
      if (value.guild_descriptionSpecified && value.guild_description != null)
      {
        ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
        ProtoWriter.WriteString(value.guild_description, writer);
      }
      ProtoWriter.AppendExtensionData(value, writer);
    }

    private static CheckGuildNameAvailability Read(CheckGuildNameAvailability value, ProtoReader reader)
    {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        if (value == null)
        {
          value = new CheckGuildNameAvailability();
          ProtoReader.NoteObject(value, reader);
        }
        string text;
        switch (field)
        {
          case 1:
            text = reader.ReadString();
            if (text != null)
            {
              value.guild_name = text;
            }
            // Marks the field as present so a later Write emits it again. The flag is set even
            // when ReadString gave null and nothing was stored.
            value.guild_nameSpecified = true;
            break;
          case 2:
            text = reader.ReadString();
            if (text != null)
            {
              value.guild_tag = text;
            }
            value.guild_tagSpecified = true;
            break;
          case 3:
            text = reader.ReadString();
            if (text != null)
            {
              value.guild_description = text;
            }
            value.guild_descriptionSpecified = true;
            break;
          default:
            reader.AppendExtensionData(value);
            break;
        }
      }
      if (value == null)
      {
        value = new CheckGuildNameAvailability();
        ProtoReader.NoteObject(value, reader);
      }
      return value;
    }

    /// <summary>
    /// Writes the guild check opcode under field 1 and throws for anything but OPCODE.
    /// </summary>
    private static void Write(CheckGuildNameAvailability.Opcode value, ProtoWriter writer)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      switch (value)
      {
        case CheckGuildNameAvailability.Opcode.OPCODE:
          ProtoWriter.WriteInt32((int)value, writer);
          break;
        default:
          ProtoWriter.ThrowEnumException(writer, value);
          break;
      }
    }

    /// <summary>
    /// Maps the raw number back to OPCODE; any other number throws.
    /// </summary>
    private static CheckGuildNameAvailability.Opcode Read(CheckGuildNameAvailability.Opcode value, ProtoReader reader)
    {
      int raw = reader.ReadInt32();
      switch (raw)
      {
        case (int)CheckGuildNameAvailability.Opcode.OPCODE:
          return CheckGuildNameAvailability.Opcode.OPCODE;
        default:
          reader.ThrowEnumException(typeof(CheckGuildNameAvailability.Opcode), raw);
          return default(CheckGuildNameAvailability.Opcode);
      }
    }

    /// <summary>
    /// user_name has no Specified flag, so null alone decides presence: a null name omits field 1,
    /// and an empty name writes a zero-length field.
    /// </summary>
    private static void Write(CheckUserNameAvailability value, ProtoWriter writer)
    {
      if (value.GetType() != typeof(CheckUserNameAvailability))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(CheckUserNameAvailability), value.GetType());
      }
      string userName = value.user_name;
      if (userName != null)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        ProtoWriter.WriteString(userName, writer);
      }
      ProtoWriter.AppendExtensionData(value, writer);
    }

    private static CheckUserNameAvailability Read(CheckUserNameAvailability value, ProtoReader reader)
    {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        if (value == null)
        {
          value = new CheckUserNameAvailability();
          ProtoReader.NoteObject(value, reader);
        }
        switch (field)
        {
          case 1:
          {
            // A null result keeps any user_name already set on the instance being merged into.
            string userName = reader.ReadString();
            if (userName != null)
            {
              value.user_name = userName;
            }
            break;
          }
          default:
            reader.AppendExtensionData(value);
            break;
        }
      }
      if (value == null)
      {
        value = new CheckUserNameAvailability();
        ProtoReader.NoteObject(value, reader);
      }
      return value;
    }
  }
}
