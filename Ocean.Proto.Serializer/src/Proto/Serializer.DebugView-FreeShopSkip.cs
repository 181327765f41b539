/*
 * Serializes a set of message classes and their Opcode enums to and from the protobuf wire format,
 * as static Write/Read overload pairs on the TypeModel-derived Serializer. Each message Write
 * checks the exact runtime type, emits the known fields by field number and wire type, and ends by
 * appending any stored extension data. Each message Read loops over field headers until
 * ReadFieldHeader returns zero or less. It creates the target object lazily, registers it with
 * NoteObject and keeps unknown fields as extension data, so a read followed by a write carries
 * them through. Each Opcode overload accepts exactly one integer and throws on any other; Emote
 * nests a Vector3 sub-message through the Vector3 overloads.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
namespace Ocean.Proto {
  public sealed partial class Serializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Reads one varint as Int32 and accepts only 10013, so a wire value of 10013 returns
    /// (DebugView.Opcode)10013; anything else throws through ThrowEnumException, and the incoming x
    /// is never returned unchanged.
    /// </summary>
    static DebugView.Opcode Read(DebugView.Opcode x, ProtoBuf.ProtoReader source) {
      int value = source.ReadInt32();
      switch (value) {
        case 10013: x = (DebugView.Opcode)10013; break;
        default: source.ThrowEnumException(typeof(DebugView.Opcode), value); break;
      }
      return x;
    }
    /// <summary>
    /// obj must be non-null because GetType is called on it first; an instance of a derived class
    /// is rejected rather than written as the base type. frame has no Specified flag, so field 1 is
    /// written even when it is 0.
    /// </summary>
    static void Write(DebugWaterSnapshot obj, ProtoBuf.ProtoWriter dest) {
      if(obj.GetType() != typeof(DebugWaterSnapshot)) TypeModel.ThrowUnexpectedSubtype(typeof(DebugWaterSnapshot), obj.GetType());
      uint val = obj.frame;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteUInt32(val, dest);
      // Extension data goes last, after the known fields, so unknown fields captured by Read are
      // re-emitted when the same instance is written again.
      ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// A caller-supplied obj is filled in place (merge); a null obj is created only when the first
    /// field header arrives.
    /// </summary>
    static DebugWaterSnapshot Read(DebugWaterSnapshot obj, ProtoBuf.ProtoReader source) {
      int num;
      while((num = source.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            // NoteObject registers the new instance with the reader right after construction and
            // before any field is stored in it.
            if (obj == null) ProtoReader.NoteObject(obj = new DebugWaterSnapshot(), source);
            uint val = source.ReadUInt32();
            obj.frame = (uint)val;
            break;
          }
          default: {
            if (obj == null) ProtoReader.NoteObject(obj = new DebugWaterSnapshot(), source);
            // Field numbers other than 1 are kept as extension data on obj instead of being
            // dropped.
            source.AppendExtensionData(obj);
            break;
          }
        }
      }
      // With no fields at all (an empty message), a fresh instance is still created here, so this
      // method does not return null.
      if(obj == null) ProtoReader.NoteObject(obj = new DebugWaterSnapshot(), source);
      return obj;
    }
    /// <summary>
    /// Writes the opcode as its own field 1 varint; only 10038 passes, so 10038 produces a field-1
    /// header followed by the varint 10038, and any other value throws before a value is written.
    /// </summary>
    static void Write(DebugWaterSnapshot.Opcode val, ProtoBuf.ProtoWriter dest) {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      switch ((int)val) {
        case 10038: ProtoWriter.WriteInt32(10038, dest); break;
        default: ProtoWriter.ThrowEnumException(dest, val); break;
      }
    }
    /// <summary>
    /// Same single-value check as the writer: only 10038 becomes a DebugWaterSnapshot.Opcode; other
    /// numbers throw.
    /// </summary>
    static DebugWaterSnapshot.Opcode Read(DebugWaterSnapshot.Opcode x, ProtoBuf.ProtoReader source) {
      int value = source.ReadInt32();
      switch (value) {
        case 10038: x = (DebugWaterSnapshot.Opcode)10038; break;
        default: source.ThrowEnumException(typeof(DebugWaterSnapshot.Opcode), value); break;
      }
      return x;
    }
    /// <summary>
    /// DebugWipeAccount has no known fields, so the output is only its extension data; an instance
    /// with none writes zero bytes.
    /// </summary>
    static void Write(DebugWipeAccount obj, ProtoBuf.ProtoWriter dest) {
      if(obj.GetType() != typeof(DebugWipeAccount)) TypeModel.ThrowUnexpectedSubtype(typeof(DebugWipeAccount), obj.GetType());
      ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// The switch has only a default branch, so any field number present is stored as extension
    /// data.
    /// </summary>
    static DebugWipeAccount Read(DebugWipeAccount obj, ProtoBuf.ProtoReader source) {
      int num;
      while((num = source.ReadFieldHeader()) > 0) {
        switch (num) {
          default: {
            if (obj == null) ProtoReader.NoteObject(obj = new DebugWipeAccount(), source);
            source.AppendExtensionData(obj);
            break;
          }
        }
      }
      if(obj == null) ProtoReader.NoteObject(obj = new DebugWipeAccount(), source);
      return obj;
    }
    /// <summary>
    /// Only 10042 is writable, as field 1 with varint wire type.
    /// </summary>
    static void Write(DebugWipeAccount.Opcode val, ProtoBuf.ProtoWriter dest) {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      switch ((int)val) {
        case 10042: ProtoWriter.WriteInt32(10042, dest); break;
        default: ProtoWriter.ThrowEnumException(dest, val); break;
      }
    }
    /// <summary>
    /// Accepts only 10042 from the wire; other numbers throw.
    /// </summary>
    static DebugWipeAccount.Opcode Read(DebugWipeAccount.Opcode x, ProtoBuf.ProtoReader source) {
      int value = source.ReadInt32();
      switch (value) {
        case 10042: x = (DebugWipeAccount.Opcode)10042; break;
        default: source.ThrowEnumException(typeof(DebugWipeAccount.Opcode), value); break;
      }
      return x;
    }
    /// <summary>
    /// user is written unconditionally as field 1, so 0 is sent explicitly.
    /// </summary>
    static void Write(DenyJoinRequest obj, ProtoBuf.ProtoWriter dest) {
      if(obj.GetType() != typeof(DenyJoinRequest)) TypeModel.ThrowUnexpectedSubtype(typeof(DenyJoinRequest), obj.GetType());
      uint val = obj.user;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteUInt32(val, dest);
      ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Field 1 fills user; other numbers are stored as extension data, and an empty message yields
    /// a new instance with default user.
    /// </summary>
    static DenyJoinRequest Read(DenyJoinRequest obj, ProtoBuf.ProtoReader source) {
      int num;
      while((num = source.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            if (obj == null) ProtoReader.NoteObject(obj = new DenyJoinRequest(), source);
            uint val = source.ReadUInt32();
            obj.user = (uint)val;
            break;
          }
          default: {
            if (obj == null) ProtoReader.NoteObject(obj = new DenyJoinRequest(), source);
            source.AppendExtensionData(obj);
            break;
          }
        }
      }
      if(obj == null) ProtoReader.NoteObject(obj = new DenyJoinRequest(), source);
      return obj;
    }
    /// <summary>
    /// Only 193 is writable as the opcode; other values throw.
    /// </summary>
    static void Write(DenyJoinRequest.Opcode val, ProtoBuf.ProtoWriter dest) {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      switch ((int)val) {
        case 193: ProtoWriter.WriteInt32(193, dest); break;
        default: ProtoWriter.ThrowEnumException(dest, val); break;
      }
    }
    /// <summary>
    /// Accepts only 193; any other wire value throws.
    /// </summary>
    static DenyJoinRequest.Opcode Read(DenyJoinRequest.Opcode x, ProtoBuf.ProtoReader source) {
      int value = source.ReadInt32();
      switch (value) {
        case 193: x = (DenyJoinRequest.Opcode)193; break;
        default: source.ThrowEnumException(typeof(DenyJoinRequest.Opcode), value); break;
      }
      return x;
    }
    /// <summary>
    /// address uses Fixed64, so it always takes 8 bytes on the wire whatever its value, unlike the
    /// varint fields 2 and 3.
    /// </summary>
    static void Write(DownloadMessages obj, ProtoBuf.ProtoWriter dest) {
      if(obj.GetType() != typeof(DownloadMessages)) TypeModel.ThrowUnexpectedSubtype(typeof(DownloadMessages), obj.GetType());
      ulong val = obj.address;
      ProtoWriter.WriteFieldHeader(1, WireType.Fixed64, dest);
      ProtoWriter.WriteUInt64(val, dest);
      // begin and end are emitted only when their Specified flags are set; a begin of 0 with
      // beginSpecified true is still written.
      if(obj.beginSpecified) {
      uint val0 = obj.begin;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteUInt32(val0, dest);
      }
      if(obj.endSpecified) {
      uint val1 = obj.end;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteUInt32(val1, dest);
      }
      ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Field 1 is read with ReadUInt64, which follows the wire type of the header just read
    /// (Fixed64 when produced by the writer above).
    /// </summary>
    static DownloadMessages Read(DownloadMessages obj, ProtoBuf.ProtoReader source) {
      int num;
      while((num = source.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            if (obj == null) ProtoReader.NoteObject(obj = new DownloadMessages(), source);
            ulong val = source.ReadUInt64();
            obj.address = (ulong)val;
            break;
          }
          case 2: {
            if (obj == null) ProtoReader.NoteObject(obj = new DownloadMessages(), source);
            uint val0 = source.ReadUInt32();
            obj.begin = (uint)val0;
            // Setting the flag on read means a value present on the wire, even 0, is written back
            // on the next Write instead of being dropped.
            obj.beginSpecified = true;
            break;
          }
          case 3: {
            if (obj == null) ProtoReader.NoteObject(obj = new DownloadMessages(), source);
            uint val1 = source.ReadUInt32();
            obj.end = (uint)val1;
            obj.endSpecified = true;
            break;
          }
          default: {
            if (obj == null) ProtoReader.NoteObject(obj = new DownloadMessages(), source);
            source.AppendExtensionData(obj);
            break;
          }
        }
      }
      if(obj == null) ProtoReader.NoteObject(obj = new DownloadMessages(), source);
      return obj;
    }
    /// <summary>
    /// Only 39 is writable as the opcode.
    /// </summary>
    static void Write(DownloadMessages.Opcode val, ProtoBuf.ProtoWriter dest) {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      switch ((int)val) {
        case 39: ProtoWriter.WriteInt32(39, dest); break;
        default: ProtoWriter.ThrowEnumException(dest, val); break;
      }
    }
    /// <summary>
    /// Accepts only 39; anything else throws.
    /// </summary>
    static DownloadMessages.Opcode Read(DownloadMessages.Opcode x, ProtoBuf.ProtoReader source) {
      int value = source.ReadInt32();
      switch (value) {
        case 39: x = (DownloadMessages.Opcode)39; break;
        default: source.ThrowEnumException(typeof(DownloadMessages.Opcode), value); break;
      }
      return x;
    }
    /// <summary>
    /// sender and target_boat are optional through their Specified flags, while point is optional
    /// through null.
    /// </summary>
    static void Write(Emote obj, ProtoBuf.ProtoWriter dest) {
      if(obj.GetType() != typeof(Emote)) TypeModel.ThrowUnexpectedSubtype(typeof(Emote), obj.GetType());
      if(obj.senderSpecified) {
      uint val = obj.sender;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteUInt32(val, dest);
      }
      // action has no optional flag. Only the eight listed members are accepted; any other value
      // throws rather than being written.
      Emote.Action val0 = obj.action;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      switch (val0) {
        case Emote.Action.LIKE: ProtoWriter.WriteInt32(1, dest); break;
        case Emote.Action.DISLIKE: ProtoWriter.WriteInt32(2, dest); break;
        case Emote.Action.LOVE: ProtoWriter.WriteInt32(3, dest); break;
        case Emote.Action.THUMBSUP: ProtoWriter.WriteInt32(4, dest); break;
        case Emote.Action.PRAY: ProtoWriter.WriteInt32(5, dest); break;
        case Emote.Action.TRY_HARDER: ProtoWriter.WriteInt32(6, dest); break;
        case Emote.Action.ATTACK: ProtoWriter.WriteInt32(7, dest); break;
        case Emote.Action.DEFEND: ProtoWriter.WriteInt32(8, dest); break;
        default: ProtoWriter.ThrowEnumException(dest, val0); break;
      }
      Vector3 val1 = obj.point;
      // A null point writes no field 3 at all.
      if(val1 != null) {
      ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
      // StartSubItem and EndSubItem bracket the nested Vector3 as a length-delimited field; the
      // token from StartSubItem must be handed back to EndSubItem after the nested Write finishes.
      SubItemToken token = ProtoWriter.StartSubItem(val1, dest);
      Write(val1, dest);
      ProtoWriter.EndSubItem(token, dest);
      }
      if(obj.target_boatSpecified) {
      uint val2 = obj.target_boat;
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
      ProtoWriter.WriteUInt32(val2, dest);
      }
      ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Fields 1 and 4 set their Specified flags, and field 3 merges into any existing point.
    /// </summary>
    static Emote Read(Emote obj, ProtoBuf.ProtoReader source) {
      int num;
      while((num = source.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            if (obj == null) ProtoReader.NoteObject(obj = new Emote(), source);
            uint val = source.ReadUInt32();
            obj.sender = (uint)val;
            obj.senderSpecified = true;
            break;
          }
          case 2: {
            if (obj == null) ProtoReader.NoteObject(obj = new Emote(), source);
            // Starts at the default action value, which is overwritten on success and never
            // reached on failure because the default branch throws.
            Emote.Action val0 = default(Emote.Action);
            int value = source.ReadInt32();
            // Wire values 1 to 8 are the only ones accepted. A 0, or any other number, throws
            // rather than being stored.
            switch (value) {
              case 1: val0 = (Emote.Action)1; break;
              case 2: val0 = (Emote.Action)2; break;
              case 3: val0 = (Emote.Action)3; break;
              case 4: val0 = (Emote.Action)4; break;
              case 5: val0 = (Emote.Action)5; break;
              case 6: val0 = (Emote.Action)6; break;
              case 7: val0 = (Emote.Action)7; break;
              case 8: val0 = (Emote.Action)8; break;
              default: source.ThrowEnumException(typeof(Emote.Action), value); break;
            }
            val0 = (Emote.Action)val0;
            obj.action = (Emote.Action)val0;
            break;
          }
          case 3: {
            if (obj == null) ProtoReader.NoteObject(obj = new Emote(), source);
            // The current point is passed into the Vector3 Read, so nested data is merged into an
            // existing instance rather than always creating a new one.
            object val1 = obj.point;
            SubItemToken token = ProtoReader.StartSubItem(source);
            object val2 = Read((Vector3)val1, source);
            ProtoReader.EndSubItem(token, source);
            Vector3 val3 = (Vector3)val2;
            // A null result from the nested read leaves obj.point untouched.
            if((val3 != null)) {
            obj.point = (Vector3)val3;
            }
            break;
          }
          case 4: {
            if (obj == null) ProtoReader.NoteObject(obj = new Emote(), source);
            uint val4 = source.ReadUInt32();
            obj.target_boat = (uint)val4;
            obj.target_boatSpecified = true;
            break;
          }
          default: {
            if (obj == null) ProtoReader.NoteObject(obj = new Emote(), source);
            source.AppendExtensionData(obj);
            break;
          }
        }
      }
      if(obj == null) ProtoReader.NoteObject(obj = new Emote(), source);
      return obj;
    }
    /// <summary>
    /// Standalone writer for an Emote.Action, using the same name-to-number table as the action
    /// field; for example, ATTACK writes a field-1 header followed by the varint 7.
    /// </summary>
    static void Write(Emote.Action val, ProtoBuf.ProtoWriter dest) {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      switch (val) {
        case Emote.Action.LIKE: ProtoWriter.WriteInt32(1, dest); break;
        case Emote.Action.DISLIKE: ProtoWriter.WriteInt32(2, dest); break;
        case Emote.Action.LOVE: ProtoWriter.WriteInt32(3, dest); break;
        case Emote.Action.THUMBSUP: ProtoWriter.WriteInt32(4, dest); break;
        case Emote.Action.PRAY: ProtoWriter.WriteInt32(5, dest); break;
        case Emote.Action.TRY_HARDER: ProtoWriter.WriteInt32(6, dest); break;
        case Emote.Action.ATTACK: ProtoWriter.WriteInt32(7, dest); break;
        case Emote.Action.DEFEND: ProtoWriter.WriteInt32(8, dest); break;
        default: ProtoWriter.ThrowEnumException(dest, val); break;
      }
    }
    /// <summary>
    /// Maps wire values 1 to 8 back to Emote.Action; any other value, including 0, throws.
    /// </summary>
    static Emote.Action Read(Emote.Action x, ProtoBuf.ProtoReader source) {
      int value = source.ReadInt32();
      switch (value) {
        case 1: x = (Emote.Action)1; break;
        case 2: x = (Emote.Action)2; break;
        case 3: x = (Emote.Action)3; break;
        case 4: x = (Emote.Action)4; break;
        case 5: x = (Emote.Action)5; break;
        case 6: x = (Emote.Action)6; break;
        case 7: x = (Emote.Action)7; break;
        case 8: x = (Emote.Action)8; break;
        default: source.ThrowEnumException(typeof(Emote.Action), value); break;
      }
      return x;
    }
    /// <summary>
    /// Only 155 is writable as the Emote opcode.
    /// </summary>
    static void Write(Emote.Opcode val, ProtoBuf.ProtoWriter dest) {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      switch ((int)val) {
        case 155: ProtoWriter.WriteInt32(155, dest); break;
        default: ProtoWriter.ThrowEnumException(dest, val); break;
      }
    }
    /// <summary>
    /// Accepts only 155; other numbers throw.
    /// </summary>
    static Emote.Opcode Read(Emote.Opcode x, ProtoBuf.ProtoReader source) {
      int value = source.ReadInt32();
      switch (value) {
        case 155: x = (Emote.Opcode)155; break;
        default: source.ThrowEnumException(typeof(Emote.Opcode), value); break;
      }
      return x;
    }
    /// <summary>
    /// evolution_id and item_id are always written. feed is written unpacked, one field-3 header
    /// per element, so a feed of [5, 9] produces two field-3 varints, while a null or empty list
    /// writes nothing.
    /// </summary>
    static void Write(Evolution obj, ProtoBuf.ProtoWriter dest) {
      if(obj.GetType() != typeof(Evolution)) TypeModel.ThrowUnexpectedSubtype(typeof(Evolution), obj.GetType());
      uint val = obj.evolution_id;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteUInt32(val, dest);
      uint val0 = obj.item_id;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteUInt32(val0, dest);
      List<uint> val1 = obj.feed;
      if(val1 != null) {
      List<uint> list = val1;
      for (int i = 0; i < list.Count; i++) {
        uint val2 = list[i];
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(val2, dest);
      }
      }
      ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Field 3 accepts both repeated encodings, so input written unpacked by the method above and
    /// packed input from another writer both load.
    /// </summary>
    static Evolution Read(Evolution obj, ProtoBuf.ProtoReader source) {
      int num;
      while((num = source.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            if (obj == null) ProtoReader.NoteObject(obj = new Evolution(), source);
            uint val = source.ReadUInt32();
            obj.evolution_id = (uint)val;
            break;
          }
          case 2: {
            if (obj == null) ProtoReader.NoteObject(obj = new Evolution(), source);
            uint val0 = source.ReadUInt32();
            obj.item_id = (uint)val0;
            break;
          }
          case 3: {
            if (obj == null) ProtoReader.NoteObject(obj = new Evolution(), source);
            // An existing feed list on obj is appended to, so a merge adds the new values after
            // items already present.
            List<uint> val1 = obj.feed;
            if(val1 == null) val1 = new List<uint>();
            // A non-String wire type means unpacked: the current value is read, then further
            // values while the next header carries the same field number.
            if(source.WireType != WireType.String) {
              // num2 holds the current field number for TryReadFieldHeader, so a run of adjacent
              // field-3 entries is consumed in one pass; a field 3 that appears later after other
              // fields comes back through this case on a later loop pass.
              int num2 = source.FieldNumber;
              do {
                uint val2 = source.ReadUInt32();
                val1.Add((uint)val2);
              } while (source.TryReadFieldHeader(num2));
            } else {
              // A String wire type means packed: one length-delimited block of varints, read until
              // HasSubValue reports the block is exhausted; a block holding 5 and 9 adds both
              // values.
              SubItemToken token = ProtoReader.StartSubItem(source);
              while(ProtoReader.HasSubValue(WireType.Variant, source)) {
                {
                  uint val3 = source.ReadUInt32();
                  val1.Add((uint)val3);
                }
              }
              ProtoReader.EndSubItem(token, source);
            }
            break;
          }
          default: {
            if (obj == null) ProtoReader.NoteObject(obj = new Evolution(), source);
            source.AppendExtensionData(obj);
            break;
          }
        }
      }
      if(obj == null) ProtoReader.NoteObject(obj = new Evolution(), source);
      return obj;
    }
    /// <summary>
    /// Only 76 is writable as the Evolution opcode.
    /// </summary>
    static void Write(Evolution.Opcode val, ProtoBuf.ProtoWriter dest) {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      switch ((int)val) {
        case 76: ProtoWriter.WriteInt32(76, dest); break;
        default: ProtoWriter.ThrowEnumException(dest, val); break;
      }
    }
    /// <summary>
    /// Accepts only 76; other numbers throw.
    /// </summary>
    static Evolution.Opcode Read(Evolution.Opcode x, ProtoBuf.ProtoReader source) {
      int value = source.ReadInt32();
      switch (value) {
        case 76: x = (Evolution.Opcode)76; break;
        default: source.ThrowEnumException(typeof(Evolution.Opcode), value); break;
      }
      return x;
    }
    /// <summary>
    /// item_id is always written as field 1, with no Specified flag.
    /// </summary>
    static void Write(EvolutionResult obj, ProtoBuf.ProtoWriter dest) {
      if(obj.GetType() != typeof(EvolutionResult)) TypeModel.ThrowUnexpectedSubtype(typeof(EvolutionResult), obj.GetType());
      uint val = obj.item_id;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteUInt32(val, dest);
      ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Field 1 fills item_id; all other fields become extension data.
    /// </summary>
    static EvolutionResult Read(EvolutionResult obj, ProtoBuf.ProtoReader source) {
      int num;
      while((num = source.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            if (obj == null) ProtoReader.NoteObject(obj = new EvolutionResult(), source);
            uint val = source.ReadUInt32();
            obj.item_id = (uint)val;
            break;
          }
          default: {
            if (obj == null) ProtoReader.NoteObject(obj = new EvolutionResult(), source);
            source.AppendExtensionData(obj);
            break;
          }
        }
      }
      if(obj == null) ProtoReader.NoteObject(obj = new EvolutionResult(), source);
      return obj;
    }
    /// <summary>
    /// Only 77 is writable.
    /// </summary>
    static void Write(EvolutionResult.Opcode val, ProtoBuf.ProtoWriter dest) {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      switch ((int)val) {
        case 77: ProtoWriter.WriteInt32(77, dest); break;
        default: ProtoWriter.ThrowEnumException(dest, val); break;
      }
    }
    /// <summary>
    /// Accepts only 77; other values throw.
    /// </summary>
    static EvolutionResult.Opcode Read(EvolutionResult.Opcode x, ProtoBuf.ProtoReader source) {
      int value = source.ReadInt32();
      switch (value) {
        case 77: x = (EvolutionResult.Opcode)77; break;
        default: source.ThrowEnumException(typeof(EvolutionResult.Opcode), value); break;
      }
      return x;
    }
    /// <summary>
    /// FleetCreate has no known fields, so the output is only its extension data.
    /// </summary>
    static void Write(FleetCreate obj, ProtoBuf.ProtoWriter dest) {
      if(obj.GetType() != typeof(FleetCreate)) TypeModel.ThrowUnexpectedSubtype(typeof(FleetCreate), obj.GetType());
      ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Every field is routed to extension data, and an empty message yields a new instance.
    /// </summary>
    static FleetCreate Read(FleetCreate obj, ProtoBuf.ProtoReader source) {
      int num;
      while((num = source.ReadFieldHeader()) > 0) {
        switch (num) {
          default: {
            if (obj == null) ProtoReader.NoteObject(obj = new FleetCreate(), source);
            source.AppendExtensionData(obj);
            break;
          }
        }
      }
      if(obj == null) ProtoReader.NoteObject(obj = new FleetCreate(), source);
      return obj;
    }
    /// <summary>
    /// Only 116 is writable.
    /// </summary>
    static void Write(FleetCreate.Opcode val, ProtoBuf.ProtoWriter dest) {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      switch ((int)val) {
        case 116: ProtoWriter.WriteInt32(116, dest); break;
        default: ProtoWriter.ThrowEnumException(dest, val); break;
      }
    }
    /// <summary>
    /// Accepts only 116; other numbers throw.
    /// </summary>
    static FleetCreate.Opcode Read(FleetCreate.Opcode x, ProtoBuf.ProtoReader source) {
      int value = source.ReadInt32();
      switch (value) {
        case 116: x = (FleetCreate.Opcode)116; break;
        default: source.ThrowEnumException(typeof(FleetCreate.Opcode), value); break;
      }
      return x;
    }
    /// <summary>
    /// fill_with_bots is written only when fill_with_botsSpecified is true, so an explicit false is
    /// sent as field 1 with value 0, while an unset flag omits the field.
    /// </summary>
    static void Write(ForceStartMatches obj, ProtoBuf.ProtoWriter dest) {
      if(obj.GetType() != typeof(ForceStartMatches)) TypeModel.ThrowUnexpectedSubtype(typeof(ForceStartMatches), obj.GetType());
      if(obj.fill_with_botsSpecified) {
      bool val = obj.fill_with_bots;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteBoolean(val, dest);
      }
      ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reading field 1 sets fill_with_botsSpecified, so a false on the wire survives a later Write.
    /// </summary>
    static ForceStartMatches Read(ForceStartMatches obj, ProtoBuf.ProtoReader source) {
      int num;
      while((num = source.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            if (obj == null) ProtoReader.NoteObject(obj = new ForceStartMatches(), source);
            bool val = source.ReadBoolean();
            obj.fill_with_bots = (bool)val;
            obj.fill_with_botsSpecified = true;
            break;
          }
          default: {
            if (obj == null) ProtoReader.NoteObject(obj = new ForceStartMatches(), source);
            source.AppendExtensionData(obj);
            break;
          }
        }
      }
      if(obj == null) ProtoReader.NoteObject(obj = new ForceStartMatches(), source);
      return obj;
    }
    /// <summary>
    /// Only 5002 is writable.
    /// </summary>
    static void Write(ForceStartMatches.Opcode val, ProtoBuf.ProtoWriter dest) {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      switch ((int)val) {
        case 5002: ProtoWriter.WriteInt32(5002, dest); break;
        default: ProtoWriter.ThrowEnumException(dest, val); break;
      }
    }
    /// <summary>
    /// Accepts only 5002; any other wire value throws.
    /// </summary>
    static ForceStartMatches.Opcode Read(ForceStartMatches.Opcode x, ProtoBuf.ProtoReader source) {
      int value = source.ReadInt32();
      switch (value) {
        case 5002: x = (ForceStartMatches.Opcode)5002; break;
        default: source.ThrowEnumException(typeof(ForceStartMatches.Opcode), value); break;
      }
      return x;
    }
    /// <summary>
    /// FreeShopSkip has no known fields; only its extension data is written.
    /// </summary>
    static void Write(FreeShopSkip obj, ProtoBuf.ProtoWriter dest) {
      if(obj.GetType() != typeof(FreeShopSkip)) TypeModel.ThrowUnexpectedSubtype(typeof(FreeShopSkip), obj.GetType());
      ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Any field header encountered is stored as extension data, and no fields still produce a new
    /// instance.
    /// </summary>
    static FreeShopSkip Read(FreeShopSkip obj, ProtoBuf.ProtoReader source) {
      int num;
      while((num = source.ReadFieldHeader()) > 0) {
        switch (num) {
          default: {
            if (obj == null) ProtoReader.NoteObject(obj = new FreeShopSkip(), source);
            source.AppendExtensionData(obj);
            break;
          }
        }
      }
      if(obj == null) ProtoReader.NoteObject(obj = new FreeShopSkip(), source);
      return obj;
    }
    /// <summary>
    /// Only 160 is writable as the FreeShopSkip opcode, under field 1 with varint wire type.
    /// </summary>
    static void Write(FreeShopSkip.Opcode val, ProtoBuf.ProtoWriter dest) {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      switch ((int)val) {
        case 160: ProtoWriter.WriteInt32(160, dest); break;
        default: ProtoWriter.ThrowEnumException(dest, val); break;
      }
    }
  }
}
