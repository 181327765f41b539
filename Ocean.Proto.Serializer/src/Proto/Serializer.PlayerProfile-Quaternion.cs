/*
 * Converts message objects and their enums to and from the protocol buffers wire format, using
 * protobuf-net's ProtoWriter and ProtoReader. The message Write overloads check the exact runtime
 * type and emit fields in ascending field-number order. The message Read overloads loop over
 * incoming field headers, creating the target object when it is first needed and merging values
 * into it. Nested Vector3 and ProjectileState values go through their own Write and Read
 * overloads, wrapped in StartSubItem and EndSubItem. Enum overloads map each named member to and
 * from one integer and reject any other value. Unknown incoming fields are kept as extension data
 * and appended again at the end of each message Write, so they survive a read-write round trip.
 */
namespace Ocean.Proto
{
public sealed partial class Serializer : ProtoBuf.Meta.TypeModel
{
   /// <summary>
   /// Builds or fills a PlayerProfile.Achievement from the reader's current message. The loop runs
   /// until ReadFieldHeader returns 0, which ends the message or the enclosing sub-item. When the
   /// caller passes an existing instance, fields present in the stream overwrite its id and count,
   /// and absent fields keep their old values. This makes the call a merge, not a fresh parse.
   /// </summary>
   private static PlayerProfile.Achievement Read(PlayerProfile.Achievement instance, ProtoBuf.ProtoReader reader)
   {
         int fieldNumber;
         while ((fieldNumber = reader.ReadFieldHeader()) > 0)
         {
               switch (fieldNumber)
               {
               // Field numbers other than 1 and 2 are not discarded. AppendExtensionData stores
               // the raw field on the instance so that a later ProtoWriter.AppendExtensionData can
               // emit it again. The instance must exist before it can hold that data, which is why
               // the lazy creation also runs in this branch.
               default:
                     if (instance == null)
                     {
                        // The object is created only when the first field arrives. It is
                        // registered with the reader through NoteObject before any member is
                        // assigned.
                        PlayerProfile.Achievement __newinstance2 = new PlayerProfile.Achievement();
                        ProtoBuf.ProtoReader.NoteObject(__newinstance2, reader);
                        instance = __newinstance2;
                     }
                     reader.AppendExtensionData(instance);
                     break;
                  case 1:
                     if (instance == null)
                     {
                        PlayerProfile.Achievement __newinstance2 = new PlayerProfile.Achievement();
                        ProtoBuf.ProtoReader.NoteObject(__newinstance2, reader);
                        instance = __newinstance2;
                     }
                     // If field 1 appears more than once, the last value read wins, because each
                     // occurrence simply overwrites id.
                     instance.id = reader.ReadUInt32();
                     break;
                  case 2:
                     if (instance == null)
                     {
                        PlayerProfile.Achievement __newinstance2 = new PlayerProfile.Achievement();
                        ProtoBuf.ProtoReader.NoteObject(__newinstance2, reader);
                        instance = __newinstance2;
                     }
                     instance.count = reader.ReadUInt32();
                     break;
               }
         }
         // An empty message with no field headers still yields a new, noted instance, so a null
         // argument never produces a null result.
         if (instance == null)
         {
               PlayerProfile.Achievement __newinstance2 = new PlayerProfile.Achievement();
               ProtoBuf.ProtoReader.NoteObject(__newinstance2, reader);
               instance = __newinstance2;
         }
         return instance;
   }

   /// <summary>
   /// Writes the enum as a standalone value: field 1 with varint wire type, followed by the integer
   /// of the member. OPCODE is the only accepted member. Any other integer cast to this enum goes
   /// to ThrowEnumException instead of being written.
   /// </summary>
   private static void Write(PlayerProfile.Opcode instance, ProtoBuf.ProtoWriter writer)
   {
         ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
         switch (instance)
         {
               default:
                  ProtoBuf.ProtoWriter.ThrowEnumException(writer, instance);
                  break;
               case PlayerProfile.Opcode.OPCODE:
                  ProtoBuf.ProtoWriter.WriteInt32((int)PlayerProfile.Opcode.OPCODE, writer);
                  break;
         }
   }

   /// <summary>
   /// Reads one varint as Int32 and accepts only 186. The instance argument is ignored, so nothing
   /// is merged. Any other value goes to ThrowEnumException, and the default return after that call
   /// gives the path a value to return.
   /// </summary>
   private static PlayerProfile.Opcode Read(PlayerProfile.Opcode instance, ProtoBuf.ProtoReader reader)
   {
         int value = reader.ReadInt32();
         switch (value)
         {
               case 186:
                  return PlayerProfile.Opcode.OPCODE;
               default:
                  reader.ThrowEnumException(typeof(PlayerProfile.Opcode), value);
                  return default(PlayerProfile.Opcode);
         }
   }

/// <summary>
/// Writes user_id as field 1 on every call, even when it is 0, then emits any unknown fields kept
/// from an earlier read. For example, user_id 300 becomes tag byte 0x08 (field 1, varint) followed
/// by the varint bytes 0xAC 0x02.
/// </summary>
private static void Write(PlayerProfileGetFailed instance, ProtoBuf.ProtoWriter writer)
{
   // The exact-type check rejects subclasses. This method writes only the declared fields, so a
   // derived object would otherwise be sent without its extra data.
   if(((object)instance).GetType() != typeof(PlayerProfileGetFailed))
   {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PlayerProfileGetFailed), ((object)instance).GetType());
   }
   uint __user_id = instance.user_id;
   ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
   ProtoBuf.ProtoWriter.WriteUInt32(__user_id, writer);
   ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
}

/// <summary>
/// Merges field 1 into user_id and keeps every other field number as extension data. A null
/// instance is created on the first field, or at the end if the message is empty, so the result is
/// never null.
/// </summary>
private static PlayerProfileGetFailed Read(PlayerProfileGetFailed instance, ProtoBuf.ProtoReader reader)
{
   int fieldNumber;
   while ((fieldNumber = reader.ReadFieldHeader()) > 0)
   {
   switch (fieldNumber)
   {
   default:
      if(instance == null)
      {
               PlayerProfileGetFailed __newinstance = new PlayerProfileGetFailed();
               ProtoBuf.ProtoReader.NoteObject(__newinstance, reader);
               instance = __newinstance;
      }
      reader.AppendExtensionData(instance);
      break;
   case 1:
      if(instance == null)
      {
               PlayerProfileGetFailed __newinstance = new PlayerProfileGetFailed();
               ProtoBuf.ProtoReader.NoteObject(__newinstance, reader);
               instance = __newinstance;
      }
      instance.user_id = reader.ReadUInt32();
      break;
   }
   }
   if(instance == null)
   {
         PlayerProfileGetFailed __newinstance = new PlayerProfileGetFailed();
         ProtoBuf.ProtoReader.NoteObject(__newinstance, reader);
         instance = __newinstance;
   }
   return instance;
}


   /// <summary>
   /// Same standalone enum layout as the other Opcode writers: a field-1 varint header, then the
   /// member's integer value. Any value other than OPCODE is rejected.
   /// </summary>
   private static void Write(PlayerProfileGetFailed.Opcode instance, ProtoBuf.ProtoWriter writer)
   {
         ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
         switch (instance)
         {
               default:
                  ProtoBuf.ProtoWriter.ThrowEnumException(writer, instance);
                  break;
               case PlayerProfileGetFailed.Opcode.OPCODE:
                  ProtoBuf.ProtoWriter.WriteInt32((int)PlayerProfileGetFailed.Opcode.OPCODE, writer);
                  break;
         }
   }

   /// <summary>
   /// Accepts only the wire value 187. Any other integer is reported through ThrowEnumException,
   /// and the argument passed in plays no part in the result.
   /// </summary>
   private static PlayerProfileGetFailed.Opcode Read(PlayerProfileGetFailed.Opcode instance, ProtoBuf.ProtoReader reader)
   {
         int value = reader.ReadInt32();
         switch (value)
         {
               case 187:
                  return PlayerProfileGetFailed.Opcode.OPCODE;
               default:
                  reader.ThrowEnumException(typeof(PlayerProfileGetFailed.Opcode), value);
                  return default(PlayerProfileGetFailed.Opcode);
         }
   }

/// <summary>
/// Writes fields 1 to 6 in order. id, effect_id, owner_id and skill_id are written as varints on
/// every call, including zeros. position is a length-delimited sub-message written only when it is
/// non-null. expiration_frame is written only when expiration_frameSpecified is set. Unknown fields
/// kept from an earlier read go last.
/// </summary>
private static void Write(Projectile instance, ProtoBuf.ProtoWriter writer)
{
   if(((object)instance).GetType() != typeof(Projectile))
   {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Projectile), ((object)instance).GetType());
   }
   uint __id = instance.id;
   ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
   ProtoBuf.ProtoWriter.WriteUInt32(__id, writer);
   // A null position is skipped entirely rather than written as an empty message. The reader then
   // sees no field 2 and leaves the target's position as it was.
   Vector3 __position = instance.position;
   if(__position != null)
   {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
      // StartSubItem and EndSubItem bracket the nested Write so the Vector3 bytes are sent with a
      // length prefix under tag byte 0x12 (field 2, wire type 2). The token returned by
      // StartSubItem must go to the matching EndSubItem, and the nested Write must run between the
      // two calls.
      ProtoBuf.SubItemToken __token_position = ProtoBuf.ProtoWriter.StartSubItem(__position, writer);
      Write(__position, writer);
      ProtoBuf.ProtoWriter.EndSubItem(__token_position, writer);
   }
   uint __effect_id = instance.effect_id;
   ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
   ProtoBuf.ProtoWriter.WriteUInt32(__effect_id, writer);
   uint __owner_id = instance.owner_id;
   ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
   ProtoBuf.ProtoWriter.WriteUInt32(__owner_id, writer);
   uint __skill_id = instance.skill_id;
   ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
   ProtoBuf.ProtoWriter.WriteUInt32(__skill_id, writer);
// The Specified flag decides whether field 6 is written, not the value. A frame of 0 with the flag
// set is still sent, while any frame with the flag clear is left out.
if(instance.expiration_frameSpecified)
{
   uint __expiration_frame = instance.expiration_frame;
   ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
   ProtoBuf.ProtoWriter.WriteUInt32(__expiration_frame, writer);
}
   ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
}

/// <summary>
/// Merges a Projectile from the current message. The scalar fields 1, 3, 4 and 5 overwrite their
/// members. Field 2 is read as a nested Vector3 sub-message. Field 6 also sets
/// expiration_frameSpecified. Any other field number is stored as extension data. The lazy creation
/// in each case means a caller may pass null and still get a populated object.
/// </summary>
private static Projectile Read(Projectile instance, ProtoBuf.ProtoReader reader)
{
   int fieldNumber;
   while ((fieldNumber = reader.ReadFieldHeader()) > 0)
   {
   switch (fieldNumber)
   {
   default:
      if(instance == null)
      {
               Projectile __newinstance = new Projectile();
               ProtoBuf.ProtoReader.NoteObject(__newinstance, reader);
               instance = __newinstance;
      }
      reader.AppendExtensionData(instance);
      break;
   case 1:
      if(instance == null)
      {
               Projectile __newinstance = new Projectile();
               ProtoBuf.ProtoReader.NoteObject(__newinstance, reader);
               instance = __newinstance;
      }
      instance.id = reader.ReadUInt32();
      break;
   case 2:
      if(instance == null)
      {
               Projectile __newinstance = new Projectile();
               ProtoBuf.ProtoReader.NoteObject(__newinstance, reader);
               instance = __newinstance;
      }
{
   // The current position is handed to the nested Read, so a Vector3 already on the instance can
   // be filled rather than replaced. StartSubItem limits that Read to this field's length-prefixed
   // bytes, so its header loop stops at their end. EndSubItem then closes the scope with the same
   // token.
   Vector3 __old_position = instance.position;
   ProtoBuf.SubItemToken __token_position = ProtoBuf.ProtoReader.StartSubItem(reader);
   Vector3 __new_position = Read(__old_position, reader);
   ProtoBuf.ProtoReader.EndSubItem(__token_position, reader);
   Vector3 __value_position = __new_position;
   // Assignment happens only when the result is non-null, so the sub-item read never clears an
   // existing position.
   if(__value_position != null)
   {
      instance.position = __value_position;
   }
}
      break;
   case 3:
      if(instance == null)
      {
               Projectile __newinstance = new Projectile();
               ProtoBuf.ProtoReader.NoteObject(__newinstance, reader);
               instance = __newinstance;
      }
      instance.effect_id = reader.ReadUInt32();
      break;
   case 4:
      if(instance == null)
      {
               Projectile __newinstance = new Projectile();
               ProtoBuf.ProtoReader.NoteObject(__newinstance, reader);
               instance = __newinstance;
      }
      instance.owner_id = reader.ReadUInt32();
      break;
   case 5:
      if(instance == null)
      {
               Projectile __newinstance = new Projectile();
               ProtoBuf.ProtoReader.NoteObject(__newinstance, reader);
               instance = __newinstance;
      }
      instance.skill_id = reader.ReadUInt32();
      break;
   case 6:
      if(instance == null)
      {
               Projectile __newinstance = new Projectile();
               ProtoBuf.ProtoReader.NoteObject(__newinstance, reader);
               instance = __newinstance;
      }
      // The Specified flag is set together with the value so that Write emits field 6 again. An
      // explicit 0 read here therefore survives a round trip.
      instance.expiration_frame = reader.ReadUInt32();
      instance.expiration_frameSpecified = true;
      break;
   }
   }
   if(instance == null)
   {
         Projectile __newinstance = new Projectile();
         ProtoBuf.ProtoReader.NoteObject(__newinstance, reader);
         instance = __newinstance;
   }
   return instance;
}


   /// <summary>
   /// Standalone writer for the Projectile opcode. It writes a field-1 varint header and then the
   /// integer of OPCODE, and throws for any other value.
   /// </summary>
   private static void Write(Projectile.Opcode instance, ProtoBuf.ProtoWriter writer)
   {
         ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
         switch (instance)
         {
               default:
                  ProtoBuf.ProtoWriter.ThrowEnumException(writer, instance);
                  break;
               case Projectile.Opcode.OPCODE:
                  ProtoBuf.ProtoWriter.WriteInt32((int)Projectile.Opcode.OPCODE, writer);
                  break;
         }
   }

   /// <summary>
   /// Accepts only 175 from the wire. Anything else goes to ThrowEnumException. The returned
   /// default only completes that path.
   /// </summary>
   private static Projectile.Opcode Read(Projectile.Opcode instance, ProtoBuf.ProtoReader reader)
   {
         int value = reader.ReadInt32();
         switch (value)
         {
               case 175:
                  return Projectile.Opcode.OPCODE;
               default:
                  reader.ThrowEnumException(typeof(Projectile.Opcode), value);
                  return default(Projectile.Opcode);
         }
   }

/// <summary>
/// Writes id (field 1) and effect_id (field 5) on every call. state (field 2) is written as a
/// nested ProjectileState sub-message only when it is non-null. userdata (field 3) and
/// activation_sequence (field 4) are written only when their Specified flags are set. Field order
/// on the wire stays 1 to 5, followed by any retained unknown fields.
/// </summary>
private static void Write(ProjectileCreate instance, ProtoBuf.ProtoWriter writer)
{
   if(((object)instance).GetType() != typeof(ProjectileCreate))
   {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProjectileCreate), ((object)instance).GetType());
   }
   uint __id = instance.id;
   ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
   ProtoBuf.ProtoWriter.WriteUInt32(__id, writer);
   // The nested ProjectileState writer in turn writes its own Vector3 sub-items. This produces two
   // levels of length-prefixed data under field 2.
   ProjectileState __state = instance.state;
   if(__state != null)
   {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
      ProtoBuf.SubItemToken __token_state = ProtoBuf.ProtoWriter.StartSubItem(__state, writer);
      Write(__state, writer);
      ProtoBuf.ProtoWriter.EndSubItem(__token_state, writer);
   }
// Optional fields use their Specified flags rather than a zero test. A userdata of 0 with
// userdataSpecified set is still sent.
if(instance.userdataSpecified)
{
   uint __userdata = instance.userdata;
   ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
   ProtoBuf.ProtoWriter.WriteUInt32(__userdata, writer);
}
if(instance.activation_sequenceSpecified)
{
   uint __activation_sequence = instance.activation_sequence;
   ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
   ProtoBuf.ProtoWriter.WriteUInt32(__activation_sequence, writer);
}
   uint __effect_id = instance.effect_id;
   ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
   ProtoBuf.ProtoWriter.WriteUInt32(__effect_id, writer);
   ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
}

/// <summary>
/// Merges a ProjectileCreate. Field 2 is read as a nested ProjectileState, passing in the existing
/// state. Fields 3 and 4 set their Specified flags so a later Write emits them. Unlisted field
/// numbers are kept as extension data.
/// </summary>
private static ProjectileCreate Read(ProjectileCreate instance, ProtoBuf.ProtoReader reader)
{
   int fieldNumber;
   while ((fieldNumber = reader.ReadFieldHeader()) > 0)
   {
   switch (fieldNumber)
   {
   default:
      if(instance == null)
      {
               ProjectileCreate __newinstance = new ProjectileCreate();
               ProtoBuf.ProtoReader.NoteObject(__newinstance, reader);
               instance = __newinstance;
      }
      reader.AppendExtensionData(instance);
      break;
   case 1:
      if(instance == null)
      {
               ProjectileCreate __newinstance = new ProjectileCreate();
               ProtoBuf.ProtoReader.NoteObject(__newinstance, reader);
               instance = __newinstance;
      }
      instance.id = reader.ReadUInt32();
      break;
   case 2:
      if(instance == null)
      {
               ProjectileCreate __newinstance = new ProjectileCreate();
               ProtoBuf.ProtoReader.NoteObject(__newinstance, reader);
               instance = __newinstance;
      }
{
   // Passing the old state lets the nested Read update it in place. Because ProjectileState's own
   // Read passes its old position and velocity down as well, a partial update in the stream leaves
   // the untouched nested members intact.
   ProjectileState __old_state = instance.state;
   ProtoBuf.SubItemToken __token_state = ProtoBuf.ProtoReader.StartSubItem(reader);
   ProjectileState __new_state = Read(__old_state, reader);
   ProtoBuf.ProtoReader.EndSubItem(__token_state, reader);
   ProjectileState __value_state = __new_state;
   if(__value_state != null)
   {
      instance.state = __value_state;
   }
}
      break;
   case 3:
      if(instance == null)
      {
               ProjectileCreate __newinstance = new ProjectileCreate();
               ProtoBuf.ProtoReader.NoteObject(__newinstance, reader);
               instance = __newinstance;
      }
      // The value and the flag are set together. A userdata received as 0 is then treated as
      // present, not as unset.
      instance.userdata = reader.ReadUInt32();
      instance.userdataSpecified = true;
      break;
   case 4:
      if(instance == null)
      {
               ProjectileCreate __newinstance = new ProjectileCreate();
               ProtoBuf.ProtoReader.NoteObject(__newinstance, reader);
               instance = __newinstance;
      }
      instance.activation_sequence = reader.ReadUInt32();
      instance.activation_sequenceSpecified = true;
      break;
   case 5:
      if(instance == null)
      {
               ProjectileCreate __newinstance = new ProjectileCreate();
               ProtoBuf.ProtoReader.NoteObject(__newinstance, reader);
               instance = __newinstance;
      }
      instance.effect_id = reader.ReadUInt32();
      break;
   }
   }
   if(instance == null)
   {
         ProjectileCreate __newinstance = new ProjectileCreate();
         ProtoBuf.ProtoReader.NoteObject(__newinstance, reader);
         instance = __newinstance;
   }
   return instance;
}


   /// <summary>
   /// Same standalone layout as the other Opcode writers, accepting only
   /// ProjectileCreate.Opcode.OPCODE.
   /// </summary>
   private static void Write(ProjectileCreate.Opcode instance, ProtoBuf.ProtoWriter writer)
   {
         ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
         switch (instance)
         {
               default:
                  ProtoBuf.ProtoWriter.ThrowEnumException(writer, instance);
                  break;
               case ProjectileCreate.Opcode.OPCODE:
                  ProtoBuf.ProtoWriter.WriteInt32((int)ProjectileCreate.Opcode.OPCODE, writer);
                  break;
         }
   }

   /// <summary>
   /// Only wire value 45 maps to OPCODE. Any other value is passed to ThrowEnumException.
   /// </summary>
   private static ProjectileCreate.Opcode Read(ProjectileCreate.Opcode instance, ProtoBuf.ProtoReader reader)
   {
         int value = reader.ReadInt32();
         switch (value)
         {
               case 45:
                  return ProjectileCreate.Opcode.OPCODE;
               default:
                  reader.ThrowEnumException(typeof(ProjectileCreate.Opcode), value);
                  return default(ProjectileCreate.Opcode);
         }
   }

/// <summary>
/// Writes id (field 1), reason (field 2), position (field 3, only when non-null), timestamp (field
/// 4), and ship_id (field 5, only when ship_idSpecified is set). Retained unknown fields are
/// appended after them. id, reason and timestamp are written on every call.
/// </summary>
private static void Write(ProjectileDestroy instance, ProtoBuf.ProtoWriter writer)
{
   if(((object)instance).GetType() != typeof(ProjectileDestroy))
   {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProjectileDestroy), ((object)instance).GetType());
   }
   uint __id = instance.id;
   ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
   ProtoBuf.ProtoWriter.WriteUInt32(__id, writer);
   // reason is written inline under field 2 rather than through the Reason overload, which writes
   // its own field-1 header. Each named member is written as its integer value. A value outside
   // the nine named members throws instead of being sent.
   ProjectileDestroy.Reason __reason = instance.reason;
   ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
   switch (__reason)
   {
      default:
         ProtoBuf.ProtoWriter.ThrowEnumException(writer, __reason);
         break;
      case ProjectileDestroy.Reason.HIT_WATER:
         ProtoBuf.ProtoWriter.WriteInt32((int)ProjectileDestroy.Reason.HIT_WATER, writer);
         break;
      case ProjectileDestroy.Reason.HIT_TERRAIN:
         ProtoBuf.ProtoWriter.WriteInt32((int)ProjectileDestroy.Reason.HIT_TERRAIN, writer);
         break;
      case ProjectileDestroy.Reason.HIT_PLAYER:
         ProtoBuf.ProtoWriter.WriteInt32((int)ProjectileDestroy.Reason.HIT_PLAYER, writer);
         break;
      case ProjectileDestroy.Reason.TIMEOUT:
         ProtoBuf.ProtoWriter.WriteInt32((int)ProjectileDestroy.Reason.TIMEOUT, writer);
         break;
      case ProjectileDestroy.Reason.OUT_OF_BOUNDS:
         ProtoBuf.ProtoWriter.WriteInt32((int)ProjectileDestroy.Reason.OUT_OF_BOUNDS, writer);
         break;
      case ProjectileDestroy.Reason.HIT_SHIELD:
         ProtoBuf.ProtoWriter.WriteInt32((int)ProjectileDestroy.Reason.HIT_SHIELD, writer);
         break;
      case ProjectileDestroy.Reason.OWNER_DESTROYED:
         ProtoBuf.ProtoWriter.WriteInt32((int)ProjectileDestroy.Reason.OWNER_DESTROYED, writer);
         break;
      case ProjectileDestroy.Reason.HEALTH:
         ProtoBuf.ProtoWriter.WriteInt32((int)ProjectileDestroy.Reason.HEALTH, writer);
         break;
      case ProjectileDestroy.Reason.NEUTRALISED:
         ProtoBuf.ProtoWriter.WriteInt32((int)ProjectileDestroy.Reason.NEUTRALISED, writer);
         break;
   }
   // As in Projectile, a null position leaves field 3 out, so a receiver merging into an existing
   // object keeps its old position.
   Vector3 __position = instance.position;
   if(__position != null)
   {
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
      ProtoBuf.SubItemToken __token_position = ProtoBuf.ProtoWriter.StartSubItem(__position, writer);
      Write(__position, writer);
      ProtoBuf.ProtoWriter.EndSubItem(__token_position, writer);
   }
   uint __timestamp = instance.timestamp;
   ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
   ProtoBuf.ProtoWriter.WriteUInt32(__timestamp, writer);
// ship_id is sent only when ship_idSpecified is set, whatever its numeric value.
if(instance.ship_idSpecified)
{
   uint __ship_id = instance.ship_id;
   ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
   ProtoBuf.ProtoWriter.WriteUInt32(__ship_id, writer);
}
   ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
}

/// <summary>
/// Merges a ProjectileDestroy. Fields 1, 4 and 5 overwrite scalars, with field 5 also setting
/// ship_idSpecified. Field 2 is mapped to a Reason. Field 3 is read as a nested Vector3. Any other
/// field number is stored as extension data.
/// </summary>
private static ProjectileDestroy Read(ProjectileDestroy instance, ProtoBuf.ProtoReader reader)
{
   int fieldNumber;
   while ((fieldNumber = reader.ReadFieldHeader()) > 0)
   {
   switch (fieldNumber)
   {
   default:
      if(instance == null)
      {
               ProjectileDestroy __newinstance = new ProjectileDestroy();
               ProtoBuf.ProtoReader.NoteObject(__newinstance, reader);
               instance = __newinstance;
      }
      reader.AppendExtensionData(instance);
      break;
   case 1:
      if(instance == null)
      {
               ProjectileDestroy __newinstance = new ProjectileDestroy();
               ProtoBuf.ProtoReader.NoteObject(__newinstance, reader);
               instance = __newinstance;
      }
      instance.id = reader.ReadUInt32();
      break;
   case 2:
      if(instance == null)
      {
               ProjectileDestroy __newinstance = new ProjectileDestroy();
               ProtoBuf.ProtoReader.NoteObject(__newinstance, reader);
               instance = __newinstance;
      }
{
   // The varint is mapped by number: 1 through 9 select HIT_WATER through NEUTRALISED in the order
   // listed. Any other number, including 0, goes to ThrowEnumException and is not stored. For
   // example, a wire value of 6 sets reason to HIT_SHIELD.
   int __value_reason = reader.ReadInt32();
   switch (__value_reason)
   {
      case 1: instance.reason = ProjectileDestroy.Reason.HIT_WATER;
         break;
      case 2: instance.reason = ProjectileDestroy.Reason.HIT_TERRAIN;
         break;
      case 3: instance.reason = ProjectileDestroy.Reason.HIT_PLAYER;
         break;
      case 4: instance.reason = ProjectileDestroy.Reason.TIMEOUT;
         break;
      case 5: instance.reason = ProjectileDestroy.Reason.OUT_OF_BOUNDS;
         break;
      case 6: instance.reason = ProjectileDestroy.Reason.HIT_SHIELD;
         break;
      case 7: instance.reason = ProjectileDestroy.Reason.OWNER_DESTROYED;
         break;
      case 8: instance.reason = ProjectileDestroy.Reason.HEALTH;
         break;
      case 9: instance.reason = ProjectileDestroy.Reason.NEUTRALISED;
         break;
      default:
         reader.ThrowEnumException(typeof(ProjectileDestroy.Reason), __value_reason);
         break;
   }
}
      break;
   case 3:
      if(instance == null)
      {
               ProjectileDestroy __newinstance = new ProjectileDestroy();
               ProtoBuf.ProtoReader.NoteObject(__newinstance, reader);
               instance = __newinstance;
      }
{
   // The existing position is passed to the nested Vector3 Read inside its own sub-item scope. The
   // result is assigned only when it is non-null.
   Vector3 __old_position = instance.position;
   ProtoBuf.SubItemToken __token_position = ProtoBuf.ProtoReader.StartSubItem(reader);
   Vector3 __new_position = Read(__old_position, reader);
   ProtoBuf.ProtoReader.EndSubItem(__token_position, reader);
   Vector3 __value_position = __new_position;
   if(__value_position != null)
   {
      instance.position = __value_position;
   }
}
      break;
   case 4:
      if(instance == null)
      {
               ProjectileDestroy __newinstance = new ProjectileDestroy();
               ProtoBuf.ProtoReader.NoteObject(__newinstance, reader);
               instance = __newinstance;
      }
      instance.timestamp = reader.ReadUInt32();
      break;
   case 5:
      if(instance == null)
      {
               ProjectileDestroy __newinstance = new ProjectileDestroy();
               ProtoBuf.ProtoReader.NoteObject(__newinstance, reader);
               instance = __newinstance;
      }
      // Setting ship_idSpecified here lets a later Write send field 5 again, even when the id read
      // was 0.
      instance.ship_id = reader.ReadUInt32();
      instance.ship_idSpecified = true;
      break;
   }
   }
   if(instance == null)
   {
         ProjectileDestroy __newinstance = new ProjectileDestroy();
         ProtoBuf.ProtoReader.NoteObject(__newinstance, reader);
         instance = __newinstance;
   }
   return instance;
}


   /// <summary>
   /// Standalone opcode writer for ProjectileDestroy. It writes a field-1 varint header and the
   /// integer of OPCODE, and rejects other values.
   /// </summary>
   private static void Write(ProjectileDestroy.Opcode instance, ProtoBuf.ProtoWriter writer)
   {
         ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
         switch (instance)
         {
               default:
                  ProtoBuf.ProtoWriter.ThrowEnumException(writer, instance);
                  break;
               case ProjectileDestroy.Opcode.OPCODE:
                  ProtoBuf.ProtoWriter.WriteInt32((int)ProjectileDestroy.Opcode.OPCODE, writer);
                  break;
         }
   }

   /// <summary>
   /// Only 46 is accepted as the opcode value. Any other value is reported through
   /// ThrowEnumException.
   /// </summary>
   private static ProjectileDestroy.Opcode Read(ProjectileDestroy.Opcode instance, ProtoBuf.ProtoReader reader)
   {
         int value = reader.ReadInt32();
         switch (value)
         {
               case 46:
                  return ProjectileDestroy.Opcode.OPCODE;
               default:
                  reader.ThrowEnumException(typeof(ProjectileDestroy.Opcode), value);
                  return default(ProjectileDestroy.Opcode);
         }
   }

   /// <summary>
   /// Writes a Reason as its own value under field 1, using the same per-member switch as the
   /// inline field-2 writer in the ProjectileDestroy Write. Values outside the nine members throw.
   /// </summary>
   private static void Write(ProjectileDestroy.Reason instance, ProtoBuf.ProtoWriter writer)
   {
         ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
         switch (instance)
         {
               default:
                  ProtoBuf.ProtoWriter.ThrowEnumException(writer, instance);
                  break;
               case ProjectileDestroy.Reason.HIT_WATER:
                  ProtoBuf.ProtoWriter.WriteInt32((int)ProjectileDestroy.Reason.HIT_WATER, writer);
                  break;
               case ProjectileDestroy.Reason.HIT_TERRAIN:
                  ProtoBuf.ProtoWriter.WriteInt32((int)ProjectileDestroy.Reason.HIT_TERRAIN, writer);
                  break;
               case ProjectileDestroy.Reason.HIT_PLAYER:
                  ProtoBuf.ProtoWriter.WriteInt32((int)ProjectileDestroy.Reason.HIT_PLAYER, writer);
                  break;
               case ProjectileDestroy.Reason.TIMEOUT:
                  ProtoBuf.ProtoWriter.WriteInt32((int)ProjectileDestroy.Reason.TIMEOUT, writer);
                  break;
               case ProjectileDestroy.Reason.OUT_OF_BOUNDS:
                  ProtoBuf.ProtoWriter.WriteInt32((int)ProjectileDestroy.Reason.OUT_OF_BOUNDS, writer);
                  break;
               case ProjectileDestroy.Reason.HIT_SHIELD:
                  ProtoBuf.ProtoWriter.WriteInt32((int)ProjectileDestroy.Reason.HIT_SHIELD, writer);
                  break;
               case ProjectileDestroy.Reason.OWNER_DESTROYED:
                  ProtoBuf.ProtoWriter.WriteInt32((int)ProjectileDestroy.Reason.OWNER_DESTROYED, writer);
                  break;
               case ProjectileDestroy.Reason.HEALTH:
                  ProtoBuf.ProtoWriter.WriteInt32((int)ProjectileDestroy.Reason.HEALTH, writer);
                  break;
               case ProjectileDestroy.Reason.NEUTRALISED:
                  ProtoBuf.ProtoWriter.WriteInt32((int)ProjectileDestroy.Reason.NEUTRALISED, writer);
                  break;
         }
   }

   /// <summary>
   /// Uses the same 1-to-9 mapping as the inline reason read in ProjectileDestroy. For example, 4
   /// returns TIMEOUT, while 0 or 10 goes to ThrowEnumException. The instance argument is not used.
   /// </summary>
   private static ProjectileDestroy.Reason Read(ProjectileDestroy.Reason instance, ProtoBuf.ProtoReader reader)
   {
         int value = reader.ReadInt32();
         switch (value)
         {
               case 1:
                  return ProjectileDestroy.Reason.HIT_WATER;
               case 2:
                  return ProjectileDestroy.Reason.HIT_TERRAIN;
               case 3:
                  return ProjectileDestroy.Reason.HIT_PLAYER;
               case 4:
                  return ProjectileDestroy.Reason.TIMEOUT;
               case 5:
                  return ProjectileDestroy.Reason.OUT_OF_BOUNDS;
               case 6:
                  return ProjectileDestroy.Reason.HIT_SHIELD;
               case 7:
                  return ProjectileDestroy.Reason.OWNER_DESTROYED;
               case 8:
                  return ProjectileDestroy.Reason.HEALTH;
               case 9:
                  return ProjectileDestroy.Reason.NEUTRALISED;
               default:
                  reader.ThrowEnumException(typeof(ProjectileDestroy.Reason), value);
                  return default(ProjectileDestroy.Reason);
         }
   }

/// <summary>
/// Writes position (field 1) and velocity (field 2) as Vector3 sub-messages, each only when it is
/// non-null. timestamp (field 4) is written on every call, followed by any retained unknown fields.
/// </summary>
private static void Write(ProjectileState instance, ProtoBuf.ProtoWriter writer)
{
   if(((object)instance).GetType() != typeof(ProjectileState))
   {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProjectileState), ((object)instance).GetType());
   }
   Vector3 __position = instance.position;
   if(__position != null)
   {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
      ProtoBuf.SubItemToken __token_position = ProtoBuf.ProtoWriter.StartSubItem(__position, writer);
      Write(__position, writer);
      ProtoBuf.ProtoWriter.EndSubItem(__token_position, writer);
   }
   Vector3 __velocity = instance.velocity;
   if(__velocity != null)
   {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
      ProtoBuf.SubItemToken __token_velocity = ProtoBuf.ProtoWriter.StartSubItem(__velocity, writer);
      Write(__velocity, writer);
      ProtoBuf.ProtoWriter.EndSubItem(__token_velocity, writer);
   }
   // timestamp uses field number 4 and no field 3 is written. On read, an incoming field 3 falls
   // to the default branch and is kept as extension data.
   uint __timestamp = instance.timestamp;
   ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
   ProtoBuf.ProtoWriter.WriteUInt32(__timestamp, writer);
   ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
}

/// <summary>
/// Merges a ProjectileState. Fields 1 and 2 are read as nested Vector3 values, updating the
/// existing position and velocity in place. Field 4 sets timestamp. Any other number, including 3,
/// is kept as extension data.
/// </summary>
private static ProjectileState Read(ProjectileState instance, ProtoBuf.ProtoReader reader)
{
   int fieldNumber;
   while ((fieldNumber = reader.ReadFieldHeader()) > 0)
   {
   switch (fieldNumber)
   {
   default:
      if(instance == null)
      {
               ProjectileState __newinstance = new ProjectileState();
               ProtoBuf.ProtoReader.NoteObject(__newinstance, reader);
               instance = __newinstance;
      }
      reader.AppendExtensionData(instance);
      break;
   case 1:
      if(instance == null)
      {
               ProjectileState __newinstance = new ProjectileState();
               ProtoBuf.ProtoReader.NoteObject(__newinstance, reader);
               instance = __newinstance;
      }
{
   Vector3 __old_position = instance.position;
   ProtoBuf.SubItemToken __token_position = ProtoBuf.ProtoReader.StartSubItem(reader);
   Vector3 __new_position = Read(__old_position, reader);
   ProtoBuf.ProtoReader.EndSubItem(__token_position, reader);
   Vector3 __value_position = __new_position;
   if(__value_position != null)
   {
      instance.position = __value_position;
   }
}
      break;
   case 2:
      if(instance == null)
      {
               ProjectileState __newinstance = new ProjectileState();
               ProtoBuf.ProtoReader.NoteObject(__newinstance, reader);
               instance = __newinstance;
      }
{
   // velocity follows the same merge rule as position. The old Vector3 is passed in, and a null
   // result leaves the member unchanged.
   Vector3 __old_velocity = instance.velocity;
   ProtoBuf.SubItemToken __token_velocity = ProtoBuf.ProtoReader.StartSubItem(reader);
   Vector3 __new_velocity = Read(__old_velocity, reader);
   ProtoBuf.ProtoReader.EndSubItem(__token_velocity, reader);
   Vector3 __value_velocity = __new_velocity;
   if(__value_velocity != null)
   {
      instance.velocity = __value_velocity;
   }
}
      break;
   // Case 4 directly follows case 2 because the type's field numbers skip 3.
   case 4:
      if(instance == null)
      {
               ProjectileState __newinstance = new ProjectileState();
               ProtoBuf.ProtoReader.NoteObject(__newinstance, reader);
               instance = __newinstance;
      }
      instance.timestamp = reader.ReadUInt32();
      break;
   }
   }
   if(instance == null)
   {
         ProjectileState __newinstance = new ProjectileState();
         ProtoBuf.ProtoReader.NoteObject(__newinstance, reader);
         instance = __newinstance;
   }
   return instance;
}

/// <summary>
/// Writes x, y, z and w as fields 1 to 4 with Fixed32 wire type, so each float takes four bytes
/// after a one-byte tag, whatever its value. The tags are 0x0D, 0x15, 0x1D and 0x25. Zeros are not
/// skipped: x=0, y=0, z=0, w=1 still produces 4 × 5 = 20 bytes, plus any retained unknown fields.
/// </summary>
private static void Write(Quaternion instance, ProtoBuf.ProtoWriter writer)
{
   // The exact-type check keeps a derived type from being written with only these four members.
   if(((object)instance).GetType() != typeof(Quaternion))
   {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Quaternion), ((object)instance).GetType());
   }
   float __x = instance.x;
   ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Fixed32, writer);
   ProtoBuf.ProtoWriter.WriteSingle(__x, writer);
   float __y = instance.y;
   ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, writer);
   ProtoBuf.ProtoWriter.WriteSingle(__y, writer);
   float __z = instance.z;
   ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, writer);
   ProtoBuf.ProtoWriter.WriteSingle(__z, writer);
   float __w = instance.w;
   ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed32, writer);
   ProtoBuf.ProtoWriter.WriteSingle(__w, writer);
   ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
}

}
}
