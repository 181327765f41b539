/*
 * Converts a set of debug messages to and from the protocol-buffers wire format, using
 * protobuf-net's ProtoReader and ProtoWriter inside the partial Serializer type model. Each
 * message type has a Read that walks field headers until its message ends, and most also have a
 * Write that emits the known fields in field-number order. Any field number a Read does not
 * recognise is kept as extension data on the instance, and each Write of a message type appends
 * that data after the known fields, so unknown fields survive a round trip. Each nested Opcode
 * enum has a Write and, for all but one, a Read; these map its single OPCODE member to one fixed
 * integer and reject every other value. Repeated nested messages are framed with
 * StartSubItem/EndSubItem so that the inner Read stops at the end of its own bytes.
 */
using System;
using System.Collections.Generic;
using global::Ocean.Proto;

namespace Ocean.Proto
{
  public sealed partial class Serializer : global::ProtoBuf.Meta.TypeModel
  {
    
    #region Read DebugSetInventory
    /// <summary>
    /// Decodes a DebugSetInventory from the reader's current message, reusing the passed instance
    /// if it is not null and creating one otherwise. Field 1 holds repeated Item sub-messages,
    /// field 2 a boolean, and every other field number is kept as extension data.
    /// </summary>
    private static DebugSetInventory Read(DebugSetInventory instance, global::ProtoBuf.ProtoReader source)
    {
      int num;
      // ReadFieldHeader returns 0 when the current message or sub-item has no more bytes, which
      // ends the loop; any positive value is the field number of the next field.
      while((num = source.ReadFieldHeader()) > 0) switch(num)
      {
        case 1:
          // The instance is created on the first field seen and registered with NoteObject before
          // any of its data is read, so the reader can track the object while its nested items are
          // decoded.
          if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DebugSetInventory(), source);
          var items = instance.items ?? new List<Item>();
          // The do/while consumes a run of consecutive field-1 entries in one pass:
          // TryReadFieldHeader(1) advances only when the next header is field 1, and otherwise
          // leaves the header for the outer loop to read.
          do
            {
              // Each Item is length-prefixed; StartSubItem limits the reader to that length so the
              // inner Read's header loop ends at the Item's last byte and not at the end of the
              // outer message.
              global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
              var item = Read(default(Item), source);

              // EndSubItem must run after the nested Read and before the next header is tried,
              // because it moves the reader past the sub-item and restores the outer message's
              // limit.
              global::ProtoBuf.ProtoReader.EndSubItem(token, source);
              items.Add(item);
            }
            while(source.TryReadFieldHeader(1));;
          break;
        case 2:
          if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DebugSetInventory(), source);
          // Field 2 is a varint boolean; if it appears more than once, the last value read is
          // kept.
          instance.everything = source.ReadBoolean(); break;
        default:
          if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DebugSetInventory(), source);
          // Unknown field numbers are stored on the instance instead of being skipped, which lets
          // a Write of the same type emit them again.
          source.AppendExtensionData(instance);
          break;
      }
      // An empty message, where the first header read is already 0, still yields a new registered
      // instance, so callers never get null back when they passed null in.
      if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DebugSetInventory(), source);
      return instance;
    }
    #endregion
    

    #region Enum DebugSetInventory.Opcode serialization methods
  
    /// <summary>
    /// Writes the enum as field 1 with varint wire type, mapping OPCODE to 10048; the field header
    /// is written here, so callers must not write one themselves.
    /// </summary>
    private static void Write(DebugSetInventory.Opcode x, global::ProtoBuf.ProtoWriter dest)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      switch(x)
      {
        // For OPCODE the output is header byte 0x08 (field 1 shifted left by three, wire type 0)
        // followed by the varint of 10048, which is 0xC0 0x4E because 10048 = 78 × 128 + 64.
        case DebugSetInventory.Opcode.OPCODE: global::ProtoBuf.ProtoWriter.WriteInt32((int) 10048, dest); break;
        default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, x); break;
      }
    }
  
  
    /// <summary>
    /// Reads only the value, so the caller must already have consumed the field header; the x
    /// argument is unused and serves only to select this overload.
    /// </summary>
    private static DebugSetInventory.Opcode Read(DebugSetInventory.Opcode x, global::ProtoBuf.ProtoReader source)
    {
      DebugSetInventory.Opcode result = default(DebugSetInventory.Opcode);
      // The value is read as a plain Int32, so any integer on the wire is accepted here and
      // checked against the known code below.
      int value = source.ReadInt32();
      switch(value)
      {
        case 10048: return DebugSetInventory.Opcode.OPCODE;
        // Only 10048 maps to a member; any other integer, including 0, goes to ThrowEnumException
        // with the enum type and the offending value.
        default: source.ThrowEnumException(typeof(DebugSetInventory.Opcode), value); return result;
      }
    }
    #endregion
                        

    #region Write DebugSetName
    /// <summary>
    /// Encodes a DebugSetName with its one known field, then any stored extension data.
    /// </summary>
    private static void Write(DebugSetName instance, global::ProtoBuf.ProtoWriter dest)
    {
      // Only the exact DebugSetName type is accepted; a derived instance is rejected because this
      // method writes only the fields it knows for the base type.
      if(instance.GetType() != typeof(DebugSetName)) ThrowUnexpectedSubtype(typeof(DebugSetName), instance.GetType());
      // A null name is omitted entirely, while an empty string is still written; for example "ab"
      // becomes 0x0A 0x02 0x61 0x62 (field 1 length-delimited, length 2, then the bytes).
      if(instance.name != null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest); global::ProtoBuf.ProtoWriter.WriteString(instance.name, dest); }
      // Extension data is appended last, so unknown fields come after field 1 in the output
      // regardless of where they appeared when read.
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
  
    /// <summary>
    /// Decodes a DebugSetName, taking field 1 as the name and keeping every other field as
    /// extension data.
    /// </summary>
    private static DebugSetName Read(DebugSetName instance, global::ProtoBuf.ProtoReader source)
    {
      int num;
      while((num = source.ReadFieldHeader()) > 0) switch(num)
      {
        case 1:
          if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DebugSetName(), source);
          // The name is assigned only when ReadString yields a non-null reference, so an existing
          // name on a passed-in instance is not overwritten with null.
          var name = source.ReadString(); if((object) name != null) { instance.name = name;} break;
        default:
          if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DebugSetName(), source);
          source.AppendExtensionData(instance);
          break;
      }
      // As in the other readers, a message with no fields still produces a registered empty
      // instance.
      if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DebugSetName(), source);
      return instance;
    }
    #endregion
    

    #region Enum DebugSetName.Opcode serialization methods
  
    /// <summary>
    /// Writes DebugSetName.Opcode as field 1, varint, with OPCODE encoded as 10016 and any other
    /// value rejected.
    /// </summary>
    private static void Write(DebugSetName.Opcode x, global::ProtoBuf.ProtoWriter dest)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      switch(x)
      {
        case DebugSetName.Opcode.OPCODE: global::ProtoBuf.ProtoWriter.WriteInt32((int) 10016, dest); break;
        default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, x); break;
      }
    }
  
  
    /// <summary>
    /// Expects the header to be consumed already and accepts only 10016, which maps to OPCODE.
    /// </summary>
    private static DebugSetName.Opcode Read(DebugSetName.Opcode x, global::ProtoBuf.ProtoReader source)
    {
      DebugSetName.Opcode result = default(DebugSetName.Opcode);
      int value = source.ReadInt32();
      switch(value)
      {
        case 10016: return DebugSetName.Opcode.OPCODE;
        default: source.ThrowEnumException(typeof(DebugSetName.Opcode), value); return result;
      }
    }
    #endregion
                        

    #region Write DebugSetShipCollision
    /// <summary>
    /// Encodes a DebugSetShipCollision; the enabled flag has no presence check and is written every
    /// time.
    /// </summary>
    private static void Write(DebugSetShipCollision instance, global::ProtoBuf.ProtoWriter dest)
    {
      if(instance.GetType() != typeof(DebugSetShipCollision)) ThrowUnexpectedSubtype(typeof(DebugSetShipCollision), instance.GetType());
      var enabled = instance.enabled;
      // Because no presence flag guards this field, false is written too: the bytes are 0x08 0x00,
      // and true gives 0x08 0x01.
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteBoolean(enabled, dest);
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
  
    /// <summary>
    /// Decodes a DebugSetShipCollision; a missing field 1 leaves enabled at whatever the instance
    /// already held, which for a new instance is the field's default.
    /// </summary>
    private static DebugSetShipCollision Read(DebugSetShipCollision instance, global::ProtoBuf.ProtoReader source)
    {
      int num;
      while((num = source.ReadFieldHeader()) > 0) switch(num)
      {
        case 1:
          if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DebugSetShipCollision(), source);
          // A repeated field 1 overwrites the earlier value, so the last one on the wire wins.
          instance.enabled = source.ReadBoolean(); break;
        default:
          if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DebugSetShipCollision(), source);
          source.AppendExtensionData(instance);
          break;
      }
      if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DebugSetShipCollision(), source);
      return instance;
    }
    #endregion
    

    #region Enum DebugSetShipCollision.Opcode serialization methods
  
    /// <summary>
    /// Writes DebugSetShipCollision.Opcode as field 1, varint, encoding OPCODE as 10023.
    /// </summary>
    private static void Write(DebugSetShipCollision.Opcode x, global::ProtoBuf.ProtoWriter dest)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      switch(x)
      {
        case DebugSetShipCollision.Opcode.OPCODE: global::ProtoBuf.ProtoWriter.WriteInt32((int) 10023, dest); break;
        default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, x); break;
      }
    }
  
  
    /// <summary>
    /// Accepts only the integer 10023 and maps it to OPCODE; every other value goes to
    /// ThrowEnumException.
    /// </summary>
    private static DebugSetShipCollision.Opcode Read(DebugSetShipCollision.Opcode x, global::ProtoBuf.ProtoReader source)
    {
      DebugSetShipCollision.Opcode result = default(DebugSetShipCollision.Opcode);
      int value = source.ReadInt32();
      switch(value)
      {
        case 10023: return DebugSetShipCollision.Opcode.OPCODE;
        default: source.ThrowEnumException(typeof(DebugSetShipCollision.Opcode), value); return result;
      }
    }
    #endregion
                        

    #region Write DebugSetTalents
    /// <summary>
    /// Encodes a DebugSetTalents: field 1 is the crew member id, written unconditionally, and field
    /// 2 is the list of talent indexes.
    /// </summary>
    private static void Write(DebugSetTalents instance, global::ProtoBuf.ProtoWriter dest)
    {
      if(instance.GetType() != typeof(DebugSetTalents)) ThrowUnexpectedSubtype(typeof(DebugSetTalents), instance.GetType());
      var crew_member_id = instance.crew_member_id;
      // The id is written even when it is 0, as 0x08 0x00, since no presence flag guards it.
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(crew_member_id, dest);
      if(instance.talent_indexes != null)
      {
        var talent_indexes = instance.talent_indexes;
        // Each index gets its own field-2 header, which is the unpacked form; for id 7 and indexes
        // [3, 5] the output is 0x08 0x07 0x10 0x03 0x10 0x05. A null list writes nothing for field
        // 2, and an empty list writes nothing either.
        foreach (var item in talent_indexes)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
          global::ProtoBuf.ProtoWriter.WriteUInt32(item, dest);
        }
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
  
    /// <summary>
    /// Decodes a DebugSetTalents, accepting field 2 in both packed and unpacked encodings.
    /// </summary>
    private static DebugSetTalents Read(DebugSetTalents instance, global::ProtoBuf.ProtoReader source)
    {
      int num;
      while((num = source.ReadFieldHeader()) > 0) switch(num)
      {
        case 1:
          if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DebugSetTalents(), source);
          instance.crew_member_id = source.ReadUInt32(); break;
        case 2:
          if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DebugSetTalents(), source);
          var talent_indexes = instance.talent_indexes ?? new List<uint>();
          // A length-delimited wire type on field 2 means the packed form, where one header
          // precedes a block of varints; [3, 5] packed arrives as 0x12 0x02 0x03 0x05 (header 18 =
          // 2 × 8 + 2, then length 2).
          if(source.WireType == global::ProtoBuf.WireType.String)
          {
            // The sub-item token bounds the packed block, and HasSubValue keeps reading varints
            // until that block is used up; EndSubItem then returns the reader to the outer
            // message.
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
            while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source)) talent_indexes.Add(source.ReadUInt32());
            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
          }
          else do
            {
              // In the unpacked form each index has its own header, and TryReadFieldHeader(2)
              // pulls in the following entries while they are still field 2; for 0x10 0x03 0x10
              // 0x05 this loop runs twice.
              talent_indexes.Add(source.ReadUInt32());
            }
            while(source.TryReadFieldHeader(2));; break;
        default:
          if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DebugSetTalents(), source);
          source.AppendExtensionData(instance);
          break;
      }
      if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DebugSetTalents(), source);
      return instance;
    }
    #endregion
    

    #region Enum DebugSetTalents.Opcode serialization methods
  
    /// <summary>
    /// Writes DebugSetTalents.Opcode as field 1, varint, encoding OPCODE as 10049.
    /// </summary>
    private static void Write(DebugSetTalents.Opcode x, global::ProtoBuf.ProtoWriter dest)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      switch(x)
      {
        case DebugSetTalents.Opcode.OPCODE: global::ProtoBuf.ProtoWriter.WriteInt32((int) 10049, dest); break;
        default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, x); break;
      }
    }
  
  
    /// <summary>
    /// Maps only 10049 back to OPCODE; the header must already have been read by the caller.
    /// </summary>
    private static DebugSetTalents.Opcode Read(DebugSetTalents.Opcode x, global::ProtoBuf.ProtoReader source)
    {
      DebugSetTalents.Opcode result = default(DebugSetTalents.Opcode);
      int value = source.ReadInt32();
      switch(value)
      {
        case 10049: return DebugSetTalents.Opcode.OPCODE;
        default: source.ThrowEnumException(typeof(DebugSetTalents.Opcode), value); return result;
      }
    }
    #endregion
                        

    #region Write DebugSnap
    /// <summary>
    /// Encodes a DebugSnap, where range is optional and its presence is tracked by the
    /// rangeSpecified flag rather than by its value.
    /// </summary>
    private static void Write(DebugSnap instance, global::ProtoBuf.ProtoWriter dest)
    {
      if(instance.GetType() != typeof(DebugSnap)) ThrowUnexpectedSubtype(typeof(DebugSnap), instance.GetType());
      // The flag, not the value, decides whether field 1 is written, so a range of 0 with the flag
      // set is still sent and any range with the flag clear is not.
      if(instance.rangeSpecified)
      {
      var range = instance.range;
      // The float uses the Fixed32 wire type, four little-endian bytes; 1.5f is written as 0x0D
      // then 0x00 0x00 0xC0 0x3F.
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Fixed32, dest); global::ProtoBuf.ProtoWriter.WriteSingle(range, dest);
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
  
    private static DebugSnap Read(DebugSnap instance, global::ProtoBuf.ProtoReader source)
    {
      int num;
      while((num = source.ReadFieldHeader()) > 0) switch(num)
      {
        case 1:
          if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DebugSnap(), source);
          // Setting rangeSpecified along with the value makes a decoded message write field 1
          // again, so presence survives a round trip.
          instance.range = source.ReadSingle(); instance.rangeSpecified = true; break;
        default:
          if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DebugSnap(), source);
          source.AppendExtensionData(instance);
          break;
      }
      if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DebugSnap(), source);
      return instance;
    }
    #endregion
    

    #region Enum DebugSnap.Opcode serialization methods
  
    /// <summary>
    /// Writes DebugSnap.Opcode as field 1, varint, encoding OPCODE as 10010.
    /// </summary>
    private static void Write(DebugSnap.Opcode x, global::ProtoBuf.ProtoWriter dest)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      switch(x)
      {
        case DebugSnap.Opcode.OPCODE: global::ProtoBuf.ProtoWriter.WriteInt32((int) 10010, dest); break;
        default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, x); break;
      }
    }
  
  
    /// <summary>
    /// Accepts only 10010 and maps it to OPCODE; anything else reaches ThrowEnumException.
    /// </summary>
    private static DebugSnap.Opcode Read(DebugSnap.Opcode x, global::ProtoBuf.ProtoReader source)
    {
      DebugSnap.Opcode result = default(DebugSnap.Opcode);
      int value = source.ReadInt32();
      switch(value)
      {
        case 10010: return DebugSnap.Opcode.OPCODE;
        default: source.ThrowEnumException(typeof(DebugSnap.Opcode), value); return result;
      }
    }
    #endregion
                        

    #region Write DebugStallPersist
    /// <summary>
    /// Encodes a DebugStallPersist whose msec field is optional and guarded by msecSpecified.
    /// </summary>
    private static void Write(DebugStallPersist instance, global::ProtoBuf.ProtoWriter dest)
    {
      if(instance.GetType() != typeof(DebugStallPersist)) ThrowUnexpectedSubtype(typeof(DebugStallPersist), instance.GetType());
      // With msecSpecified clear nothing is written for field 1; with it set, 300 becomes 0x08
      // 0xAC 0x02 because 300 = 2 × 128 + 44.
      if(instance.msecSpecified)
      {
      var msec = instance.msec;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(msec, dest);
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
  
    private static DebugStallPersist Read(DebugStallPersist instance, global::ProtoBuf.ProtoReader source)
    {
      int num;
      while((num = source.ReadFieldHeader()) > 0) switch(num)
      {
        case 1:
          if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DebugStallPersist(), source);
          // Reading field 1 also sets msecSpecified, so a later Write emits the value again even
          // when it is 0.
          instance.msec = source.ReadUInt32(); instance.msecSpecified = true; break;
        default:
          if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DebugStallPersist(), source);
          source.AppendExtensionData(instance);
          break;
      }
      if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DebugStallPersist(), source);
      return instance;
    }
    #endregion
    

    #region Enum DebugStallPersist.Opcode serialization methods
  
    /// <summary>
    /// Writes DebugStallPersist.Opcode as field 1, varint, encoding OPCODE as 10051.
    /// </summary>
    private static void Write(DebugStallPersist.Opcode x, global::ProtoBuf.ProtoWriter dest)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      switch(x)
      {
        case DebugStallPersist.Opcode.OPCODE: global::ProtoBuf.ProtoWriter.WriteInt32((int) 10051, dest); break;
        default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, x); break;
      }
    }
  
  
    /// <summary>
    /// Maps only 10051 to OPCODE and passes every other integer to ThrowEnumException.
    /// </summary>
    private static DebugStallPersist.Opcode Read(DebugStallPersist.Opcode x, global::ProtoBuf.ProtoReader source)
    {
      DebugStallPersist.Opcode result = default(DebugStallPersist.Opcode);
      int value = source.ReadInt32();
      switch(value)
      {
        case 10051: return DebugStallPersist.Opcode.OPCODE;
        default: source.ThrowEnumException(typeof(DebugStallPersist.Opcode), value); return result;
      }
    }
    #endregion
                        

    #region Write DebugTeleport
    /// <summary>
    /// Encodes a DebugTeleport; target_id is written without a presence check.
    /// </summary>
    private static void Write(DebugTeleport instance, global::ProtoBuf.ProtoWriter dest)
    {
      if(instance.GetType() != typeof(DebugTeleport)) ThrowUnexpectedSubtype(typeof(DebugTeleport), instance.GetType());
      var target_id = instance.target_id;
      // A target_id of 0 is still emitted, as 0x08 0x00, so a reader always sees field 1 from this
      // writer.
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(target_id, dest);
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
  
    /// <summary>
    /// Decodes a DebugTeleport, reading field 1 as an unsigned varint and keeping other fields as
    /// extension data.
    /// </summary>
    private static DebugTeleport Read(DebugTeleport instance, global::ProtoBuf.ProtoReader source)
    {
      int num;
      while((num = source.ReadFieldHeader()) > 0) switch(num)
      {
        case 1:
          if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DebugTeleport(), source);
          instance.target_id = source.ReadUInt32(); break;
        default:
          if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DebugTeleport(), source);
          source.AppendExtensionData(instance);
          break;
      }
      if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DebugTeleport(), source);
      return instance;
    }
    #endregion
    

    #region Enum DebugTeleport.Opcode serialization methods
  
    /// <summary>
    /// Writes DebugTeleport.Opcode as field 1, varint, encoding OPCODE as 10007.
    /// </summary>
    private static void Write(DebugTeleport.Opcode x, global::ProtoBuf.ProtoWriter dest)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      switch(x)
      {
        case DebugTeleport.Opcode.OPCODE: global::ProtoBuf.ProtoWriter.WriteInt32((int) 10007, dest); break;
        default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, x); break;
      }
    }
  
  
    /// <summary>
    /// Accepts only 10007 and maps it to OPCODE.
    /// </summary>
    private static DebugTeleport.Opcode Read(DebugTeleport.Opcode x, global::ProtoBuf.ProtoReader source)
    {
      DebugTeleport.Opcode result = default(DebugTeleport.Opcode);
      int value = source.ReadInt32();
      switch(value)
      {
        case 10007: return DebugTeleport.Opcode.OPCODE;
        default: source.ThrowEnumException(typeof(DebugTeleport.Opcode), value); return result;
      }
    }
    #endregion
                        

    #region Write DebugTestBotShooting
    /// <summary>
    /// Encodes a DebugTestBotShooting with two optional booleans, each written only when its own
    /// Specified flag is set.
    /// </summary>
    private static void Write(DebugTestBotShooting instance, global::ProtoBuf.ProtoWriter dest)
    {
      if(instance.GetType() != typeof(DebugTestBotShooting)) ThrowUnexpectedSubtype(typeof(DebugTestBotShooting), instance.GetType());
      // Field 1 is controlled by at_shipSpecified alone; check_losSpecified has no effect on it.
      if(instance.at_shipSpecified)
      {
      var at_ship = instance.at_ship;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteBoolean(at_ship, dest);
      }
      // Field 2 is written only when check_losSpecified is set, so a message can carry either
      // flag, both, or neither; with both set to true the bytes are 0x08 0x01 0x10 0x01.
      if(instance.check_losSpecified)
      {
      var check_los = instance.check_los;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteBoolean(check_los, dest);
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
  
    private static DebugTestBotShooting Read(DebugTestBotShooting instance, global::ProtoBuf.ProtoReader source)
    {
      int num;
      while((num = source.ReadFieldHeader()) > 0) switch(num)
      {
        case 1:
          if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DebugTestBotShooting(), source);
          // Each field sets its own Specified flag when read, so a field missing from the input
          // stays unspecified and is left out again on Write.
          instance.at_ship = source.ReadBoolean(); instance.at_shipSpecified = true; break;
        case 2:
          if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DebugTestBotShooting(), source);
          instance.check_los = source.ReadBoolean(); instance.check_losSpecified = true; break;
        default:
          if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DebugTestBotShooting(), source);
          source.AppendExtensionData(instance);
          break;
      }
      if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DebugTestBotShooting(), source);
      return instance;
    }
    #endregion
    

    #region Enum DebugTestBotShooting.Opcode serialization methods
  
    /// <summary>
    /// Writes DebugTestBotShooting.Opcode as field 1, varint, encoding OPCODE as 10060.
    /// </summary>
    private static void Write(DebugTestBotShooting.Opcode x, global::ProtoBuf.ProtoWriter dest)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      switch(x)
      {
        case DebugTestBotShooting.Opcode.OPCODE: global::ProtoBuf.ProtoWriter.WriteInt32((int) 10060, dest); break;
        default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, x); break;
      }
    }
  
  
    /// <summary>
    /// Maps only 10060 to OPCODE; the value is read without a header.
    /// </summary>
    private static DebugTestBotShooting.Opcode Read(DebugTestBotShooting.Opcode x, global::ProtoBuf.ProtoReader source)
    {
      DebugTestBotShooting.Opcode result = default(DebugTestBotShooting.Opcode);
      int value = source.ReadInt32();
      switch(value)
      {
        case 10060: return DebugTestBotShooting.Opcode.OPCODE;
        default: source.ThrowEnumException(typeof(DebugTestBotShooting.Opcode), value); return result;
      }
    }
    #endregion
                        

    #region Write DebugTestUsername
    /// <summary>
    /// Encodes a DebugTestUsername with an optional string name in field 1.
    /// </summary>
    private static void Write(DebugTestUsername instance, global::ProtoBuf.ProtoWriter dest)
    {
      if(instance.GetType() != typeof(DebugTestUsername)) ThrowUnexpectedSubtype(typeof(DebugTestUsername), instance.GetType());
      // The name is skipped only when it is null; an empty string is written as 0x0A 0x00.
      if(instance.name != null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest); global::ProtoBuf.ProtoWriter.WriteString(instance.name, dest); }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
  
    private static DebugTestUsername Read(DebugTestUsername instance, global::ProtoBuf.ProtoReader source)
    {
      int num;
      while((num = source.ReadFieldHeader()) > 0) switch(num)
      {
        case 1:
          if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DebugTestUsername(), source);
          // A null result from ReadString leaves any existing name in place rather than clearing
          // it.
          var name = source.ReadString(); if((object) name != null) { instance.name = name;} break;
        default:
          if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DebugTestUsername(), source);
          source.AppendExtensionData(instance);
          break;
      }
      if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DebugTestUsername(), source);
      return instance;
    }
    #endregion
    

    #region Enum DebugTestUsername.Opcode serialization methods
  
    /// <summary>
    /// Writes DebugTestUsername.Opcode as field 1, varint, encoding OPCODE as 10050.
    /// </summary>
    private static void Write(DebugTestUsername.Opcode x, global::ProtoBuf.ProtoWriter dest)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      switch(x)
      {
        case DebugTestUsername.Opcode.OPCODE: global::ProtoBuf.ProtoWriter.WriteInt32((int) 10050, dest); break;
        default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, x); break;
      }
    }
  
  
    /// <summary>
    /// Accepts only 10050 and maps it to OPCODE.
    /// </summary>
    private static DebugTestUsername.Opcode Read(DebugTestUsername.Opcode x, global::ProtoBuf.ProtoReader source)
    {
      DebugTestUsername.Opcode result = default(DebugTestUsername.Opcode);
      int value = source.ReadInt32();
      switch(value)
      {
        case 10050: return DebugTestUsername.Opcode.OPCODE;
        default: source.ThrowEnumException(typeof(DebugTestUsername.Opcode), value); return result;
      }
    }
    #endregion
                        

    #region Write DebugUpgrade
    /// <summary>
    /// Encodes a DebugUpgrade, writing id unconditionally as an unsigned varint in field 1.
    /// </summary>
    private static void Write(DebugUpgrade instance, global::ProtoBuf.ProtoWriter dest)
    {
      if(instance.GetType() != typeof(DebugUpgrade)) ThrowUnexpectedSubtype(typeof(DebugUpgrade), instance.GetType());
      var id = instance.id;
      // An id of 0 is still written, giving the bytes 0x08 0x00.
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(id, dest);
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
  
    /// <summary>
    /// Decodes a DebugUpgrade; a repeated field 1 overwrites the earlier id.
    /// </summary>
    private static DebugUpgrade Read(DebugUpgrade instance, global::ProtoBuf.ProtoReader source)
    {
      int num;
      while((num = source.ReadFieldHeader()) > 0) switch(num)
      {
        case 1:
          if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DebugUpgrade(), source);
          instance.id = source.ReadUInt32(); break;
        default:
          if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DebugUpgrade(), source);
          source.AppendExtensionData(instance);
          break;
      }
      if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DebugUpgrade(), source);
      return instance;
    }
    #endregion
    

    #region Enum DebugUpgrade.Opcode serialization methods
  
    /// <summary>
    /// Writes DebugUpgrade.Opcode as field 1, varint, encoding OPCODE as 10020.
    /// </summary>
    private static void Write(DebugUpgrade.Opcode x, global::ProtoBuf.ProtoWriter dest)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      switch(x)
      {
        case DebugUpgrade.Opcode.OPCODE: global::ProtoBuf.ProtoWriter.WriteInt32((int) 10020, dest); break;
        default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, x); break;
      }
    }
  
  
    /// <summary>
    /// Maps only 10020 back to OPCODE.
    /// </summary>
    private static DebugUpgrade.Opcode Read(DebugUpgrade.Opcode x, global::ProtoBuf.ProtoReader source)
    {
      DebugUpgrade.Opcode result = default(DebugUpgrade.Opcode);
      int value = source.ReadInt32();
      switch(value)
      {
        case 10020: return DebugUpgrade.Opcode.OPCODE;
        default: source.ThrowEnumException(typeof(DebugUpgrade.Opcode), value); return result;
      }
    }
    #endregion
                        

    #region Write DebugVecs
    /// <summary>
    /// Encodes a DebugVecs, writing each Vector3 in values as its own length-delimited field-1
    /// sub-message.
    /// </summary>
    private static void Write(DebugVecs instance, global::ProtoBuf.ProtoWriter dest)
    {
      if(instance.GetType() != typeof(DebugVecs)) ThrowUnexpectedSubtype(typeof(DebugVecs), instance.GetType());
      if(instance.values != null)
      {
        var values = instance.values;
        foreach (var item in values)
        {
          // The header uses the String wire type (byte 0x0A) because each vector is written as a
          // nested message with a length prefix.
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
          // StartSubItem reserves the length prefix, and EndSubItem fills it in once the vector's
          // bytes are known, so the Vector3 Write must run between the two calls.
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
          // Calls the Vector3 overload of Write on the same writer, inside the sub-item opened
          // just above.
          Write(item, dest);
          global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
  
    /// <summary>
    /// Decodes a DebugVecs; field 1 repeats, and each entry is decoded as a Vector3 sub-message.
    /// </summary>
    private static DebugVecs Read(DebugVecs instance, global::ProtoBuf.ProtoReader source)
    {
      int num;
      while((num = source.ReadFieldHeader()) > 0) switch(num)
      {
        case 1:
          if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DebugVecs(), source);
          var values = instance.values ?? new List<Vector3>();
          // Consecutive field-1 entries are read in one pass, each bounded by its own sub-item
          // token; a header for any other field ends the run and returns to the outer loop.
          do
            {
              global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
              var item = Read(default(Vector3), source);

              global::ProtoBuf.ProtoReader.EndSubItem(token, source);
              values.Add(item);
            }
            while(source.TryReadFieldHeader(1));;
          break;
        default:
          if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DebugVecs(), source);
          source.AppendExtensionData(instance);
          break;
      }
      if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DebugVecs(), source);
      return instance;
    }
    #endregion
    

    #region Enum DebugVecs.Opcode serialization methods
  
    /// <summary>
    /// Writes DebugVecs.Opcode as field 1, varint, encoding OPCODE as 10012.
    /// </summary>
    private static void Write(DebugVecs.Opcode x, global::ProtoBuf.ProtoWriter dest)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      switch(x)
      {
        case DebugVecs.Opcode.OPCODE: global::ProtoBuf.ProtoWriter.WriteInt32((int) 10012, dest); break;
        default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, x); break;
      }
    }
  
  
    /// <summary>
    /// Accepts only 10012 and maps it to OPCODE.
    /// </summary>
    private static DebugVecs.Opcode Read(DebugVecs.Opcode x, global::ProtoBuf.ProtoReader source)
    {
      DebugVecs.Opcode result = default(DebugVecs.Opcode);
      int value = source.ReadInt32();
      switch(value)
      {
        case 10012: return DebugVecs.Opcode.OPCODE;
        default: source.ThrowEnumException(typeof(DebugVecs.Opcode), value); return result;
      }
    }
    #endregion
                        

    #region Write DebugView
    /// <summary>
    /// DebugView has no known fields, so after the exact-type check its output consists only of the
    /// stored extension data.
    /// </summary>
    private static void Write(DebugView instance, global::ProtoBuf.ProtoWriter dest)
    {
      if(instance.GetType() != typeof(DebugView)) ThrowUnexpectedSubtype(typeof(DebugView), instance.GetType());
      global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
  
    private static DebugView Read(DebugView instance, global::ProtoBuf.ProtoReader source)
    {
      int num;
      // With only a default branch, every field number read is stored as extension data, and an
      // empty input yields a new empty instance.
      while((num = source.ReadFieldHeader()) > 0) switch(num)
      {
        default:
          if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DebugView(), source);
          source.AppendExtensionData(instance);
          break;
      }
      if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DebugView(), source);
      return instance;
    }
    #endregion
    

    #region Enum DebugView.Opcode serialization methods
  
    /// <summary>
    /// Writes DebugView.Opcode as field 1, varint, encoding OPCODE as 10013 and passing any other
    /// value to ThrowEnumException.
    /// </summary>
    private static void Write(DebugView.Opcode x, global::ProtoBuf.ProtoWriter dest)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      switch(x)
      {
        case DebugView.Opcode.OPCODE: global::ProtoBuf.ProtoWriter.WriteInt32((int) 10013, dest); break;
        default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, x); break;
      }
    }
    #endregion
  }
}
