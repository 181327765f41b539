/*
 * Converts a group of message classes and their nested Opcode enums to and from the protobuf wire
 * format, using static Write and Read overloads on a partial protobuf-net TypeModel. A Write
 * overload first rejects any object whose runtime type is not exactly the declared class. It then
 * emits each known field as a header plus value, in field-number order, and wraps nested messages
 * in length-prefixed sub-items handled by the matching overload. It ends by appending any unknown
 * fields the object still holds. A Read overload loops over field headers until the reader reports
 * the end, creates its target only when needed, and merges known fields into it. It stores
 * unrecognised fields as extension data, so a read-then-write round trip keeps them.
 */
namespace Ocean.Proto
{
   public sealed partial class Serializer : ProtoBuf.Meta.TypeModel
   {
      /// <summary>
      /// Serializes a message that has no known fields. After the type check, the only output is
      /// extension data captured by an earlier Read, so an instance holding none produces an empty
      /// message body.
      /// </summary>
      private static void Write(global::Ocean.Proto.SlotResult obj, global::ProtoBuf.ProtoWriter writer)
      {
         // Compares exact types rather than using an is-check. A derived instance throws here
         // because these overloads write nothing that would tell a reader which subclass to
         // rebuild.
         if(obj.GetType() != typeof(global::Ocean.Proto.SlotResult)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Proto.SlotResult), obj.GetType());
         // Copies the object's stored unknown fields back to the writer unchanged. This is how
         // fields this model does not know about survive a read-then-write round trip.
         global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
      }

      /// <summary>
      /// No field number is recognised here, so every header found is routed to extension storage.
      /// A non-null obj is merged into and returned; a null obj causes a new instance to be
      /// created.
      /// </summary>
      private static global::Ocean.Proto.SlotResult Read(global::Ocean.Proto.SlotResult obj, global::ProtoBuf.ProtoReader reader)
      {
         // ReadFieldHeader returns 0 at the end of the message, or at the end of the enclosing
         // sub-item, which ends the loop.
         while(reader.ReadFieldHeader() > 0)
         {
            // The instance is created lazily on the first field. A caller-supplied obj is
            // therefore kept and filled in rather than replaced.
            if(obj == null)
            {
               global::Ocean.Proto.SlotResult tmp;
               // Registers the new instance with the reader before any field value is stored on
               // it.
               global::ProtoBuf.ProtoReader.NoteObject(tmp = new global::Ocean.Proto.SlotResult(), reader);
               obj = tmp;
            }
            // Consumes the current field's value into obj's extension storage. Without this call
            // the value would stay unread, and the next ReadFieldHeader would misread its bytes as
            // a header.
            reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
         }
         // Covers an empty message read with obj null. Callers still get a fresh instance rather
         // than null, and so do all the message Read overloads below.
         if(obj == null)
         {
            global::Ocean.Proto.SlotResult tmp;
            global::ProtoBuf.ProtoReader.NoteObject(tmp = new global::Ocean.Proto.SlotResult(), reader);
            obj = tmp;
         }
         return obj;
      }

      /// <summary>
      /// Writes the opcode as field 1 in varint form. The single member OPCODE goes on the wire as
      /// 72, and any other value, for example an integer cast to the enum, reaches
      /// ThrowEnumException instead.
      /// </summary>
      private static void Write(global::Ocean.Proto.SlotResult.Opcode en, global::ProtoBuf.ProtoWriter writer)
      {
         global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
         switch(en)
         {
            case global::Ocean.Proto.SlotResult.Opcode.OPCODE:
               global::ProtoBuf.ProtoWriter.WriteInt32((int)(72), writer);
            break;
            default:
               global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, (object)en);
            break;
         }
      }

      /// <summary>
      /// Decodes an opcode whose field header the caller has already read, since this method reads
      /// only the integer. Wire value 72 maps to OPCODE and any other number throws, so an is
      /// returned only after the matching case has set it.
      /// </summary>
      private static global::Ocean.Proto.SlotResult.Opcode Read(global::Ocean.Proto.SlotResult.Opcode en, global::ProtoBuf.ProtoReader reader)
      {
         global::Ocean.Proto.SlotResult.Opcode an = default(global::Ocean.Proto.SlotResult.Opcode);
         int num = reader.ReadInt32();
         switch(num)
         {
            case (int)(72):
               an = global::Ocean.Proto.SlotResult.Opcode.OPCODE;
            break;
            default:
               reader.ThrowEnumException(typeof(global::Ocean.Proto.SlotResult.Opcode), num);
            break;
         }
         return an;
      }


      /// <summary>
      /// Writes both lists as repeated, unpacked entries. Each Request gets its own header, field 1
      /// for received_invites and field 2 for sent_join_requests, followed by its own
      /// length-prefixed body. A null list and an empty list both write nothing. For example, two
      /// invites and one sent request produce three entries tagged 1, 1, 2.
      /// </summary>
      private static void Write(global::Ocean.Proto.StandingGroupRequests obj, global::ProtoBuf.ProtoWriter writer)
      {
         if(obj.GetType() != typeof(global::Ocean.Proto.StandingGroupRequests)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Proto.StandingGroupRequests), obj.GetType());
         if (obj.received_invites != null)
         {
            foreach (global::Ocean.Proto.StandingGroupRequests.Request item in obj.received_invites)
            {
               global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
               // Opens a length-prefixed region for the nested message. The token must go back to
               // EndSubItem after the nested Write so the length can be completed, and open
               // regions close in reverse order.
               global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
               // Resolves to the Request overload, which runs its own exact-type check and writes
               // that request's fields 1 and 2.
               global::Ocean.Proto.Serializer.Write(item, writer);
               global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
         }
         if (obj.sent_join_requests != null)
         {
            foreach (global::Ocean.Proto.StandingGroupRequests.Request item in obj.sent_join_requests)
            {
               global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
               global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
               global::Ocean.Proto.Serializer.Write(item, writer);
               global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
         }
         // Unknown fields go after every known field, so on the wire they follow the field 2
         // entries.
         global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
      }

      /// <summary>
      /// Fields 1 and 2 add Request elements; any other field number falls through the switch into
      /// extension storage. A caller-supplied obj is merged into rather than replaced.
      /// </summary>
      private static global::Ocean.Proto.StandingGroupRequests Read(global::Ocean.Proto.StandingGroupRequests obj, global::ProtoBuf.ProtoReader reader)
      {
         while(reader.ReadFieldHeader() > 0)
         {
            switch (reader.FieldNumber)
            {
               case 1:
               {
                  if(obj == null)
                  {
                     global::Ocean.Proto.StandingGroupRequests tmp;
                     global::ProtoBuf.ProtoReader.NoteObject(tmp = new global::Ocean.Proto.StandingGroupRequests(), reader);
                     obj = tmp;
                  }
                  var tmp12 = obj.received_invites ?? new global::System.Collections.Generic.List<global::Ocean.Proto.StandingGroupRequests.Request>();
                  // The current field number is captured so the inner loop keeps reading only
                  // while the following headers repeat it.
                  int num = reader.FieldNumber;
                  // TryReadFieldHeader consumes the next header only when it carries the same
                  // field number. A run tagged 1, 1, 2 therefore reads two elements here, and the
                  // unmatched 2 is left for the outer ReadFieldHeader after continue.
                  do
                  {
                     // Each element is a length-delimited sub-item. StartSubItem and EndSubItem
                     // limit the nested Read to exactly that element's bytes, so it cannot run
                     // into the next entry.
                     var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                     // Passing null makes the Request overload build a fresh element instead of
                     // merging into an existing one.
                     var item = global::Ocean.Proto.Serializer.Read((global::Ocean.Proto.StandingGroupRequests.Request)null, reader);
                     global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                     tmp12.Add(item);
                  }
                  while(reader.TryReadFieldHeader(num));
               }
               // Jumps straight to the next header, skipping the extension-data path below, which
               // only handles field numbers the switch did not match.
               continue;
               case 2:
               {
                  if(obj == null)
                  {
                     global::Ocean.Proto.StandingGroupRequests tmp;
                     global::ProtoBuf.ProtoReader.NoteObject(tmp = new global::Ocean.Proto.StandingGroupRequests(), reader);
                     obj = tmp;
                  }
                  var tmp9 = obj.sent_join_requests ?? new global::System.Collections.Generic.List<global::Ocean.Proto.StandingGroupRequests.Request>();
                  // Same single-pass batching as field 1, applied to runs of field 2 entries.
                  int num = reader.FieldNumber;
                  do
                  {
                     var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                     var item = global::Ocean.Proto.Serializer.Read((global::Ocean.Proto.StandingGroupRequests.Request)null, reader);
                     global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                     tmp9.Add(item);
                  }
                  while(reader.TryReadFieldHeader(num));
               }
               continue;
            }
            // Reached only for field numbers other than 1 and 2.
            if(obj == null)
            {
               global::Ocean.Proto.StandingGroupRequests tmp;
               global::ProtoBuf.ProtoReader.NoteObject(tmp = new global::Ocean.Proto.StandingGroupRequests(), reader);
               obj = tmp;
            }
            reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
         }
         if(obj == null)
         {
            global::Ocean.Proto.StandingGroupRequests tmp;
            global::ProtoBuf.ProtoReader.NoteObject(tmp = new global::Ocean.Proto.StandingGroupRequests(), reader);
            obj = tmp;
         }
         return obj;
      }

      /// <summary>
      /// The single member is sent as 197 in field 1 using varint form; any other value throws
      /// through ThrowEnumException.
      /// </summary>
      private static void Write(global::Ocean.Proto.StandingGroupRequests.Opcode en, global::ProtoBuf.ProtoWriter writer)
      {
         global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
         switch(en)
         {
            case global::Ocean.Proto.StandingGroupRequests.Opcode.OPCODE:
               global::ProtoBuf.ProtoWriter.WriteInt32((int)(197), writer);
            break;
            default:
               global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, (object)en);
            break;
         }
      }

      /// <summary>
      /// Reads only the integer, so the caller must already have consumed the header. 197 becomes
      /// OPCODE and every other number throws.
      /// </summary>
      private static global::Ocean.Proto.StandingGroupRequests.Opcode Read(global::Ocean.Proto.StandingGroupRequests.Opcode en, global::ProtoBuf.ProtoReader reader)
      {
         global::Ocean.Proto.StandingGroupRequests.Opcode an = default(global::Ocean.Proto.StandingGroupRequests.Opcode);
         int num = reader.ReadInt32();
         switch(num)
         {
            case (int)(197):
               an = global::Ocean.Proto.StandingGroupRequests.Opcode.OPCODE;
            break;
            default:
               reader.ThrowEnumException(typeof(global::Ocean.Proto.StandingGroupRequests.Opcode), num);
            break;
         }
         return an;
      }


      /// <summary>
      /// Group is written every time, even when zero, as a fixed eight-byte field rather than a
      /// varint. For example, Group 1 costs nine bytes: one header byte plus eight value bytes.
      /// properties is written as a nested sub-item only when it is non-null.
      /// </summary>
      private static void Write(global::Ocean.Proto.StandingGroupRequests.Request obj, global::ProtoBuf.ProtoWriter writer)
      {
         if(obj.GetType() != typeof(global::Ocean.Proto.StandingGroupRequests.Request)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Proto.StandingGroupRequests.Request), obj.GetType());
         ulong _Group = obj.Group;
         // Fixed64 keeps the size constant however large Group is, whereas a varint of a value
         // near the ulong maximum would take ten bytes.
         global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Fixed64, writer);
         global::ProtoBuf.ProtoWriter.WriteUInt64(_Group, writer);
         if (obj.properties != null)
         {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            // The nested Write overload is picked at compile time from the declared type of
            // properties.
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(obj.properties, writer);
            global::Ocean.Proto.Serializer.Write(obj.properties, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
         }
         global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
      }

      /// <summary>
      /// Field 1 overwrites Group, so if it appears twice the later value wins. Field 2 merges into
      /// any properties object already present.
      /// </summary>
      private static global::Ocean.Proto.StandingGroupRequests.Request Read(global::Ocean.Proto.StandingGroupRequests.Request obj, global::ProtoBuf.ProtoReader reader)
      {
         while(reader.ReadFieldHeader() > 0)
         {
            switch (reader.FieldNumber)
            {
               case 1:
               {
                  if(obj == null)
                  {
                     global::Ocean.Proto.StandingGroupRequests.Request tmp;
                     global::ProtoBuf.ProtoReader.NoteObject(tmp = new global::Ocean.Proto.StandingGroupRequests.Request(), reader);
                     obj = tmp;
                  }
                  // Stores the decoded value directly. A repeated field 1 simply overwrites the
                  // earlier value.
                  ulong _Group = reader.ReadUInt64();
                  obj.Group = _Group;
               }
               continue;
               case 2:
               {
                  if(obj == null)
                  {
                     global::Ocean.Proto.StandingGroupRequests.Request tmp;
                     global::ProtoBuf.ProtoReader.NoteObject(tmp = new global::Ocean.Proto.StandingGroupRequests.Request(), reader);
                     obj = tmp;
                  }
                  // Passes the current properties value to the nested Read. A second field 2
                  // occurrence is then merged into the object built from the first instead of
                  // replacing it.
                  var tmp3 = obj.properties;
                  var tmp4 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                  var tmp5 = global::Ocean.Proto.Serializer.Read(tmp3, reader);
                  global::ProtoBuf.ProtoReader.EndSubItem(tmp4, reader);
                  var tmp1 = tmp5;
                  // The null guard keeps the existing reference if the nested Read hands back
                  // null.
                  if (tmp1 != null)
                     obj.properties = tmp1;
               }
               continue;
            }
            if(obj == null)
            {
               global::Ocean.Proto.StandingGroupRequests.Request tmp;
               global::ProtoBuf.ProtoReader.NoteObject(tmp = new global::Ocean.Proto.StandingGroupRequests.Request(), reader);
               obj = tmp;
            }
            reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
         }
         if(obj == null)
         {
            global::Ocean.Proto.StandingGroupRequests.Request tmp;
            global::ProtoBuf.ProtoReader.NoteObject(tmp = new global::Ocean.Proto.StandingGroupRequests.Request(), reader);
            obj = tmp;
         }
         return obj;
      }


      /// <summary>
      /// Writes frame and duration as uint varints, both every time. Zero still costs two bytes: a
      /// header and one zero byte. For example, frame 300 encodes as header 0x08 followed by 0xAC
      /// 0x02, because each varint byte carries seven bits.
      /// </summary>
      private static void Write(global::Ocean.Proto.Stun obj, global::ProtoBuf.ProtoWriter writer)
      {
         if(obj.GetType() != typeof(global::Ocean.Proto.Stun)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Proto.Stun), obj.GetType());
         uint _frame = obj.frame;
         global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
         global::ProtoBuf.ProtoWriter.WriteUInt32(_frame, writer);
         uint _duration = obj.duration;
         global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
         global::ProtoBuf.ProtoWriter.WriteUInt32(_duration, writer);
         global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
      }

      /// <summary>
      /// Fields may arrive in either order, and each is stored when met. A field missing from the
      /// input leaves whatever value obj already held.
      /// </summary>
      private static global::Ocean.Proto.Stun Read(global::Ocean.Proto.Stun obj, global::ProtoBuf.ProtoReader reader)
      {
         while(reader.ReadFieldHeader() > 0)
         {
            switch (reader.FieldNumber)
            {
               case 1:
               {
                  if(obj == null)
                  {
                     global::Ocean.Proto.Stun tmp;
                     global::ProtoBuf.ProtoReader.NoteObject(tmp = new global::Ocean.Proto.Stun(), reader);
                     obj = tmp;
                  }
                  uint _frame = reader.ReadUInt32();
                  obj.frame = _frame;
               }
               continue;
               case 2:
               {
                  if(obj == null)
                  {
                     global::Ocean.Proto.Stun tmp;
                     global::ProtoBuf.ProtoReader.NoteObject(tmp = new global::Ocean.Proto.Stun(), reader);
                     obj = tmp;
                  }
                  uint _duration = reader.ReadUInt32();
                  obj.duration = _duration;
               }
               continue;
            }
            if(obj == null)
            {
               global::Ocean.Proto.Stun tmp;
               global::ProtoBuf.ProtoReader.NoteObject(tmp = new global::Ocean.Proto.Stun(), reader);
               obj = tmp;
            }
            reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
         }
         if(obj == null)
         {
            global::Ocean.Proto.Stun tmp;
            global::ProtoBuf.ProtoReader.NoteObject(tmp = new global::Ocean.Proto.Stun(), reader);
            obj = tmp;
         }
         return obj;
      }

      /// <summary>
      /// Stun's single opcode member is sent as 138 in field 1; any other value throws.
      /// </summary>
      private static void Write(global::Ocean.Proto.Stun.Opcode en, global::ProtoBuf.ProtoWriter writer)
      {
         global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
         switch(en)
         {
            case global::Ocean.Proto.Stun.Opcode.OPCODE:
               global::ProtoBuf.ProtoWriter.WriteInt32((int)(138), writer);
            break;
            default:
               global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, (object)en);
            break;
         }
      }

      /// <summary>
      /// Expects the header already consumed. 138 maps to OPCODE, and any other number throws.
      /// </summary>
      private static global::Ocean.Proto.Stun.Opcode Read(global::Ocean.Proto.Stun.Opcode en, global::ProtoBuf.ProtoReader reader)
      {
         global::Ocean.Proto.Stun.Opcode an = default(global::Ocean.Proto.Stun.Opcode);
         int num = reader.ReadInt32();
         switch(num)
         {
            case (int)(138):
               an = global::Ocean.Proto.Stun.Opcode.OPCODE;
            break;
            default:
               reader.ThrowEnumException(typeof(global::Ocean.Proto.Stun.Opcode), num);
            break;
         }
         return an;
      }


      /// <summary>
      /// Writes the two ids as varint fields, transient_id_a as field 1 and then transient_id_b as
      /// field 2, with both always present on the wire.
      /// </summary>
      private static void Write(global::Ocean.Proto.SwapItems obj, global::ProtoBuf.ProtoWriter writer)
      {
         if(obj.GetType() != typeof(global::Ocean.Proto.SwapItems)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Proto.SwapItems), obj.GetType());
         uint _transient_id_a = obj.transient_id_a;
         global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
         global::ProtoBuf.ProtoWriter.WriteUInt32(_transient_id_a, writer);
         uint _transient_id_b = obj.transient_id_b;
         global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
         global::ProtoBuf.ProtoWriter.WriteUInt32(_transient_id_b, writer);
         global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
      }

      /// <summary>
      /// Each id is stored as it arrives, whatever the order. An id absent from the input keeps
      /// obj's existing value, which matters when merging into a supplied instance.
      /// </summary>
      private static global::Ocean.Proto.SwapItems Read(global::Ocean.Proto.SwapItems obj, global::ProtoBuf.ProtoReader reader)
      {
         while(reader.ReadFieldHeader() > 0)
         {
            switch (reader.FieldNumber)
            {
               case 1:
               {
                  if(obj == null)
                  {
                     global::Ocean.Proto.SwapItems tmp;
                     global::ProtoBuf.ProtoReader.NoteObject(tmp = new global::Ocean.Proto.SwapItems(), reader);
                     obj = tmp;
                  }
                  uint _transient_id_a = reader.ReadUInt32();
                  obj.transient_id_a = _transient_id_a;
               }
               continue;
               case 2:
               {
                  if(obj == null)
                  {
                     global::Ocean.Proto.SwapItems tmp;
                     global::ProtoBuf.ProtoReader.NoteObject(tmp = new global::Ocean.Proto.SwapItems(), reader);
                     obj = tmp;
                  }
                  uint _transient_id_b = reader.ReadUInt32();
                  obj.transient_id_b = _transient_id_b;
               }
               continue;
            }
            if(obj == null)
            {
               global::Ocean.Proto.SwapItems tmp;
               global::ProtoBuf.ProtoReader.NoteObject(tmp = new global::Ocean.Proto.SwapItems(), reader);
               obj = tmp;
            }
            reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
         }
         if(obj == null)
         {
            global::Ocean.Proto.SwapItems tmp;
            global::ProtoBuf.ProtoReader.NoteObject(tmp = new global::Ocean.Proto.SwapItems(), reader);
            obj = tmp;
         }
         return obj;
      }

      /// <summary>
      /// SwapItems' single opcode member is sent as 153 in field 1.
      /// </summary>
      private static void Write(global::Ocean.Proto.SwapItems.Opcode en, global::ProtoBuf.ProtoWriter writer)
      {
         global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
         switch(en)
         {
            case global::Ocean.Proto.SwapItems.Opcode.OPCODE:
               global::ProtoBuf.ProtoWriter.WriteInt32((int)(153), writer);
            break;
            default:
               global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, (object)en);
            break;
         }
      }

      /// <summary>
      /// Expects the header already consumed. Only 153 decodes; anything else throws.
      /// </summary>
      private static global::Ocean.Proto.SwapItems.Opcode Read(global::Ocean.Proto.SwapItems.Opcode en, global::ProtoBuf.ProtoReader reader)
      {
         global::Ocean.Proto.SwapItems.Opcode an = default(global::Ocean.Proto.SwapItems.Opcode);
         int num = reader.ReadInt32();
         switch(num)
         {
            case (int)(153):
               an = global::Ocean.Proto.SwapItems.Opcode.OPCODE;
            break;
            default:
               reader.ThrowEnumException(typeof(global::Ocean.Proto.SwapItems.Opcode), num);
            break;
         }
         return an;
      }


      /// <summary>
      /// Writes ship_phys_update as length-delimited field 1 only when the array is non-null. A
      /// non-null empty array still produces a header and a zero length. frame is always written as
      /// field 2. For example, a four-byte array becomes a header byte, a length byte of 4 and the
      /// four raw bytes.
      /// </summary>
      private static void Write(global::Ocean.Proto.SyncPhys obj, global::ProtoBuf.ProtoWriter writer)
      {
         if(obj.GetType() != typeof(global::Ocean.Proto.SyncPhys)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Proto.SyncPhys), obj.GetType());
         if (obj.ship_phys_update != null)
         {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            // WriteBytes emits the length prefix and then the raw bytes, with no inner structure.
            global::ProtoBuf.ProtoWriter.WriteBytes(obj.ship_phys_update, writer);
         }
         uint _frame = obj.frame;
         global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
         global::ProtoBuf.ProtoWriter.WriteUInt32(_frame, writer);
         global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
      }

      /// <summary>
      /// Field 1 appends bytes to the existing array and field 2 overwrites frame; other numbers go
      /// to extension storage.
      /// </summary>
      private static global::Ocean.Proto.SyncPhys Read(global::Ocean.Proto.SyncPhys obj, global::ProtoBuf.ProtoReader reader)
      {
         while(reader.ReadFieldHeader() > 0)
         {
            switch (reader.FieldNumber)
            {
               case 1:
               {
                  if(obj == null)
                  {
                     global::Ocean.Proto.SyncPhys tmp;
                     global::ProtoBuf.ProtoReader.NoteObject(tmp = new global::Ocean.Proto.SyncPhys(), reader);
                     obj = tmp;
                  }
                  // AppendBytes joins the field's bytes onto any existing array instead of
                  // replacing it. If obj already held 3 bytes and the field carries 4, the result
                  // is 7 bytes, and a field 1 repeated in one message concatenates the same way.
                  var tmp3 = global::ProtoBuf.ProtoReader.AppendBytes(obj.ship_phys_update, reader);
                  // The null guard keeps the current array if AppendBytes hands back null.
                  if (tmp3 != null)
                     obj.ship_phys_update = tmp3;
               }
               continue;
               case 2:
               {
                  if(obj == null)
                  {
                     global::Ocean.Proto.SyncPhys tmp;
                     global::ProtoBuf.ProtoReader.NoteObject(tmp = new global::Ocean.Proto.SyncPhys(), reader);
                     obj = tmp;
                  }
                  // frame is a plain uint varint; a repeated field 2 leaves the last value read.
                  uint _frame = reader.ReadUInt32();
                  obj.frame = _frame;
               }
               continue;
            }
            if(obj == null)
            {
               global::Ocean.Proto.SyncPhys tmp;
               global::ProtoBuf.ProtoReader.NoteObject(tmp = new global::Ocean.Proto.SyncPhys(), reader);
               obj = tmp;
            }
            reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
         }
         if(obj == null)
         {
            global::Ocean.Proto.SyncPhys tmp;
            global::ProtoBuf.ProtoReader.NoteObject(tmp = new global::Ocean.Proto.SyncPhys(), reader);
            obj = tmp;
         }
         return obj;
      }

      /// <summary>
      /// SyncPhys' single opcode member is sent as 181 in field 1.
      /// </summary>
      private static void Write(global::Ocean.Proto.SyncPhys.Opcode en, global::ProtoBuf.ProtoWriter writer)
      {
         global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
         switch(en)
         {
            case global::Ocean.Proto.SyncPhys.Opcode.OPCODE:
               global::ProtoBuf.ProtoWriter.WriteInt32((int)(181), writer);
            break;
            default:
               global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, (object)en);
            break;
         }
      }

      /// <summary>
      /// Expects the header already consumed. 181 maps to OPCODE, and any other number throws.
      /// </summary>
      private static global::Ocean.Proto.SyncPhys.Opcode Read(global::Ocean.Proto.SyncPhys.Opcode en, global::ProtoBuf.ProtoReader reader)
      {
         global::Ocean.Proto.SyncPhys.Opcode an = default(global::Ocean.Proto.SyncPhys.Opcode);
         int num = reader.ReadInt32();
         switch(num)
         {
            case (int)(181):
               an = global::Ocean.Proto.SyncPhys.Opcode.OPCODE;
            break;
            default:
               reader.ThrowEnumException(typeof(global::Ocean.Proto.SyncPhys.Opcode), num);
            break;
         }
         return an;
      }


      /// <summary>
      /// Writes crew_member_id as field 1 and finishes_at as field 2, both uint varints written
      /// even when zero.
      /// </summary>
      private static void Write(global::Ocean.Proto.TalentsRespeccing obj, global::ProtoBuf.ProtoWriter writer)
      {
         if(obj.GetType() != typeof(global::Ocean.Proto.TalentsRespeccing)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Proto.TalentsRespeccing), obj.GetType());
         uint _crew_member_id = obj.crew_member_id;
         global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
         global::ProtoBuf.ProtoWriter.WriteUInt32(_crew_member_id, writer);
         uint _finishes_at = obj.finishes_at;
         global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
         global::ProtoBuf.ProtoWriter.WriteUInt32(_finishes_at, writer);
         global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
      }

      /// <summary>
      /// Each field is stored as it is read. Repeats overwrite earlier values, and absent fields
      /// keep obj's prior values.
      /// </summary>
      private static global::Ocean.Proto.TalentsRespeccing Read(global::Ocean.Proto.TalentsRespeccing obj, global::ProtoBuf.ProtoReader reader)
      {
         while(reader.ReadFieldHeader() > 0)
         {
            switch (reader.FieldNumber)
            {
               case 1:
               {
                  if(obj == null)
                  {
                     global::Ocean.Proto.TalentsRespeccing tmp;
                     global::ProtoBuf.ProtoReader.NoteObject(tmp = new global::Ocean.Proto.TalentsRespeccing(), reader);
                     obj = tmp;
                  }
                  uint _crew_member_id = reader.ReadUInt32();
                  obj.crew_member_id = _crew_member_id;
               }
               continue;
               case 2:
               {
                  if(obj == null)
                  {
                     global::Ocean.Proto.TalentsRespeccing tmp;
                     global::ProtoBuf.ProtoReader.NoteObject(tmp = new global::Ocean.Proto.TalentsRespeccing(), reader);
                     obj = tmp;
                  }
                  uint _finishes_at = reader.ReadUInt32();
                  obj.finishes_at = _finishes_at;
               }
               continue;
            }
            if(obj == null)
            {
               global::Ocean.Proto.TalentsRespeccing tmp;
               global::ProtoBuf.ProtoReader.NoteObject(tmp = new global::Ocean.Proto.TalentsRespeccing(), reader);
               obj = tmp;
            }
            reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
         }
         if(obj == null)
         {
            global::Ocean.Proto.TalentsRespeccing tmp;
            global::ProtoBuf.ProtoReader.NoteObject(tmp = new global::Ocean.Proto.TalentsRespeccing(), reader);
            obj = tmp;
         }
         return obj;
      }

      /// <summary>
      /// TalentsRespeccing's single opcode member is sent as 172 in field 1.
      /// </summary>
      private static void Write(global::Ocean.Proto.TalentsRespeccing.Opcode en, global::ProtoBuf.ProtoWriter writer)
      {
         global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
         switch(en)
         {
            case global::Ocean.Proto.TalentsRespeccing.Opcode.OPCODE:
               global::ProtoBuf.ProtoWriter.WriteInt32((int)(172), writer);
            break;
            default:
               global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, (object)en);
            break;
         }
      }

      /// <summary>
      /// Expects the header already consumed. Only 172 decodes; any other number throws.
      /// </summary>
      private static global::Ocean.Proto.TalentsRespeccing.Opcode Read(global::Ocean.Proto.TalentsRespeccing.Opcode en, global::ProtoBuf.ProtoReader reader)
      {
         global::Ocean.Proto.TalentsRespeccing.Opcode an = default(global::Ocean.Proto.TalentsRespeccing.Opcode);
         int num = reader.ReadInt32();
         switch(num)
         {
            case (int)(172):
               an = global::Ocean.Proto.TalentsRespeccing.Opcode.OPCODE;
            break;
            default:
               reader.ThrowEnumException(typeof(global::Ocean.Proto.TalentsRespeccing.Opcode), num);
            break;
         }
         return an;
      }


      /// <summary>
      /// sent_at is always written as a plain varint int64, not zigzag. A negative value therefore
      /// takes ten bytes, while sent_at 5 takes two: header 0x08 and 0x05. reply_at is written only
      /// when reply_atSpecified is set, so a message with the flag clear carries field 1 alone.
      /// </summary>
      private static void Write(global::Ocean.Proto.TimeSync obj, global::ProtoBuf.ProtoWriter writer)
      {
         if(obj.GetType() != typeof(global::Ocean.Proto.TimeSync)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Proto.TimeSync), obj.GetType());
         long _sent_at = obj.sent_at;
         global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
         global::ProtoBuf.ProtoWriter.WriteInt64(_sent_at, writer);
         // The flag, not the value, decides presence. With the flag set, reply_at 0 is still
         // written and stays distinguishable from an absent reply.
         if (obj.reply_atSpecified)
         {
            long _reply_at = obj.reply_at;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt64(_reply_at, writer);
         }
         global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
      }

      /// <summary>
      /// Field 2 stores reply_at and also raises its presence flag; field 1 has no flag and is
      /// simply overwritten.
      /// </summary>
      private static global::Ocean.Proto.TimeSync Read(global::Ocean.Proto.TimeSync obj, global::ProtoBuf.ProtoReader reader)
      {
         while(reader.ReadFieldHeader() > 0)
         {
            switch (reader.FieldNumber)
            {
               case 1:
               {
                  if(obj == null)
                  {
                     global::Ocean.Proto.TimeSync tmp;
                     global::ProtoBuf.ProtoReader.NoteObject(tmp = new global::Ocean.Proto.TimeSync(), reader);
                     obj = tmp;
                  }
                  long _sent_at = reader.ReadInt64();
                  obj.sent_at = _sent_at;
               }
               continue;
               case 2:
               {
                  if(obj == null)
                  {
                     global::Ocean.Proto.TimeSync tmp;
                     global::ProtoBuf.ProtoReader.NoteObject(tmp = new global::Ocean.Proto.TimeSync(), reader);
                     obj = tmp;
                  }
                  long _reply_at = reader.ReadInt64();
                  obj.reply_at = _reply_at;
                  // Marking presence lets a later Write emit field 2 again. Without it, a received
                  // reply_at would be read and then silently dropped on re-serialization.
                  obj.reply_atSpecified = true;
               }
               continue;
            }
            if(obj == null)
            {
               global::Ocean.Proto.TimeSync tmp;
               global::ProtoBuf.ProtoReader.NoteObject(tmp = new global::Ocean.Proto.TimeSync(), reader);
               obj = tmp;
            }
            reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
         }
         if(obj == null)
         {
            global::Ocean.Proto.TimeSync tmp;
            global::ProtoBuf.ProtoReader.NoteObject(tmp = new global::Ocean.Proto.TimeSync(), reader);
            obj = tmp;
         }
         return obj;
      }

      /// <summary>
      /// TimeSync's single opcode member is sent as 26 in field 1.
      /// </summary>
      private static void Write(global::Ocean.Proto.TimeSync.Opcode en, global::ProtoBuf.ProtoWriter writer)
      {
         global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
         switch(en)
         {
            case global::Ocean.Proto.TimeSync.Opcode.OPCODE:
               global::ProtoBuf.ProtoWriter.WriteInt32((int)(26), writer);
            break;
            default:
               global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, (object)en);
            break;
         }
      }

      /// <summary>
      /// Expects the header already consumed. 26 maps to OPCODE, and any other number throws.
      /// </summary>
      private static global::Ocean.Proto.TimeSync.Opcode Read(global::Ocean.Proto.TimeSync.Opcode en, global::ProtoBuf.ProtoReader reader)
      {
         global::Ocean.Proto.TimeSync.Opcode an = default(global::Ocean.Proto.TimeSync.Opcode);
         int num = reader.ReadInt32();
         switch(num)
         {
            case (int)(26):
               an = global::Ocean.Proto.TimeSync.Opcode.OPCODE;
            break;
            default:
               reader.ThrowEnumException(typeof(global::Ocean.Proto.TimeSync.Opcode), num);
            break;
         }
         return an;
      }


      /// <summary>
      /// Writes crew_member_id as field 1, a uint varint that is written even when it is zero.
      /// </summary>
      private static void Write(global::Ocean.Proto.TrainCrew obj, global::ProtoBuf.ProtoWriter writer)
      {
         if(obj.GetType() != typeof(global::Ocean.Proto.TrainCrew)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Proto.TrainCrew), obj.GetType());
         uint _crew_member_id = obj.crew_member_id;
         global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
         global::ProtoBuf.ProtoWriter.WriteUInt32(_crew_member_id, writer);
         global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
      }

      /// <summary>
      /// Only field 1 is recognised. Everything else goes to extension storage, and a message with
      /// no fields still yields an instance.
      /// </summary>
      private static global::Ocean.Proto.TrainCrew Read(global::Ocean.Proto.TrainCrew obj, global::ProtoBuf.ProtoReader reader)
      {
         while(reader.ReadFieldHeader() > 0)
         {
            switch (reader.FieldNumber)
            {
               case 1:
               {
                  if(obj == null)
                  {
                     global::Ocean.Proto.TrainCrew tmp;
                     global::ProtoBuf.ProtoReader.NoteObject(tmp = new global::Ocean.Proto.TrainCrew(), reader);
                     obj = tmp;
                  }
                  uint _crew_member_id = reader.ReadUInt32();
                  obj.crew_member_id = _crew_member_id;
               }
               continue;
            }
            if(obj == null)
            {
               global::Ocean.Proto.TrainCrew tmp;
               global::ProtoBuf.ProtoReader.NoteObject(tmp = new global::Ocean.Proto.TrainCrew(), reader);
               obj = tmp;
            }
            reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
         }
         if(obj == null)
         {
            global::Ocean.Proto.TrainCrew tmp;
            global::ProtoBuf.ProtoReader.NoteObject(tmp = new global::Ocean.Proto.TrainCrew(), reader);
            obj = tmp;
         }
         return obj;
      }

      /// <summary>
      /// TrainCrew's single opcode member is sent as 147 in field 1.
      /// </summary>
      private static void Write(global::Ocean.Proto.TrainCrew.Opcode en, global::ProtoBuf.ProtoWriter writer)
      {
         global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
         switch(en)
         {
            case global::Ocean.Proto.TrainCrew.Opcode.OPCODE:
               global::ProtoBuf.ProtoWriter.WriteInt32((int)(147), writer);
            break;
            default:
               global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, (object)en);
            break;
         }
      }

      /// <summary>
      /// Expects the header already consumed. Only 147 decodes; anything else throws.
      /// </summary>
      private static global::Ocean.Proto.TrainCrew.Opcode Read(global::Ocean.Proto.TrainCrew.Opcode en, global::ProtoBuf.ProtoReader reader)
      {
         global::Ocean.Proto.TrainCrew.Opcode an = default(global::Ocean.Proto.TrainCrew.Opcode);
         int num = reader.ReadInt32();
         switch(num)
         {
            case (int)(147):
               an = global::Ocean.Proto.TrainCrew.Opcode.OPCODE;
            break;
            default:
               reader.ThrowEnumException(typeof(global::Ocean.Proto.TrainCrew.Opcode), num);
            break;
         }
         return an;
      }


      /// <summary>
      /// Writes each Friend as its own field 1 entry, wrapped in a length-prefixed sub-item and
      /// filled by the Friend overload. A null or empty friends list writes no entries.
      /// </summary>
      private static void Write(global::Ocean.Proto.UpdateFriends obj, global::ProtoBuf.ProtoWriter writer)
      {
         if(obj.GetType() != typeof(global::Ocean.Proto.UpdateFriends)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Proto.UpdateFriends), obj.GetType());
         if (obj.friends != null)
         {
            foreach (global::Ocean.Proto.Friend item in obj.friends)
            {
               global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
               global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
               global::Ocean.Proto.Serializer.Write(item, writer);
               global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
         }
         global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
      }

      /// <summary>
      /// Consecutive field 1 entries are read in one pass, each into a newly created Friend. Other
      /// field numbers are kept as extension data.
      /// </summary>
      private static global::Ocean.Proto.UpdateFriends Read(global::Ocean.Proto.UpdateFriends obj, global::ProtoBuf.ProtoReader reader)
      {
         while(reader.ReadFieldHeader() > 0)
         {
            switch (reader.FieldNumber)
            {
               case 1:
               {
                  if(obj == null)
                  {
                     global::Ocean.Proto.UpdateFriends tmp;
                     global::ProtoBuf.ProtoReader.NoteObject(tmp = new global::Ocean.Proto.UpdateFriends(), reader);
                     obj = tmp;
                  }
                  var tmp12 = obj.friends ?? new global::System.Collections.Generic.List<global::Ocean.Proto.Friend>();
                  // Captured so that TryReadFieldHeader continues only while the next header is
                  // another field 1.
                  int num = reader.FieldNumber;
                  // Each Friend is read within its own sub-item bounds, so a malformed length
                  // stops at EndSubItem rather than spilling into the following entry.
                  do
                  {
                     var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                     var item = global::Ocean.Proto.Serializer.Read((global::Ocean.Proto.Friend)null, reader);
                     global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                     tmp12.Add(item);
                  }
                  while(reader.TryReadFieldHeader(num));
               }
               continue;
            }
            if(obj == null)
            {
               global::Ocean.Proto.UpdateFriends tmp;
               global::ProtoBuf.ProtoReader.NoteObject(tmp = new global::Ocean.Proto.UpdateFriends(), reader);
               obj = tmp;
            }
            reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
         }
         if(obj == null)
         {
            global::Ocean.Proto.UpdateFriends tmp;
            global::ProtoBuf.ProtoReader.NoteObject(tmp = new global::Ocean.Proto.UpdateFriends(), reader);
            obj = tmp;
         }
         return obj;
      }

      /// <summary>
      /// UpdateFriends' single opcode member is sent as 145 in field 1.
      /// </summary>
      private static void Write(global::Ocean.Proto.UpdateFriends.Opcode en, global::ProtoBuf.ProtoWriter writer)
      {
         global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
         switch(en)
         {
            case global::Ocean.Proto.UpdateFriends.Opcode.OPCODE:
               global::ProtoBuf.ProtoWriter.WriteInt32((int)(145), writer);
            break;
            default:
               global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, (object)en);
            break;
         }
      }

      /// <summary>
      /// Expects the header already consumed. 145 maps to OPCODE, and any other number throws.
      /// </summary>
      private static global::Ocean.Proto.UpdateFriends.Opcode Read(global::Ocean.Proto.UpdateFriends.Opcode en, global::ProtoBuf.ProtoReader reader)
      {
         global::Ocean.Proto.UpdateFriends.Opcode an = default(global::Ocean.Proto.UpdateFriends.Opcode);
         int num = reader.ReadInt32();
         switch(num)
         {
            case (int)(145):
               an = global::Ocean.Proto.UpdateFriends.Opcode.OPCODE;
            break;
            default:
               reader.ThrowEnumException(typeof(global::Ocean.Proto.UpdateFriends.Opcode), num);
            break;
         }
         return an;
      }


      /// <summary>
      /// Writes each Item in items as a separate field 1 entry, wrapped in a length-prefixed
      /// sub-item and filled by the Item overload. A null or empty list writes no entries, and
      /// unknown fields from an earlier read follow at the end.
      /// </summary>
      private static void Write(global::Ocean.Proto.UpdateInventory obj, global::ProtoBuf.ProtoWriter writer)
      {
         if(obj.GetType() != typeof(global::Ocean.Proto.UpdateInventory)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Proto.UpdateInventory), obj.GetType());
         if (obj.items != null)
         {
            foreach (global::Ocean.Proto.Item item in obj.items)
            {
               global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
               // The sub-item token pairs this entry's length prefix with the EndSubItem call
               // after the nested Write.
               global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
               global::Ocean.Proto.Serializer.Write(item, writer);
               global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
         }
         global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
      }
   }
}
