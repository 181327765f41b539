/*
 * Converts several message types and their single-member Opcode enums to and from the protocol
 * buffer wire format, using static Write and Read overloads on the partial Serializer model built
 * on protobuf-net's ProtoWriter and ProtoReader. Each message writer rejects derived types, emits
 * its known fields in ascending field-number order, and then appends any stored extension data.
 * Each message reader loops over field headers until the reader reports none left, creates the
 * instance lazily, and routes unknown field numbers into extension data so they survive a round
 * trip. Inventory nests Item messages as length-prefixed sub-items and calls the Item overloads
 * for each element. Opcode writers emit field 1 with a fixed number, while opcode readers read
 * only the value and expect the header to have been consumed already.
 */
#pragma warning disable CSE0003
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
// Generates a serializer for all protocol buffer messages for improved .Net performance.
namespace Ocean.Proto
{
	public sealed partial class Serializer : TypeModel {
		/// <summary>
		/// Builds an Infamy from the current message. Field 1 is read as an unsigned varint into
		/// value, and any other field is kept as extension data. Passing a non-null instance merges
		/// into it; passing null yields a new object.
		/// </summary>
		private static Ocean.Proto.Infamy Read(Ocean.Proto.Infamy instance, ProtoReader source)
		{
			int num;
			// ReadFieldHeader returns zero at the end of the message or sub-item, which ends the
			// loop. A repeated field 1 simply overwrites value, so the last occurrence wins.
			while((num = source.ReadFieldHeader()) > 0) {
				if(num != 1) {
					// The instance is created only when the first field needs it and is registered
					// with the reader through NoteObject. Every reader below repeats these three
					// steps in each case.
					if(instance == null) {
						Ocean.Proto.Infamy newInstance = new Ocean.Proto.Infamy();
						ProtoReader.NoteObject(newInstance, source);
						instance = newInstance;
					}

					// Unknown field numbers are copied into the object's extension store rather
					// than skipped, so writing the object back reproduces them after the known
					// fields.
					source.AppendExtensionData(instance);
					continue;
				}

				if(instance == null) {
					Ocean.Proto.Infamy newInstance = new Ocean.Proto.Infamy();
					ProtoReader.NoteObject(newInstance, source);
					instance = newInstance;
				}

				uint x = source.ReadUInt32();
				instance.value = x;
			}

			// An empty message still produces a fresh Infamy, so this method never returns null.
			if(instance == null) {
				Ocean.Proto.Infamy newInstance = new Ocean.Proto.Infamy();
				ProtoReader.NoteObject(newInstance, source);
				instance = newInstance;
			}

			return instance;
		}

		/// <summary>
		/// Writes the opcode as field 1 carrying the fixed wire number 97. Any other enum value
		/// reaches ThrowEnumException after the header has already been written.
		/// </summary>
		private static void Write(Ocean.Proto.Infamy.Opcode value, ProtoWriter dest)
		{
			// First write the field header.
			ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);

			switch(value) {

				case Ocean.Proto.Infamy.Opcode.OPCODE:
				ProtoWriter.WriteInt32(97, dest);
				return;

				default:
				// Unrecognized value. Throw an exception or something similar to indicate an error
				ProtoWriter.ThrowEnumException(dest, value);
				return;

			}
		}

		/// <summary>
		/// Reads only the varint value, not a header, so the reader must already sit on the value
		/// of the opcode field. For example, 97 maps to OPCODE, while 96 goes to
		/// ThrowEnumException.
		/// </summary>
		private static Ocean.Proto.Infamy.Opcode Read(Ocean.Proto.Infamy.Opcode value, ProtoReader source)
		{
			Ocean.Proto.Infamy.Opcode returned = default(Ocean.Proto.Infamy.Opcode);
			int read = source.ReadInt32();

			switch(read) {

				case 97:
				returned = Ocean.Proto.Infamy.Opcode.OPCODE;
				break;

				default:
				// Unrecognized value. Throw an exception or something similar to indicate an error
				source.ThrowEnumException(typeof(Ocean.Proto.Infamy.Opcode), read);
				break;

			}
			return returned;
		}

		/// <summary>
		/// Serializes an InputLatency. The instance must be non-null, because GetType is called on
		/// it before anything is written.
		/// </summary>
		private static void Write(Ocean.Proto.InputLatency instance, ProtoWriter dest)
		{
			// First check the parameter using the data model's . . . model. That
			// should make sure we're not trying to serialize a derived (sub-)type.
			if(instance.GetType() != typeof(Ocean.Proto.InputLatency)) {
				TypeModel.ThrowUnexpectedSubtype(typeof(Ocean.Proto.InputLatency), instance.GetType());
			}

			// Write regular fields first, if any. Do this because logic elsewhere may depend on this order.
			// Note that extension fields are usually left for last.
			uint v0 = instance.object_id;
			// All three fields are written unconditionally, so a zero still costs a header and a
			// one-byte varint. For example, an object_id of 0 becomes two bytes on the wire.
			ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteUInt32(v0, dest);

			uint v1 = instance.latency;
			ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteUInt32(v1, dest);

			uint v2 = instance.from_frame;
			ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteUInt32(v2, dest);

			// Extension data collected by Read is appended after the known fields, which preserves
			// unknown fields across a read-write cycle.
			ProtoWriter.AppendExtensionData(instance, dest);
		}

		/// <summary>
		/// Mirrors the writer: fields 1 to 3 are read as unsigned varints. A field absent from the
		/// stream leaves the member's existing or default value untouched.
		/// </summary>
		private static Ocean.Proto.InputLatency Read(Ocean.Proto.InputLatency instance, ProtoReader source)
		{
			int fieldNumber;
			while((fieldNumber = source.ReadFieldHeader()) > 0) {
				switch(fieldNumber) {
					// The default arm is listed first, but its position does not affect matching;
					// it catches every field number other than 1, 2 and 3.
					default:
					if(instance == null) {
						Ocean.Proto.InputLatency newInstance = new Ocean.Proto.InputLatency();
						ProtoReader.NoteObject(newInstance, source);
						instance = newInstance;
					}

					source.AppendExtensionData(instance);
					break;

					case 1:
					if(instance == null) {
						Ocean.Proto.InputLatency newInstance = new Ocean.Proto.InputLatency();
						ProtoReader.NoteObject(newInstance, source);
						instance = newInstance;
					}
					{
						uint x = source.ReadUInt32();
						instance.object_id = x;
					}
					break;

					case 2:
					if(instance == null) {
						Ocean.Proto.InputLatency newInstance = new Ocean.Proto.InputLatency();
						ProtoReader.NoteObject(newInstance, source);
						instance = newInstance;
					}
					{
						uint x = source.ReadUInt32();
						instance.latency = x;
					}
					break;

					case 3:
					if(instance == null) {
						Ocean.Proto.InputLatency newInstance = new Ocean.Proto.InputLatency();
						ProtoReader.NoteObject(newInstance, source);
						instance = newInstance;
					}
					{
						uint x = source.ReadUInt32();
						instance.from_frame = x;
					}
					break;
				}
			}

			// As with every reader here, an empty message yields a newly constructed InputLatency
			// rather than null.
			if(instance == null) {
				Ocean.Proto.InputLatency newInstance = new Ocean.Proto.InputLatency();
				ProtoReader.NoteObject(newInstance, source);
				instance = newInstance;
			}

			return instance;
		}

		/// <summary>
		/// Has the same shape as the other opcode writers, using 78 as the wire number after the
		/// field-1 header.
		/// </summary>
		private static void Write(Ocean.Proto.InputLatency.Opcode value, ProtoWriter dest)
		{
			// First write the field header.
			ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);

			switch(value) {

				case Ocean.Proto.InputLatency.Opcode.OPCODE:
				ProtoWriter.WriteInt32(78, dest);
				return;

				default:
				// Unrecognized value. Throw an exception or something similar to indicate an error
				ProtoWriter.ThrowEnumException(dest, value);
				return;

			}
		}

		/// <summary>
		/// Accepts only 78 from the varint already positioned under the reader; every other number
		/// is passed to ThrowEnumException.
		/// </summary>
		private static Ocean.Proto.InputLatency.Opcode Read(Ocean.Proto.InputLatency.Opcode value, ProtoReader source)
		{
			Ocean.Proto.InputLatency.Opcode returned = default(Ocean.Proto.InputLatency.Opcode);
			int read = source.ReadInt32();

			switch(read) {

				case 78:
				returned = Ocean.Proto.InputLatency.Opcode.OPCODE;
				break;

				default:
				// Unrecognized value. Throw an exception or something similar to indicate an error
				source.ThrowEnumException(typeof(Ocean.Proto.InputLatency.Opcode), read);
				break;

			}
			return returned;
		}

		/// <summary>
		/// Writes an InputUpdate: two repeated float lists, two optional offsets gated by Specified
		/// flags, and turret values. Of the turret values, orientation and pitch are always
		/// written, and the two velocities only when flagged.
		/// </summary>
		private static void Write(Ocean.Proto.InputUpdate instance, ProtoWriter dest)
		{
			// First check the parameter using the data model's . . . model. That
			// should make sure we're not trying to serialize a derived (sub-)type.
			if(instance.GetType() != typeof(Ocean.Proto.InputUpdate)) {
				TypeModel.ThrowUnexpectedSubtype(typeof(Ocean.Proto.InputUpdate), instance.GetType());
			}

			// Write regular fields first, if any. Do this because logic elsewhere may depend on this order.
			// Note that extension fields are usually left for last.
			System.Collections.Generic.List<float> v0 = instance.throttle;
			// A null list writes nothing. Otherwise each element gets its own field-1 header
			// followed by a four-byte Fixed32 float, which is the unpacked form. Three throttle
			// values therefore take 3 × (1 + 4) = 15 bytes.
			if(v0 != null) {
				foreach(float v in v0) {
					ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Fixed32, dest);
					ProtoWriter.WriteSingle(v, dest);
				}
			}

			System.Collections.Generic.List<float> v1 = instance.turning;
			if(v1 != null) {
				foreach(float v in v1) {
					ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, dest);
					ProtoWriter.WriteSingle(v, dest);
				}
			}

			// Offsets are emitted only when their Specified flag is true, which keeps an unset
			// offset apart from one explicitly set to 0. Read sets the flag whenever the field
			// arrives.
			if(instance.throttle_offsetSpecified) {
				int v2 = instance.throttle_offset;
				ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
				// The offset goes out as a plain varint, not a zigzag one, so a negative offset
				// uses the ten-byte encoding of a negative int32.
				ProtoWriter.WriteInt32(v2, dest);
			}

			if(instance.turning_offsetSpecified) {
				int v3 = instance.turning_offset;
				ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
				ProtoWriter.WriteInt32(v3, dest);
			}

			float v4 = instance.turret_orientation;
			// Field numbers jump from 4 to 9. Numbers 5 through 8 have no case in Read, so they
			// land in extension data.
			ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(v4, dest);

			// Unlike turret_orientation, the angular velocity is optional and written only when
			// its flag is set.
			if(instance.turret_angular_velocitySpecified) {
				float v5 = instance.turret_angular_velocity;
				ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Fixed32, dest);
				ProtoWriter.WriteSingle(v5, dest);
			}

			float v6 = instance.turret_pitch;
			ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(v6, dest);

			if(instance.turret_pitch_velocitySpecified) {
				float v7 = instance.turret_pitch_velocity;
				ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Fixed32, dest);
				ProtoWriter.WriteSingle(v7, dest);
			}

			ProtoWriter.AppendExtensionData(instance, dest);
		}

		/// <summary>
		/// Reads an InputUpdate. When the instance already holds a throttle or turning list,
		/// incoming floats are appended to it, so merging extends the existing list rather than
		/// replacing it.
		/// </summary>
		private static Ocean.Proto.InputUpdate Read(Ocean.Proto.InputUpdate instance, ProtoReader source)
		{
			int fieldNumber;
			while((fieldNumber = source.ReadFieldHeader()) > 0) {
				switch(fieldNumber) {
					default:
					if(instance == null) {
						Ocean.Proto.InputUpdate newInstance = new Ocean.Proto.InputUpdate();
						ProtoReader.NoteObject(newInstance, source);
						instance = newInstance;
					}

					source.AppendExtensionData(instance);
					break;

					case 1:
					if(instance == null) {
						Ocean.Proto.InputUpdate newInstance = new Ocean.Proto.InputUpdate();
						ProtoReader.NoteObject(newInstance, source);
						instance = newInstance;
					}
					{
						var dest = instance.throttle;
						if(dest == null) {
							dest = new List<float>();
						}
						// Two encodings are accepted: an unpacked run where each float has its own
						// header, and a packed block whose wire type is String, meaning
						// length-delimited.
						if(source.WireType != ProtoBuf.WireType.String) {
							int lastField = source.FieldNumber;
							// The do/while reads the current float first. TryReadFieldHeader then
							// consumes the next header only if it has the same field number, so
							// consecutive entries are gathered in one pass and a different number
							// is left for the outer loop.
							do {
								dest.Add(source.ReadSingle());
							} while(source.TryReadFieldHeader(lastField));
						} else {
							// In the packed path, StartSubItem reads the length prefix, and
							// HasSubValue returns true while bytes remain in that span, expecting
							// Fixed32 values; a 12-byte block yields three floats. EndSubItem then
							// closes the span and restores the outer limit.
							var token = ProtoReader.StartSubItem(source);
							while(ProtoReader.HasSubValue(ProtoBuf.WireType.Fixed32, source)) {
								dest.Add(source.ReadSingle());
							} ;
							ProtoReader.EndSubItem(token, source);
						}
					}
					break;

					case 2:
					if(instance == null) {
						Ocean.Proto.InputUpdate newInstance = new Ocean.Proto.InputUpdate();
						ProtoReader.NoteObject(newInstance, source);
						instance = newInstance;
					}
					{
						var dest = instance.turning;
						if(dest == null) {
							dest = new List<float>();
						}
						// Turning follows the same two-encoding logic as throttle, with field
						// number 2 as the repeat marker for the unpacked run.
						if(source.WireType != ProtoBuf.WireType.String) {
							int lastField = source.FieldNumber;
							do {
								dest.Add(source.ReadSingle());
							} while(source.TryReadFieldHeader(lastField));
						} else {
							var token = ProtoReader.StartSubItem(source);
							while(ProtoReader.HasSubValue(ProtoBuf.WireType.Fixed32, source)) {
								dest.Add(source.ReadSingle());
							} ;
							ProtoReader.EndSubItem(token, source);
						}
					}
					break;

					case 3:
					if(instance == null) {
						Ocean.Proto.InputUpdate newInstance = new Ocean.Proto.InputUpdate();
						ProtoReader.NoteObject(newInstance, source);
						instance = newInstance;
					}
					{
						int x = source.ReadInt32();
						instance.throttle_offset = x;
						// Setting the flag here means a later Write emits the offset again, even
						// when its value is 0.
						instance.throttle_offsetSpecified = true;
					}
					break;

					case 4:
					if(instance == null) {
						Ocean.Proto.InputUpdate newInstance = new Ocean.Proto.InputUpdate();
						ProtoReader.NoteObject(newInstance, source);
						instance = newInstance;
					}
					{
						int x = source.ReadInt32();
						instance.turning_offset = x;
						instance.turning_offsetSpecified = true;
					}
					break;

					case 9:
					if(instance == null) {
						Ocean.Proto.InputUpdate newInstance = new Ocean.Proto.InputUpdate();
						ProtoReader.NoteObject(newInstance, source);
						instance = newInstance;
					}
					{
						// Turret fields are Fixed32 floats; ReadSingle consumes exactly four
						// bytes, with no varint decoding.
						float x = source.ReadSingle();
						instance.turret_orientation = x;
					}
					break;

					case 10:
					if(instance == null) {
						Ocean.Proto.InputUpdate newInstance = new Ocean.Proto.InputUpdate();
						ProtoReader.NoteObject(newInstance, source);
						instance = newInstance;
					}
					{
						float x = source.ReadSingle();
						instance.turret_angular_velocity = x;
						// Optional turret velocities set their Specified flag, mirroring the
						// writer's gate.
						instance.turret_angular_velocitySpecified = true;
					}
					break;

					case 11:
					if(instance == null) {
						Ocean.Proto.InputUpdate newInstance = new Ocean.Proto.InputUpdate();
						ProtoReader.NoteObject(newInstance, source);
						instance = newInstance;
					}
					{
						float x = source.ReadSingle();
						instance.turret_pitch = x;
					}
					break;

					case 12:
					if(instance == null) {
						Ocean.Proto.InputUpdate newInstance = new Ocean.Proto.InputUpdate();
						ProtoReader.NoteObject(newInstance, source);
						instance = newInstance;
					}
					{
						float x = source.ReadSingle();
						instance.turret_pitch_velocity = x;
						instance.turret_pitch_velocitySpecified = true;
					}
					break;
				}
			}

			if(instance == null) {
				Ocean.Proto.InputUpdate newInstance = new Ocean.Proto.InputUpdate();
				ProtoReader.NoteObject(newInstance, source);
				instance = newInstance;
			}

			return instance;
		}

		/// <summary>
		/// Same pattern as the other opcode writers, with 63 as the wire number.
		/// </summary>
		private static void Write(Ocean.Proto.InputUpdate.Opcode value, ProtoWriter dest)
		{
			// First write the field header.
			ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);

			switch(value) {

				case Ocean.Proto.InputUpdate.Opcode.OPCODE:
				ProtoWriter.WriteInt32(63, dest);
				return;

				default:
				// Unrecognized value. Throw an exception or something similar to indicate an error
				ProtoWriter.ThrowEnumException(dest, value);
				return;

			}
		}

		/// <summary>
		/// Only 63 maps back to OPCODE; any other value is handed to ThrowEnumException.
		/// </summary>
		private static Ocean.Proto.InputUpdate.Opcode Read(Ocean.Proto.InputUpdate.Opcode value, ProtoReader source)
		{
			Ocean.Proto.InputUpdate.Opcode returned = default(Ocean.Proto.InputUpdate.Opcode);
			int read = source.ReadInt32();

			switch(read) {

				case 63:
				returned = Ocean.Proto.InputUpdate.Opcode.OPCODE;
				break;

				default:
				// Unrecognized value. Throw an exception or something similar to indicate an error
				source.ThrowEnumException(typeof(Ocean.Proto.InputUpdate.Opcode), read);
				break;

			}
			return returned;
		}

		/// <summary>
		/// Writes an Inventory: each Item as a length-delimited field-1 entry, followed by slots as
		/// field 2, which is written unconditionally.
		/// </summary>
		private static void Write(Ocean.Proto.Inventory instance, ProtoWriter dest)
		{
			// First check the parameter using the data model's . . . model. That
			// should make sure we're not trying to serialize a derived (sub-)type.
			if(instance.GetType() != typeof(Ocean.Proto.Inventory)) {
				TypeModel.ThrowUnexpectedSubtype(typeof(Ocean.Proto.Inventory), instance.GetType());
			}

			// Write regular fields first, if any. Do this because logic elsewhere may depend on this order.
			// Note that extension fields are usually left for last.
			System.Collections.Generic.List<Ocean.Proto.Item> v0 = instance.items;
			if(v0 != null) {
				foreach(var v in v0) {
					ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
					// StartSubItem reserves room for the nested message's length, and EndSubItem
					// fills it in once the Item has been written. The Start, Write, End order must
					// therefore be kept.
					var token = ProtoWriter.StartSubItem(v, dest);
					// We already have the type object; avoiding GetType() yields a small performance boost.
					Write(v, dest);
					ProtoWriter.EndSubItem(token, dest);
				}
			}

			uint v1 = instance.slots;
			ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteUInt32(v1, dest);

			ProtoWriter.AppendExtensionData(instance, dest);
		}

		private static Ocean.Proto.Inventory Read(Ocean.Proto.Inventory instance, ProtoReader source)
		{
			int fieldNumber;
			while((fieldNumber = source.ReadFieldHeader()) > 0) {
				switch(fieldNumber) {
					default:
					if(instance == null) {
						Ocean.Proto.Inventory newInstance = new Ocean.Proto.Inventory();
						ProtoReader.NoteObject(newInstance, source);
						instance = newInstance;
					}

					source.AppendExtensionData(instance);
					break;

					case 1:
					if(instance == null) {
						Ocean.Proto.Inventory newInstance = new Ocean.Proto.Inventory();
						ProtoReader.NoteObject(newInstance, source);
						instance = newInstance;
					}

					// When the instance already has an items list, newly read Items are appended
					// to it.
					var item1 = instance.items;
					if(item1 == null) {
						item1 = new List<Ocean.Proto.Item>();
					}

					// Each occurrence of field 1 is one Item. The loop continues while the next
					// header is field 1 again, so two adjacent items produce two list entries in a
					// single visit to this case.
					int lastField = source.FieldNumber;
					do {
						var token = ProtoReader.StartSubItem(source);
						// Passing null forces a new Item per element instead of merging
						// consecutive items into one object. The sub-item token bounds the Item
						// reader, so its ReadFieldHeader returns zero at the end of that item.
						var val = Read((Ocean.Proto.Item) null, source);
						ProtoReader.EndSubItem(token, source);
						item1.Add(val);
					} while(source.TryReadFieldHeader(lastField));
					break;

					case 2:
					if(instance == null) {
						Ocean.Proto.Inventory newInstance = new Ocean.Proto.Inventory();
						ProtoReader.NoteObject(newInstance, source);
						instance = newInstance;
					}
					{
						uint x = source.ReadUInt32();
						// slots is a plain unsigned varint; a repeated field 2 overwrites the
						// earlier value.
						instance.slots = x;
					}
					break;
				}
			}

			if(instance == null) {
				Ocean.Proto.Inventory newInstance = new Ocean.Proto.Inventory();
				ProtoReader.NoteObject(newInstance, source);
				instance = newInstance;
			}

			return instance;
		}

		private static void Write(Ocean.Proto.Inventory.Opcode value, ProtoWriter dest)
		{
			// First write the field header.
			ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);

			switch(value) {

				case Ocean.Proto.Inventory.Opcode.OPCODE:
				ProtoWriter.WriteInt32(28, dest);
				return;

				default:
				// Unrecognized value. Throw an exception or something similar to indicate an error
				ProtoWriter.ThrowEnumException(dest, value);
				return;

			}
		}

		private static Ocean.Proto.Inventory.Opcode Read(Ocean.Proto.Inventory.Opcode value, ProtoReader source)
		{
			Ocean.Proto.Inventory.Opcode returned = default(Ocean.Proto.Inventory.Opcode);
			int read = source.ReadInt32();

			switch(read) {

				case 28:
				returned = Ocean.Proto.Inventory.Opcode.OPCODE;
				break;

				default:
				// Unrecognized value. Throw an exception or something similar to indicate an error
				source.ThrowEnumException(typeof(Ocean.Proto.Inventory.Opcode), read);
				break;

			}
			return returned;
		}

		/// <summary>
		/// Writes an InventorySizeChanged whose single field, new_size, always goes out as field 1,
		/// even when it is zero.
		/// </summary>
		private static void Write(Ocean.Proto.InventorySizeChanged instance, ProtoWriter dest)
		{
			// First check the parameter using the data model's . . . model. That
			// should make sure we're not trying to serialize a derived (sub-)type.
			if(instance.GetType() != typeof(Ocean.Proto.InventorySizeChanged)) {
				TypeModel.ThrowUnexpectedSubtype(typeof(Ocean.Proto.InventorySizeChanged), instance.GetType());
			}

			// Write regular fields first, if any. Do this because logic elsewhere may depend on this order.
			// Note that extension fields are usually left for last.
			uint v0 = instance.new_size;
			ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteUInt32(v0, dest);

			ProtoWriter.AppendExtensionData(instance, dest);
		}

		/// <summary>
		/// Reads new_size from field 1 and keeps every other field number as extension data.
		/// </summary>
		private static Ocean.Proto.InventorySizeChanged Read(Ocean.Proto.InventorySizeChanged instance, ProtoReader source)
		{
			int fieldNumber;
			while((fieldNumber = source.ReadFieldHeader()) > 0) {
				switch(fieldNumber) {
					default:
					if(instance == null) {
						Ocean.Proto.InventorySizeChanged newInstance = new Ocean.Proto.InventorySizeChanged();
						ProtoReader.NoteObject(newInstance, source);
						instance = newInstance;
					}

					source.AppendExtensionData(instance);
					break;

					case 1:
					if(instance == null) {
						Ocean.Proto.InventorySizeChanged newInstance = new Ocean.Proto.InventorySizeChanged();
						ProtoReader.NoteObject(newInstance, source);
						instance = newInstance;
					}
					{
						uint x = source.ReadUInt32();
						instance.new_size = x;
					}
					break;
				}
			}

			if(instance == null) {
				Ocean.Proto.InventorySizeChanged newInstance = new Ocean.Proto.InventorySizeChanged();
				ProtoReader.NoteObject(newInstance, source);
				instance = newInstance;
			}

			return instance;
		}

		/// <summary>
		/// Writes the field-1 header and then the fixed wire number 91.
		/// </summary>
		private static void Write(Ocean.Proto.InventorySizeChanged.Opcode value, ProtoWriter dest)
		{
			// First write the field header.
			ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);

			switch(value) {

				case Ocean.Proto.InventorySizeChanged.Opcode.OPCODE:
				ProtoWriter.WriteInt32(91, dest);
				return;

				default:
				// Unrecognized value. Throw an exception or something similar to indicate an error
				ProtoWriter.ThrowEnumException(dest, value);
				return;

			}
		}

		/// <summary>
		/// Maps 91 back to OPCODE and sends every other number to ThrowEnumException.
		/// </summary>
		private static Ocean.Proto.InventorySizeChanged.Opcode Read(Ocean.Proto.InventorySizeChanged.Opcode value, ProtoReader source)
		{
			Ocean.Proto.InventorySizeChanged.Opcode returned = default(Ocean.Proto.InventorySizeChanged.Opcode);
			int read = source.ReadInt32();

			switch(read) {

				case 91:
				returned = Ocean.Proto.InventorySizeChanged.Opcode.OPCODE;
				break;

				default:
				// Unrecognized value. Throw an exception or something similar to indicate an error
				source.ThrowEnumException(typeof(Ocean.Proto.InventorySizeChanged.Opcode), read);
				break;

			}
			return returned;
		}

		/// <summary>
		/// Writes an InviteToGroup: group_type goes through an explicit enum table, then user is
		/// written as an unsigned varint.
		/// </summary>
		private static void Write(Ocean.Proto.InviteToGroup instance, ProtoWriter dest)
		{
			// First check the parameter using the data model's . . . model. That
			// should make sure we're not trying to serialize a derived (sub-)type.
			if(instance.GetType() != typeof(Ocean.Proto.InviteToGroup)) {
				TypeModel.ThrowUnexpectedSubtype(typeof(Ocean.Proto.InviteToGroup), instance.GetType());
			}

			// Write regular fields first, if any. Do this because logic elsewhere may depend on this order.
			// Note that extension fields are usually left for last.
			Ocean.Data.Group.Type v0 = instance.group_type;
			ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			// Wire numbers come from this table, not from the enum's own numeric values: Null is
			// 0, Client 1, Fleet 2, Guild 3 and Global 4. Reordering the enum does not change the
			// wire format, but a new member must be added here or writing it throws.
			switch(v0) {

				case Ocean.Data.Group.Type.Null:
				ProtoWriter.WriteInt32(0, dest);
				break;

				case Ocean.Data.Group.Type.Client:
				ProtoWriter.WriteInt32(1, dest);
				break;

				case Ocean.Data.Group.Type.Fleet:
				ProtoWriter.WriteInt32(2, dest);
				break;

				case Ocean.Data.Group.Type.Guild:
				ProtoWriter.WriteInt32(3, dest);
				break;

				case Ocean.Data.Group.Type.Global:
				ProtoWriter.WriteInt32(4, dest);
				break;

				default:
				// Unrecognized value. Throw an exception or something similar to indicate an error
				ProtoWriter.ThrowEnumException(dest, v0);
				break;
			}

			uint v1 = instance.user;
			ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteUInt32(v1, dest);

			ProtoWriter.AppendExtensionData(instance, dest);
		}

		/// <summary>
		/// Reads an InviteToGroup, decoding field 1 through the inverse of the writer's table and
		/// field 2 as an unsigned varint.
		/// </summary>
		private static Ocean.Proto.InviteToGroup Read(Ocean.Proto.InviteToGroup instance, ProtoReader source)
		{
			int fieldNumber;
			while((fieldNumber = source.ReadFieldHeader()) > 0) {
				switch(fieldNumber) {
					default:
					if(instance == null) {
						Ocean.Proto.InviteToGroup newInstance = new Ocean.Proto.InviteToGroup();
						ProtoReader.NoteObject(newInstance, source);
						instance = newInstance;
					}

					source.AppendExtensionData(instance);
					break;

					case 1:
					if(instance == null) {
						Ocean.Proto.InviteToGroup newInstance = new Ocean.Proto.InviteToGroup();
						ProtoReader.NoteObject(newInstance, source);
						instance = newInstance;
					}
					{
						Ocean.Data.Group.Type val;
						int read = source.ReadInt32();

						// The inverse table: for example, 3 becomes Guild, while 5 is passed to
						// ThrowEnumException.
						switch(read) {

							case 0:
							val = Ocean.Data.Group.Type.Null;
							break;
	
							case 1:
							val = Ocean.Data.Group.Type.Client;
							break;
	
							case 2:
							val = Ocean.Data.Group.Type.Fleet;
							break;
	
							case 3:
							val = Ocean.Data.Group.Type.Guild;
							break;
	
							case 4:
							val = Ocean.Data.Group.Type.Global;
							break;

							default:
							// Unrecognized value. Throw an exception or something similar to indicate an error
							source.ThrowEnumException(typeof(Ocean.Data.Group.Type), read);
							// Gives val a definite value on every path, so the assignment to
							// group_type below is always well formed.
							val = default(Ocean.Data.Group.Type);
							break;
						}

						instance.group_type = val;
					}
					break;

					case 2:
					if(instance == null) {
						Ocean.Proto.InviteToGroup newInstance = new Ocean.Proto.InviteToGroup();
						ProtoReader.NoteObject(newInstance, source);
						instance = newInstance;
					}
					{
						uint x = source.ReadUInt32();
						instance.user = x;
					}
					break;
				}
			}

			if(instance == null) {
				Ocean.Proto.InviteToGroup newInstance = new Ocean.Proto.InviteToGroup();
				ProtoReader.NoteObject(newInstance, source);
				instance = newInstance;
			}

			return instance;
		}

		/// <summary>
		/// Writes the fixed wire number 165. Because it exceeds 127, it takes two varint bytes
		/// after the one-byte header.
		/// </summary>
		private static void Write(Ocean.Proto.InviteToGroup.Opcode value, ProtoWriter dest)
		{
			// First write the field header.
			ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);

			switch(value) {

				case Ocean.Proto.InviteToGroup.Opcode.OPCODE:
				ProtoWriter.WriteInt32(165, dest);
				return;

				default:
				// Unrecognized value. Throw an exception or something similar to indicate an error
				ProtoWriter.ThrowEnumException(dest, value);
				return;

			}
		}

		/// <summary>
		/// Only 165 maps back to OPCODE; other numbers go to ThrowEnumException.
		/// </summary>
		private static Ocean.Proto.InviteToGroup.Opcode Read(Ocean.Proto.InviteToGroup.Opcode value, ProtoReader source)
		{
			Ocean.Proto.InviteToGroup.Opcode returned = default(Ocean.Proto.InviteToGroup.Opcode);
			int read = source.ReadInt32();

			switch(read) {

				case 165:
				returned = Ocean.Proto.InviteToGroup.Opcode.OPCODE;
				break;

				default:
				// Unrecognized value. Throw an exception or something similar to indicate an error
				source.ThrowEnumException(typeof(Ocean.Proto.InviteToGroup.Opcode), read);
				break;

			}
			return returned;
		}

		/// <summary>
		/// Writes an Item. Scalar fields are optional and gated by their Specified flags, while
		/// perks is written whenever its list is non-null.
		/// </summary>
		private static void Write(Ocean.Proto.Item instance, ProtoWriter dest)
		{
			// First check the parameter using the data model's . . . model. That
			// should make sure we're not trying to serialize a derived (sub-)type.
			if(instance.GetType() != typeof(Ocean.Proto.Item)) {
				TypeModel.ThrowUnexpectedSubtype(typeof(Ocean.Proto.Item), instance.GetType());
			}

			// Write regular fields first, if any. Do this because logic elsewhere may depend on this order.
			// Note that extension fields are usually left for last.
			if(instance.transient_idSpecified) {
				uint v0 = instance.transient_id;
				ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
				ProtoWriter.WriteUInt32(v0, dest);
			}

			if(instance.typeSpecified) {
				uint v1 = instance.type;
				ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
				ProtoWriter.WriteUInt32(v1, dest);
			}

			if(instance.xpSpecified) {
				uint v2 = instance.xp;
				ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
				ProtoWriter.WriteUInt32(v2, dest);
			}

			// Perks go out unpacked, with each value getting its own field-4 varint header.
			System.Collections.Generic.List<uint> v3 = instance.perks;
			if(v3 != null) {
				foreach(uint v in v3) {
					ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
					ProtoWriter.WriteUInt32(v, dest);
				}
			}

			if(instance.contextSpecified) {
				int v4 = instance.context;
				// context and index use SignedVariant, which is zigzag encoding, so small
				// negatives stay short. For example, -1 becomes 1 and 1 becomes 2, each one byte,
				// whereas a plain varint of -1 would take ten.
				ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.SignedVariant, dest);
				ProtoWriter.WriteInt32(v4, dest);
			}

			if(instance.indexSpecified) {
				int v5 = instance.index;
				ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.SignedVariant, dest);
				ProtoWriter.WriteInt32(v5, dest);
			}

			// Field numbers skip from 6 to 8. A field 7 in the input is not a known field and is
			// preserved through extension data.
			if(instance.output_xpSpecified) {
				uint v6 = instance.output_xp;
				ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
				ProtoWriter.WriteUInt32(v6, dest);
			}

			ProtoWriter.AppendExtensionData(instance, dest);
		}

		/// <summary>
		/// Reads an Item. Each scalar field also sets its Specified flag, so a re-serialized Item
		/// emits exactly the fields it received.
		/// </summary>
		private static Ocean.Proto.Item Read(Ocean.Proto.Item instance, ProtoReader source)
		{
			int fieldNumber;
			while((fieldNumber = source.ReadFieldHeader()) > 0) {
				switch(fieldNumber) {
					default:
					if(instance == null) {
						Ocean.Proto.Item newInstance = new Ocean.Proto.Item();
						ProtoReader.NoteObject(newInstance, source);
						instance = newInstance;
					}

					source.AppendExtensionData(instance);
					break;

					case 1:
					if(instance == null) {
						Ocean.Proto.Item newInstance = new Ocean.Proto.Item();
						ProtoReader.NoteObject(newInstance, source);
						instance = newInstance;
					}
					{
						uint x = source.ReadUInt32();
						instance.transient_id = x;
						instance.transient_idSpecified = true;
					}
					break;

					case 2:
					if(instance == null) {
						Ocean.Proto.Item newInstance = new Ocean.Proto.Item();
						ProtoReader.NoteObject(newInstance, source);
						instance = newInstance;
					}
					{
						uint x = source.ReadUInt32();
						instance.type = x;
						instance.typeSpecified = true;
					}
					break;

					case 3:
					if(instance == null) {
						Ocean.Proto.Item newInstance = new Ocean.Proto.Item();
						ProtoReader.NoteObject(newInstance, source);
						instance = newInstance;
					}
					{
						uint x = source.ReadUInt32();
						instance.xp = x;
						instance.xpSpecified = true;
					}
					break;

					case 4:
					if(instance == null) {
						Ocean.Proto.Item newInstance = new Ocean.Proto.Item();
						ProtoReader.NoteObject(newInstance, source);
						instance = newInstance;
					}
					{
						var dest = instance.perks;
						if(dest == null) {
							dest = new List<uint>();
						}
						// Perks are accepted either packed, as a length-delimited block of
						// varints, or unpacked, as repeated field-4 entries, using the same
						// approach as the float lists.
						if(source.WireType != ProtoBuf.WireType.String) {
							int lastField = source.FieldNumber;
							do {
								dest.Add(source.ReadUInt32());
							} while(source.TryReadFieldHeader(lastField));
						} else {
							var token = ProtoReader.StartSubItem(source);
							while(ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source)) {
								dest.Add(source.ReadUInt32());
							} ;
							ProtoReader.EndSubItem(token, source);
						}
					}
					break;

					case 5:
					if(instance == null) {
						Ocean.Proto.Item newInstance = new Ocean.Proto.Item();
						ProtoReader.NoteObject(newInstance, source);
						instance = newInstance;
					}
					{
						// Hint turns an incoming Variant wire type into SignedVariant so that
						// ReadInt32 zigzag-decodes the value. Without it, a -1 written by the
						// writer as zigzag 1 would read back as 1.
						source.Hint(ProtoBuf.WireType.SignedVariant);
						int x = source.ReadInt32();
						instance.context = x;
						instance.contextSpecified = true;
					}
					break;

					case 6:
					if(instance == null) {
						Ocean.Proto.Item newInstance = new Ocean.Proto.Item();
						ProtoReader.NoteObject(newInstance, source);
						instance = newInstance;
					}
					{
						// index needs the same zigzag hint as context, since the writer encodes
						// both as SignedVariant.
						source.Hint(ProtoBuf.WireType.SignedVariant);
						int x = source.ReadInt32();
						instance.index = x;
						instance.indexSpecified = true;
					}
					break;

					case 8:
					if(instance == null) {
						Ocean.Proto.Item newInstance = new Ocean.Proto.Item();
						ProtoReader.NoteObject(newInstance, source);
						instance = newInstance;
					}
					{
						uint x = source.ReadUInt32();
						instance.output_xp = x;
						instance.output_xpSpecified = true;
					}
					break;
				}
			}

			if(instance == null) {
				Ocean.Proto.Item newInstance = new Ocean.Proto.Item();
				ProtoReader.NoteObject(newInstance, source);
				instance = newInstance;
			}

			return instance;
		}

		/// <summary>
		/// Writes the field-1 header followed by the fixed wire number 20 for Item's opcode.
		/// </summary>
		private static void Write(Ocean.Proto.Item.Opcode value, ProtoWriter dest)
		{
			// First write the field header.
			ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);

			switch(value) {

				case Ocean.Proto.Item.Opcode.OPCODE:
				ProtoWriter.WriteInt32(20, dest);
				return;

				default:
				// Unrecognized value. Throw an exception or something similar to indicate an error
				ProtoWriter.ThrowEnumException(dest, value);
				return;

			}
		}

		/// <summary>
		/// Maps 20 back to OPCODE and sends anything else to ThrowEnumException.
		/// </summary>
		private static Ocean.Proto.Item.Opcode Read(Ocean.Proto.Item.Opcode value, ProtoReader source)
		{
			Ocean.Proto.Item.Opcode returned = default(Ocean.Proto.Item.Opcode);
			int read = source.ReadInt32();

			switch(read) {

				case 20:
				returned = Ocean.Proto.Item.Opcode.OPCODE;
				break;

				default:
				// Unrecognized value. Throw an exception or something similar to indicate an error
				source.ThrowEnumException(typeof(Ocean.Proto.Item.Opcode), read);
				break;

			}
			return returned;
		}
	}
}
#pragma warning restore CSE0003
