/*
 * Serializes and deserializes group and guild protocol messages by hand through protobuf-net's
 * ProtoReader and ProtoWriter, with one Write/Read overload pair per message or enum type. Each
 * message Write rejects subclasses, emits its known fields in field-number order, and then appends
 * any extension data. Each message Read loops over field headers and creates its object when the
 * first field arrives. Unknown field numbers go into extension data, so they are written again on
 * output. Enum values are translated to and from wire integers through explicit switches in both
 * directions. Nested Properties and Guild messages are framed with paired StartSubItem/EndSubItem
 * tokens around a recursive Read or Write call.
 */
namespace Ocean.Proto
{
  using global::System;
  using global::System.Collections.Generic;
  using global::ProtoBuf;
  using global::ProtoBuf.Meta;
  using global::Ocean.Proto;
  using static global::Ocean.Data.Group;
  
                          public
                          sealed
                  partial class Serializer : global::ProtoBuf.Meta.TypeModel
  {
        /// <summary>
        /// Builds or fills a MatchParams from the reader, stopping when ReadFieldHeader returns 0
        /// at the end of the current message or sub-item. instance_ may be null. It is created only
        /// when the first field arrives, or after the loop if no field arrived, so an empty message
        /// still returns a new object and never null. If an existing instance is passed in, fields
        /// present on the wire overwrite its values and absent fields keep theirs.
        /// </summary>
        private static  global::Ocean.Proto.GroupMessage.MatchParams Read(global::Ocean.Proto.GroupMessage.MatchParams instance_, global::ProtoBuf.ProtoReader source_)
        {
         int num;
         while((num = source_.ReadFieldHeader()) > 0)
         {
          switch(num)
          {
              case 1:
                 // The object is created before the value is read and is passed to NoteObject to
                 // register it with the reader's object tracking. The same two lines repeat in
                 // every case so that whichever field arrives first does the creation.
                 if(instance_ == null) { instance_ = new global::Ocean.Proto.GroupMessage.MatchParams();
                 global::ProtoBuf.ProtoReader.NoteObject(instance_, source_); }
                 // The wire carries a plain int32, and the switch maps 0, 1 and 2 to NONE,
                 // ENQUEUED and IN_ARENA. Any other number, for example 3, reaches
                 // ThrowEnumException and aborts the whole read instead of being stored or kept as
                 // extension data.
                 int enumValue_ = source_.ReadInt32();
                 switch (enumValue_)
             {
              case 0: instance_.match_status = global::Ocean.Data.Group.MatchStatus.NONE; break;
              case 1: instance_.match_status = global::Ocean.Data.Group.MatchStatus.ENQUEUED; break;
              case 2: instance_.match_status = global::Ocean.Data.Group.MatchStatus.IN_ARENA; break;
              default: source_.ThrowEnumException(typeof(global::Ocean.Data.Group.MatchStatus), enumValue_); break; // throws
             }
             break;
                      default:
                 if(instance_ == null) { instance_ = new global::Ocean.Proto.GroupMessage.MatchParams();
                 global::ProtoBuf.ProtoReader.NoteObject(instance_, source_); }
                 // A field number this method does not know is copied into the object's extension
                 // data, and the matching Write appends it again, so unknown fields survive a
                 // read-then-write round trip.
                 source_.AppendExtensionData(instance_);
             break;
          }
         }
         if(instance_ == null) { instance_ = new global::Ocean.Proto.GroupMessage.MatchParams(); global::ProtoBuf.ProtoReader.NoteObject(instance_, source_); }
         return instance_;
        }
      /// <summary>
      /// Writes a MemberFlagsParams as two varint fields, user and then flags, and emits both even
      /// when their values are zero. The exact-type check throws for a subclass instance, because
      /// only the fields declared on this class would be written.
      /// </summary>
      private static void Write(global::Ocean.Proto.GroupMessage.MemberFlagsParams instance_, global::ProtoBuf.ProtoWriter dest_)
      {
       if((object)instance_.GetType() != (object)typeof(global::Ocean.Proto.GroupMessage.MemberFlagsParams)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Proto.GroupMessage.MemberFlagsParams), instance_.GetType());
       global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest_);
       global::ProtoBuf.ProtoWriter.WriteUInt32(instance_.user, dest_);
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest_);
       // flags is translated to a wire number case by case rather than cast, and this table must
       // stay identical to the one in the matching Read. Any enum value that does not equal one of
       // these six members goes to ThrowEnumException, and nothing is written for the field after
       // its header.
       switch(instance_.flags)
       {
        case global::Ocean.Data.Group.MemberFlags.MEMBER_NONE: global::ProtoBuf.ProtoWriter.WriteInt32(0, dest_); break;
        case global::Ocean.Data.Group.MemberFlags.MEMBER_LEADER: global::ProtoBuf.ProtoWriter.WriteInt32(1, dest_); break;
        case global::Ocean.Data.Group.MemberFlags.MEMBER_OFFICER: global::ProtoBuf.ProtoWriter.WriteInt32(2, dest_); break;
        // Large wire numbers are still written with WriteInt32 as varints, so 1073741824 takes
        // five bytes after its header, while 0, 1 and 2 take one byte each.
        case global::Ocean.Data.Group.MemberFlags.MEMBER_INVITEE: global::ProtoBuf.ProtoWriter.WriteInt32(1073741824, dest_); break;
        case global::Ocean.Data.Group.MemberFlags.MEMBER_JOIN_REQUEST: global::ProtoBuf.ProtoWriter.WriteInt32(536870912, dest_); break;
        case global::Ocean.Data.Group.MemberFlags.PERSISTED_FLAGS: global::ProtoBuf.ProtoWriter.WriteInt32(4095, dest_); break;
        default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest_, instance_.flags); break;
       }
       // Extension data gathered by Read is appended after the known fields, so on the wire it
       // follows field 2.
       global::ProtoBuf.ProtoWriter.AppendExtensionData(instance_, dest_);
      }
      /// <summary>
      /// Reads a MemberFlagsParams. Field 1 fills user, and field 2 maps the wire number back
      /// through the same table that Write uses. If a field number appears twice, the later value
      /// wins.
      /// </summary>
      private static  global::Ocean.Proto.GroupMessage.MemberFlagsParams Read(global::Ocean.Proto.GroupMessage.MemberFlagsParams instance_, global::ProtoBuf.ProtoReader source_)
      {
       int num;
       while((num = source_.ReadFieldHeader()) > 0)
       {
        switch(num)
        {
            case 1:
               if(instance_ == null) { instance_ = new global::Ocean.Proto.GroupMessage.MemberFlagsParams();
               global::ProtoBuf.ProtoReader.NoteObject(instance_, source_); }
               instance_.user = source_.ReadUInt32();
           break;
                case 2:
               if(instance_ == null) { instance_ = new global::Ocean.Proto.GroupMessage.MemberFlagsParams();
               global::ProtoBuf.ProtoReader.NoteObject(instance_, source_); }
               // Only the six exact numbers are accepted. A value such as 3 is rejected even
               // though 1 and 2 are each accepted on their own.
               int enumValue_ = source_.ReadInt32();
               switch (enumValue_)
           {
            case 0: instance_.flags = global::Ocean.Data.Group.MemberFlags.MEMBER_NONE; break;
            case 1: instance_.flags = global::Ocean.Data.Group.MemberFlags.MEMBER_LEADER; break;
            case 2: instance_.flags = global::Ocean.Data.Group.MemberFlags.MEMBER_OFFICER; break;
            case 1073741824: instance_.flags = global::Ocean.Data.Group.MemberFlags.MEMBER_INVITEE; break;
            case 536870912: instance_.flags = global::Ocean.Data.Group.MemberFlags.MEMBER_JOIN_REQUEST; break;
            case 4095: instance_.flags = global::Ocean.Data.Group.MemberFlags.PERSISTED_FLAGS; break;
            default: source_.ThrowEnumException(typeof(global::Ocean.Data.Group.MemberFlags), enumValue_); break; // throws
           }
           break;
                    default:
               if(instance_ == null) { instance_ = new global::Ocean.Proto.GroupMessage.MemberFlagsParams();
               global::ProtoBuf.ProtoReader.NoteObject(instance_, source_); }
               source_.AppendExtensionData(instance_);
           break;
        }
       }
       if(instance_ == null) { instance_ = new global::Ocean.Proto.GroupMessage.MemberFlagsParams(); global::ProtoBuf.ProtoReader.NoteObject(instance_, source_); }
       return instance_;
      }
      /// <summary>
      /// Writes an OfferParams as three varint fields in number order, and all three are always
      /// written. expiration_time goes through WriteInt32, so a negative value is sign-extended and
      /// takes ten bytes, while a value such as 100 takes one.
      /// </summary>
      private static void Write(global::Ocean.Proto.GroupMessage.OfferParams instance_, global::ProtoBuf.ProtoWriter dest_)
      {
       if((object)instance_.GetType() != (object)typeof(global::Ocean.Proto.GroupMessage.OfferParams)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Proto.GroupMessage.OfferParams), instance_.GetType());
       global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest_);
       global::ProtoBuf.ProtoWriter.WriteBoolean(instance_.claimed, dest_);
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest_);
       global::ProtoBuf.ProtoWriter.WriteUInt32(instance_.item_id, dest_);
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest_);
       global::ProtoBuf.ProtoWriter.WriteInt32(instance_.expiration_time, dest_);
       global::ProtoBuf.ProtoWriter.AppendExtensionData(instance_, dest_);
      }
      /// <summary>
      /// Reads an OfferParams. The order of fields on the wire does not matter, because each header
      /// selects its own case, and a repeated field number simply overwrites the earlier value.
      /// </summary>
      private static  global::Ocean.Proto.GroupMessage.OfferParams Read(global::Ocean.Proto.GroupMessage.OfferParams instance_, global::ProtoBuf.ProtoReader source_)
      {
       int num;
       while((num = source_.ReadFieldHeader()) > 0)
       {
        switch(num)
        {
            case 1:
               if(instance_ == null) { instance_ = new global::Ocean.Proto.GroupMessage.OfferParams();
               global::ProtoBuf.ProtoReader.NoteObject(instance_, source_); }
               instance_.claimed = source_.ReadBoolean();
           break;
                case 2:
               if(instance_ == null) { instance_ = new global::Ocean.Proto.GroupMessage.OfferParams();
               global::ProtoBuf.ProtoReader.NoteObject(instance_, source_); }
               instance_.item_id = source_.ReadUInt32();
           break;
                case 3:
               if(instance_ == null) { instance_ = new global::Ocean.Proto.GroupMessage.OfferParams();
               global::ProtoBuf.ProtoReader.NoteObject(instance_, source_); }
               instance_.expiration_time = source_.ReadInt32();
           break;
                    default:
               if(instance_ == null) { instance_ = new global::Ocean.Proto.GroupMessage.OfferParams();
               global::ProtoBuf.ProtoReader.NoteObject(instance_, source_); }
               source_.AppendExtensionData(instance_);
           break;
        }
       }
       if(instance_ == null) { instance_ = new global::Ocean.Proto.GroupMessage.OfferParams(); global::ProtoBuf.ProtoReader.NoteObject(instance_, source_); }
       return instance_;
      }
      /// <summary>
      /// Writes the single bool field 1 unconditionally, so a false is_online still produces two
      /// bytes: the tag 8 (1 &lt;&lt; 3 | 0) and a 0.
      /// </summary>
      private static void Write(global::Ocean.Proto.GroupMessage.OnlineParams instance_, global::ProtoBuf.ProtoWriter dest_)
      {
       if((object)instance_.GetType() != (object)typeof(global::Ocean.Proto.GroupMessage.OnlineParams)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Proto.GroupMessage.OnlineParams), instance_.GetType());
       global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest_);
       global::ProtoBuf.ProtoWriter.WriteBoolean(instance_.is_online, dest_);
       global::ProtoBuf.ProtoWriter.AppendExtensionData(instance_, dest_);
      }
      /// <summary>
      /// Reads an OnlineParams using the same lazy-creation pattern. Field 1 sets is_online, and
      /// every other field number is kept as extension data.
      /// </summary>
      private static  global::Ocean.Proto.GroupMessage.OnlineParams Read(global::Ocean.Proto.GroupMessage.OnlineParams instance_, global::ProtoBuf.ProtoReader source_)
      {
       int num;
       while((num = source_.ReadFieldHeader()) > 0)
       {
        switch(num)
        {
            case 1:
               if(instance_ == null) { instance_ = new global::Ocean.Proto.GroupMessage.OnlineParams();
               global::ProtoBuf.ProtoReader.NoteObject(instance_, source_); }
               instance_.is_online = source_.ReadBoolean();
           break;
                    default:
               if(instance_ == null) { instance_ = new global::Ocean.Proto.GroupMessage.OnlineParams();
               global::ProtoBuf.ProtoReader.NoteObject(instance_, source_); }
               source_.AppendExtensionData(instance_);
           break;
        }
       }
       // This runs when the message carried no fields at all, such as a zero-length sub-item, so
       // the caller still receives an object.
       if(instance_ == null) { instance_ = new global::Ocean.Proto.GroupMessage.OnlineParams(); global::ProtoBuf.ProtoReader.NoteObject(instance_, source_); }
       return instance_;
      }
      /// <summary>
      /// Writes the Opcode enum as field 1. OPCODE maps to the wire number 120, and any other value
      /// of the enum throws instead of being written.
      /// </summary>
      private static void Write(global::Ocean.Proto.GroupMessage.Opcode instance_, global::ProtoBuf.ProtoWriter dest_)
      {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest_);
       switch(instance_)
       {
        case global::Ocean.Proto.GroupMessage.Opcode.OPCODE: global::ProtoBuf.ProtoWriter.WriteInt32(120, dest_); break;
        default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest_, instance_); break;
       }
      }
      /// <summary>
      /// Reads a bare int32 with no field-header loop, so the reader must already be positioned on
      /// the value. The incoming instance_ is ignored and replaced, and only 120 is accepted.
      /// </summary>
      private static  global::Ocean.Proto.GroupMessage.Opcode Read(global::Ocean.Proto.GroupMessage.Opcode instance_, global::ProtoBuf.ProtoReader source_)
      {
       int enumValue_ = source_.ReadInt32();
       switch (enumValue_)
       {
        case 120: instance_ = global::Ocean.Proto.GroupMessage.Opcode.OPCODE; break;
        default: source_.ThrowEnumException(typeof(global::Ocean.Proto.GroupMessage.Opcode), enumValue_); break; // throws
       }
        return instance_;
      }
      /// <summary>
      /// Writes a GuildCreate. properties is sent as a length-delimited sub-message in field 1 only
      /// when it is not null, so a null properties produces a message holding nothing but extension
      /// data.
      /// </summary>
      private static void Write(global::Ocean.Proto.GuildCreate instance_, global::ProtoBuf.ProtoWriter dest_)
      {
       if((object)instance_.GetType() != (object)typeof(global::Ocean.Proto.GuildCreate)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Proto.GuildCreate), instance_.GetType());
       { global::Ocean.Data.Group.Properties value_ = instance_.properties;
        // The token returned by StartSubItem must be handed back to EndSubItem after the nested
        // Write, so the writer can complete the length-delimited field. Each nested sub-item uses
        // its own token, so the calls must stay paired.
        if(value_ != null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest_); var tok_ = global::ProtoBuf.ProtoWriter.StartSubItem(value_, dest_); Write(value_, dest_); global::ProtoBuf.ProtoWriter.EndSubItem(tok_, dest_); } }
       global::ProtoBuf.ProtoWriter.AppendExtensionData(instance_, dest_);
      }
      private static  global::Ocean.Proto.GuildCreate Read(global::Ocean.Proto.GuildCreate instance_, global::ProtoBuf.ProtoReader source_)
      {
       int num;
       while((num = source_.ReadFieldHeader()) > 0)
       {
        switch(num)
        {
            // Field 1 is read as a sub-item. The current properties object is passed to Read so
            // that a second occurrence of field 1 merges into it, and the result is assigned only
            // when it is not null.
            case 1:
               if(instance_ == null) { instance_ = new global::Ocean.Proto.GuildCreate();
               global::ProtoBuf.ProtoReader.NoteObject(instance_, source_); }
               { var tok_ = global::ProtoBuf.ProtoReader.StartSubItem(source_); var oldVal = instance_.properties; var newVal = Read(oldVal, source_); global::ProtoBuf.ProtoReader.EndSubItem(tok_, source_); if(newVal != null) instance_.properties = newVal; }
           break;
                    default:
               if(instance_ == null) { instance_ = new global::Ocean.Proto.GuildCreate();
               global::ProtoBuf.ProtoReader.NoteObject(instance_, source_); }
               source_.AppendExtensionData(instance_);
           break;
        }
       }
       if(instance_ == null) { instance_ = new global::Ocean.Proto.GuildCreate(); global::ProtoBuf.ProtoReader.NoteObject(instance_, source_); }
       return instance_;
      }
      /// <summary>
      /// Same single-member pattern as the GroupMessage Opcode, with the wire number 115.
      /// </summary>
      private static void Write(global::Ocean.Proto.GuildCreate.Opcode instance_, global::ProtoBuf.ProtoWriter dest_)
      {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest_);
       switch(instance_)
       {
        case global::Ocean.Proto.GuildCreate.Opcode.OPCODE: global::ProtoBuf.ProtoWriter.WriteInt32(115, dest_); break;
        default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest_, instance_); break;
       }
      }
      /// <summary>
      /// Accepts only 115 and ignores the value passed in as instance_.
      /// </summary>
      private static  global::Ocean.Proto.GuildCreate.Opcode Read(global::Ocean.Proto.GuildCreate.Opcode instance_, global::ProtoBuf.ProtoReader source_)
      {
       int enumValue_ = source_.ReadInt32();
       switch (enumValue_)
       {
        case 115: instance_ = global::Ocean.Proto.GuildCreate.Opcode.OPCODE; break;
        default: source_.ThrowEnumException(typeof(global::Ocean.Proto.GuildCreate.Opcode), enumValue_); break; // throws
       }
        return instance_;
      }
      /// <summary>
      /// Writes each bool only when its Specified flag is true. An explicit false is sent as tag
      /// plus 0, while an unspecified field is left out entirely, so a reader can tell an explicit
      /// false from an absent field.
      /// </summary>
      private static void Write(global::Ocean.Proto.GuildNameAvailability instance_, global::ProtoBuf.ProtoWriter dest_)
      {
       if((object)instance_.GetType() != (object)typeof(global::Ocean.Proto.GuildNameAvailability)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Proto.GuildNameAvailability), instance_.GetType());
       if(instance_.guild_name_availableSpecified) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest_);
       global::ProtoBuf.ProtoWriter.WriteBoolean(instance_.guild_name_available, dest_);  }
            if(instance_.guild_tag_availableSpecified) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest_);
       global::ProtoBuf.ProtoWriter.WriteBoolean(instance_.guild_tag_available, dest_);  }
            if(instance_.guild_description_availableSpecified) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest_);
       global::ProtoBuf.ProtoWriter.WriteBoolean(instance_.guild_description_available, dest_);  }
       global::ProtoBuf.ProtoWriter.AppendExtensionData(instance_, dest_);
      }
      /// <summary>
      /// Reads a GuildNameAvailability, with fields 1 to 3 each carrying one bool.
      /// </summary>
      private static  global::Ocean.Proto.GuildNameAvailability Read(global::Ocean.Proto.GuildNameAvailability instance_, global::ProtoBuf.ProtoReader source_)
      {
       int num;
       while((num = source_.ReadFieldHeader()) > 0)
       {
        switch(num)
        {
            case 1:
               if(instance_ == null) { instance_ = new global::Ocean.Proto.GuildNameAvailability();
               global::ProtoBuf.ProtoReader.NoteObject(instance_, source_); }
               instance_.guild_name_available = source_.ReadBoolean();
               // Each field present on the wire also sets its Specified flag, so a later Write
               // emits it again. A field that is absent leaves both its value and its flag
               // unchanged.
               instance_.guild_name_availableSpecified = true;
           break;
                case 2:
               if(instance_ == null) { instance_ = new global::Ocean.Proto.GuildNameAvailability();
               global::ProtoBuf.ProtoReader.NoteObject(instance_, source_); }
               instance_.guild_tag_available = source_.ReadBoolean();
               instance_.guild_tag_availableSpecified = true;
           break;
                case 3:
               if(instance_ == null) { instance_ = new global::Ocean.Proto.GuildNameAvailability();
               global::ProtoBuf.ProtoReader.NoteObject(instance_, source_); }
               instance_.guild_description_available = source_.ReadBoolean();
               instance_.guild_description_availableSpecified = true;
           break;
                    default:
               if(instance_ == null) { instance_ = new global::Ocean.Proto.GuildNameAvailability();
               global::ProtoBuf.ProtoReader.NoteObject(instance_, source_); }
               source_.AppendExtensionData(instance_);
           break;
        }
       }
       if(instance_ == null) { instance_ = new global::Ocean.Proto.GuildNameAvailability(); global::ProtoBuf.ProtoReader.NoteObject(instance_, source_); }
       return instance_;
      }
      private static void Write(global::Ocean.Proto.GuildNameAvailability.Opcode instance_, global::ProtoBuf.ProtoWriter dest_)
      {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest_);
       switch(instance_)
       {
        case global::Ocean.Proto.GuildNameAvailability.Opcode.OPCODE: global::ProtoBuf.ProtoWriter.WriteInt32(199, dest_); break;
        default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest_, instance_); break;
       }
      }
      private static  global::Ocean.Proto.GuildNameAvailability.Opcode Read(global::Ocean.Proto.GuildNameAvailability.Opcode instance_, global::ProtoBuf.ProtoReader source_)
      {
       int enumValue_ = source_.ReadInt32();
       switch (enumValue_)
       {
        case 199: instance_ = global::Ocean.Proto.GuildNameAvailability.Opcode.OPCODE; break;
        default: source_.ThrowEnumException(typeof(global::Ocean.Proto.GuildNameAvailability.Opcode), enumValue_); break; // throws
       }
        return instance_;
      }
      /// <summary>
      /// partial_name is written only when partial_nameSpecified is true and the string is not
      /// null. A specified null string writes nothing. A specified empty string is written as tag
      /// 10 (1 &lt;&lt; 3 | 2) followed by a zero length.
      /// </summary>
      private static void Write(global::Ocean.Proto.GuildSearch instance_, global::ProtoBuf.ProtoWriter dest_)
      {
       if((object)instance_.GetType() != (object)typeof(global::Ocean.Proto.GuildSearch)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Proto.GuildSearch), instance_.GetType());
       if(instance_.partial_nameSpecified) { { global::System.String value_ = instance_.partial_name;
        if(value_ != null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest_); global::ProtoBuf.ProtoWriter.WriteString(value_, dest_); } } }
       global::ProtoBuf.ProtoWriter.AppendExtensionData(instance_, dest_);
      }
      private static  global::Ocean.Proto.GuildSearch Read(global::Ocean.Proto.GuildSearch instance_, global::ProtoBuf.ProtoReader source_)
      {
       int num;
       while((num = source_.ReadFieldHeader()) > 0)
       {
        switch(num)
        {
            // The string from ReadString is assigned only when it is not null, but
            // partial_nameSpecified is set to true either way, because the field was present on
            // the wire.
            case 1:
               if(instance_ == null) { instance_ = new global::Ocean.Proto.GuildSearch();
               global::ProtoBuf.ProtoReader.NoteObject(instance_, source_); }
               { var value_ = source_.ReadString();
               if(value_ != null) instance_.partial_name = value_; }
               instance_.partial_nameSpecified = true;
           break;
                    default:
               if(instance_ == null) { instance_ = new global::Ocean.Proto.GuildSearch();
               global::ProtoBuf.ProtoReader.NoteObject(instance_, source_); }
               source_.AppendExtensionData(instance_);
           break;
        }
       }
       if(instance_ == null) { instance_ = new global::Ocean.Proto.GuildSearch(); global::ProtoBuf.ProtoReader.NoteObject(instance_, source_); }
       return instance_;
      }
      /// <summary>
      /// Same single-member pattern, with the wire number 37.
      /// </summary>
      private static void Write(global::Ocean.Proto.GuildSearch.Opcode instance_, global::ProtoBuf.ProtoWriter dest_)
      {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest_);
       switch(instance_)
       {
        case global::Ocean.Proto.GuildSearch.Opcode.OPCODE: global::ProtoBuf.ProtoWriter.WriteInt32(37, dest_); break;
        default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest_, instance_); break;
       }
      }
      /// <summary>
      /// Accepts only 37 and ignores the value passed in as instance_.
      /// </summary>
      private static  global::Ocean.Proto.GuildSearch.Opcode Read(global::Ocean.Proto.GuildSearch.Opcode instance_, global::ProtoBuf.ProtoReader source_)
      {
       int enumValue_ = source_.ReadInt32();
       switch (enumValue_)
       {
        case 37: instance_ = global::Ocean.Proto.GuildSearch.Opcode.OPCODE; break;
        default: source_.ThrowEnumException(typeof(global::Ocean.Proto.GuildSearch.Opcode), enumValue_); break; // throws
       }
        return instance_;
      }
      /// <summary>
      /// Writes a GuildSearchResults with status as varint field 1, always written, followed by
      /// each guild as its own field-2 sub-message. A null or empty guilds list writes no field 2
      /// at all.
      /// </summary>
      private static void Write(global::Ocean.Proto.GuildSearchResults instance_, global::ProtoBuf.ProtoWriter dest_)
      {
       if((object)instance_.GetType() != (object)typeof(global::Ocean.Proto.GuildSearchResults)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Proto.GuildSearchResults), instance_.GetType());
       global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest_);
       // Launched maps to 1 and Comprehensive maps to 2, and there is no wire value 0. A status
       // equal to neither member throws here, and the same mapping is repeated in Read and in the
       // standalone SearchStatus pair.
       switch(instance_.status)
       {
        case global::Ocean.Proto.GuildSearchResults.SearchStatus.Launched: global::ProtoBuf.ProtoWriter.WriteInt32(1, dest_); break;
        case global::Ocean.Proto.GuildSearchResults.SearchStatus.Comprehensive: global::ProtoBuf.ProtoWriter.WriteInt32(2, dest_); break;
        default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest_, instance_.status); break;
       }
                    { global::System.Collections.Generic.List<global::Ocean.Proto.GuildSearchResults.Guild> value_ = instance_.guilds;
        // Every element gets its own tag 18 (2 << 3 | 2) and length prefix, which is the unpacked
        // repeated encoding. For example, three guilds produce three separate field-2 records in
        // list order.
        if(value_ != null) { foreach(var loopValue_ in (global::System.Collections.Generic.IEnumerable<global::Ocean.Proto.GuildSearchResults.Guild>)value_) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest_); var tok_ = global::ProtoBuf.ProtoWriter.StartSubItem(loopValue_, dest_); Write(loopValue_, dest_); global::ProtoBuf.ProtoWriter.EndSubItem(tok_, dest_); } } }
       global::ProtoBuf.ProtoWriter.AppendExtensionData(instance_, dest_);
      }
      /// <summary>
      /// Reads a GuildSearchResults. Field 1 decodes status through the 1/2 table, and field 2
      /// collects Guild entries.
      /// </summary>
      private static  global::Ocean.Proto.GuildSearchResults Read(global::Ocean.Proto.GuildSearchResults instance_, global::ProtoBuf.ProtoReader source_)
      {
       int num;
       while((num = source_.ReadFieldHeader()) > 0)
       {
        switch(num)
        {
            case 1:
               if(instance_ == null) { instance_ = new global::Ocean.Proto.GuildSearchResults();
               global::ProtoBuf.ProtoReader.NoteObject(instance_, source_); }
               int enumValue_ = source_.ReadInt32();
               switch (enumValue_)
           {
            case 1: instance_.status = global::Ocean.Proto.GuildSearchResults.SearchStatus.Launched; break;
            case 2: instance_.status = global::Ocean.Proto.GuildSearchResults.SearchStatus.Comprehensive; break;
            default: source_.ThrowEnumException(typeof(global::Ocean.Proto.GuildSearchResults.SearchStatus), enumValue_); break; // throws
           }
           break;
                // The do/while reads the Guild at the current header. TryReadFieldHeader then
                // consumes further headers only while they carry the same field number, so a run
                // of consecutive field-2 records is read in one pass. Each Guild is read starting
                // from a null instance, so no two entries share an object. If the run is
                // interrupted by another field, a later field-2 record re-enters this case.
                case 2:
               if(instance_ == null) { instance_ = new global::Ocean.Proto.GuildSearchResults();
               global::ProtoBuf.ProtoReader.NoteObject(instance_, source_); }
               { var list = instance_.guilds; if(list == null) list = new System.Collections.Generic.List<Ocean.Proto.GuildSearchResults.Guild>(); var fieldNumber = source_.FieldNumber; do { var tok_ = global::ProtoBuf.ProtoReader.StartSubItem(source_); var newVal = Read((global::Ocean.Proto.GuildSearchResults.Guild)null, source_); global::ProtoBuf.ProtoReader.EndSubItem(tok_, source_); list.Add(newVal); } while(source_.TryReadFieldHeader(fieldNumber)); }
           break;
                    default:
               if(instance_ == null) { instance_ = new global::Ocean.Proto.GuildSearchResults();
               global::ProtoBuf.ProtoReader.NoteObject(instance_, source_); }
               source_.AppendExtensionData(instance_);
           break;
        }
       }
       if(instance_ == null) { instance_ = new global::Ocean.Proto.GuildSearchResults(); global::ProtoBuf.ProtoReader.NoteObject(instance_, source_); }
       return instance_;
      }
      /// <summary>
      /// Writes a Guild. address is field 1 in Fixed64 form, so it always takes eight bytes after
      /// tag 9 (1 &lt;&lt; 3 | 1) whatever its value. member_count, capacity and rating are
      /// varints; for example, member_count 300 is written as tag 24 followed by the bytes 0xAC
      /// 0x02. properties is nested as field 2 only when it is not null.
      /// </summary>
      private static void Write(global::Ocean.Proto.GuildSearchResults.Guild instance_, global::ProtoBuf.ProtoWriter dest_)
      {
       if((object)instance_.GetType() != (object)typeof(global::Ocean.Proto.GuildSearchResults.Guild)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Proto.GuildSearchResults.Guild), instance_.GetType());
       global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Fixed64, dest_);
       global::ProtoBuf.ProtoWriter.WriteUInt64(instance_.address, dest_);
            { global::Ocean.Data.Group.Properties value_ = instance_.properties;
        if(value_ != null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest_); var tok_ = global::ProtoBuf.ProtoWriter.StartSubItem(value_, dest_); Write(value_, dest_); global::ProtoBuf.ProtoWriter.EndSubItem(tok_, dest_); } }
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest_);
       global::ProtoBuf.ProtoWriter.WriteUInt32(instance_.member_count, dest_);
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest_);
       global::ProtoBuf.ProtoWriter.WriteUInt32(instance_.capacity, dest_);
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest_);
       global::ProtoBuf.ProtoWriter.WriteUInt32(instance_.rating, dest_);
       global::ProtoBuf.ProtoWriter.AppendExtensionData(instance_, dest_);
      }
      /// <summary>
      /// Reads a Guild. Fields 1, 3, 4 and 5 overwrite their scalar fields, and field 2 merges into
      /// the existing properties object in the same way as in GuildCreate.
      /// </summary>
      private static  global::Ocean.Proto.GuildSearchResults.Guild Read(global::Ocean.Proto.GuildSearchResults.Guild instance_, global::ProtoBuf.ProtoReader source_)
      {
       int num;
       while((num = source_.ReadFieldHeader()) > 0)
       {
        switch(num)
        {
            case 1:
               if(instance_ == null) { instance_ = new global::Ocean.Proto.GuildSearchResults.Guild();
               global::ProtoBuf.ProtoReader.NoteObject(instance_, source_); }
               // ReadUInt64 decodes according to the wire type in the header just read, which is
               // the fixed eight-byte form when the data came from the Write above.
               instance_.address = source_.ReadUInt64();
           break;
                case 2:
               if(instance_ == null) { instance_ = new global::Ocean.Proto.GuildSearchResults.Guild();
               global::ProtoBuf.ProtoReader.NoteObject(instance_, source_); }
               { var tok_ = global::ProtoBuf.ProtoReader.StartSubItem(source_); var oldVal = instance_.properties; var newVal = Read(oldVal, source_); global::ProtoBuf.ProtoReader.EndSubItem(tok_, source_); if(newVal != null) instance_.properties = newVal; }
           break;
                case 3:
               if(instance_ == null) { instance_ = new global::Ocean.Proto.GuildSearchResults.Guild();
               global::ProtoBuf.ProtoReader.NoteObject(instance_, source_); }
               instance_.member_count = source_.ReadUInt32();
           break;
                case 4:
               if(instance_ == null) { instance_ = new global::Ocean.Proto.GuildSearchResults.Guild();
               global::ProtoBuf.ProtoReader.NoteObject(instance_, source_); }
               instance_.capacity = source_.ReadUInt32();
           break;
                case 5:
               if(instance_ == null) { instance_ = new global::Ocean.Proto.GuildSearchResults.Guild();
               global::ProtoBuf.ProtoReader.NoteObject(instance_, source_); }
               instance_.rating = source_.ReadUInt32();
           break;
                    default:
               if(instance_ == null) { instance_ = new global::Ocean.Proto.GuildSearchResults.Guild();
               global::ProtoBuf.ProtoReader.NoteObject(instance_, source_); }
               source_.AppendExtensionData(instance_);
           break;
        }
       }
       if(instance_ == null) { instance_ = new global::Ocean.Proto.GuildSearchResults.Guild(); global::ProtoBuf.ProtoReader.NoteObject(instance_, source_); }
       return instance_;
      }
      /// <summary>
      /// Same single-member pattern, with the wire number 38.
      /// </summary>
      private static void Write(global::Ocean.Proto.GuildSearchResults.Opcode instance_, global::ProtoBuf.ProtoWriter dest_)
      {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest_);
       switch(instance_)
       {
        case global::Ocean.Proto.GuildSearchResults.Opcode.OPCODE: global::ProtoBuf.ProtoWriter.WriteInt32(38, dest_); break;
        default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest_, instance_); break;
       }
      }
      /// <summary>
      /// Accepts only 38 and ignores the value passed in as instance_.
      /// </summary>
      private static  global::Ocean.Proto.GuildSearchResults.Opcode Read(global::Ocean.Proto.GuildSearchResults.Opcode instance_, global::ProtoBuf.ProtoReader source_)
      {
       int enumValue_ = source_.ReadInt32();
       switch (enumValue_)
       {
        case 38: instance_ = global::Ocean.Proto.GuildSearchResults.Opcode.OPCODE; break;
        default: source_.ThrowEnumException(typeof(global::Ocean.Proto.GuildSearchResults.Opcode), enumValue_); break; // throws
       }
        return instance_;
      }
      /// <summary>
      /// Writes SearchStatus as a standalone field 1. The GuildSearchResults Write repeats this 1/2
      /// mapping inline rather than calling this method, so the two must be changed together.
      /// </summary>
      private static void Write(global::Ocean.Proto.GuildSearchResults.SearchStatus instance_, global::ProtoBuf.ProtoWriter dest_)
      {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest_);
       switch(instance_)
       {
        case global::Ocean.Proto.GuildSearchResults.SearchStatus.Launched: global::ProtoBuf.ProtoWriter.WriteInt32(1, dest_); break;
        case global::Ocean.Proto.GuildSearchResults.SearchStatus.Comprehensive: global::ProtoBuf.ProtoWriter.WriteInt32(2, dest_); break;
        default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest_, instance_); break;
       }
      }
      /// <summary>
      /// Reads a bare int32 and maps 1 and 2 back to Launched and Comprehensive. Any other number,
      /// including 0, is rejected.
      /// </summary>
      private static  global::Ocean.Proto.GuildSearchResults.SearchStatus Read(global::Ocean.Proto.GuildSearchResults.SearchStatus instance_, global::ProtoBuf.ProtoReader source_)
      {
       int enumValue_ = source_.ReadInt32();
       switch (enumValue_)
       {
        case 1: instance_ = global::Ocean.Proto.GuildSearchResults.SearchStatus.Launched; break;
        case 2: instance_ = global::Ocean.Proto.GuildSearchResults.SearchStatus.Comprehensive; break;
        default: source_.ThrowEnumException(typeof(global::Ocean.Proto.GuildSearchResults.SearchStatus), enumValue_); break; // throws
       }
        return instance_;
      }
    }
    
}
