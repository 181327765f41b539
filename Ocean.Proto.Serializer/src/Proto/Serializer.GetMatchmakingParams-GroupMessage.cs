/*
 * Encodes and decodes several message types and their enums with the protobuf-net ProtoWriter and
 * ProtoReader: GetPlayerProfile, GroupError, GroupInfo, GroupMembership and GroupMessage, plus
 * their Opcode and Code enums. Each message Write first rejects any runtime subtype. It then emits
 * every field as a header followed by a value, nesting child messages between StartSubItem and
 * EndSubItem and calling the Write overload that matches the child's type. It writes extension
 * data last. Each message Read loops over field headers until none remain, creates its target
 * instance on the first field and registers it with NoteObject, dispatches by field number and
 * keeps unknown fields as extension data. Each enum overload maps members to fixed wire integers
 * and hands any other value to ThrowEnumException.
 */
namespace Ocean.Proto {

	public sealed partial class Serializer : ProtoBuf.Meta.TypeModel {
		/// <summary>
		/// Writes the enum as field 1 with varint wire type. The only accepted member goes out as
		/// 5005, so the bytes are the tag 0x08 (field 1 shifted left by 3, wire type 0) followed by
		/// the varint 0x8D 0x27 (13 with the continuation bit, then 39, since 39*128+13 = 5005).
		/// </summary>
		private static void Write(GetMatchmakingParams.Opcode value, ProtoBuf.ProtoWriter writer) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			switch (value) {
			case GetMatchmakingParams.Opcode.OPCODE:
				ProtoBuf.ProtoWriter.WriteInt32(5005, writer);
				break;
			// Any numeric value not listed above, such as an integer cast into the enum, is
			// reported through ThrowEnumException rather than written.
			default:
				ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
				break;
			}
		}
		/// <summary>
		/// Counterpart of the writer above. The caller has already consumed the field header, so
		/// this reads only the varint payload and maps 5005 back to OPCODE.
		/// </summary>
		private static GetMatchmakingParams.Opcode Read(GetMatchmakingParams.Opcode value, ProtoBuf.ProtoReader reader) {
			GetMatchmakingParams.Opcode result = default(GetMatchmakingParams.Opcode);
			int raw = reader.ReadInt32();
			switch (raw) {
			case 5005:
				result = GetMatchmakingParams.Opcode.OPCODE;
				break;
			// An unknown number such as 5006 goes to ThrowEnumException with the raw value, so the
			// reader never silently returns the default member for it.
			default:
				reader.ThrowEnumException(typeof(GetMatchmakingParams.Opcode), raw);
				break;
			}
			return result;
		}
		/// <summary>
		/// Writes one GetPlayerProfile as field 1 (user_id), followed by any retained extension
		/// data.
		/// </summary>
		private static void Write(GetPlayerProfile obj, ProtoBuf.ProtoWriter writer) {
			// Comparing exact runtime types rejects derived classes, whose extra members would not
			// be encoded. A null obj fails at GetType() before anything is written.
			if (((object)(((object)obj).GetType())) != typeof(GetPlayerProfile)) {
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GetPlayerProfile), ((object)obj).GetType());
			}
			uint userId = obj.user_id;
			// user_id is written even when it is 0. A value of 300 becomes the tag 0x08 followed
			// by the varint 0xAC 0x02.
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(userId, writer);
			// Appending the extension data after the known fields lets unknown fields captured by
			// Read travel through unchanged on the next write.
			ProtoBuf.ProtoWriter.AppendExtensionData(((ProtoBuf.IExtensible)(obj)), writer);
		}
		/// <summary>
		/// Fills obj if one is passed in, otherwise builds a new instance. Reading stops when
		/// ReadFieldHeader returns 0 or less, which marks the end of the current message or
		/// sub-item.
		/// </summary>
		private static GetPlayerProfile Read(GetPlayerProfile obj, ProtoBuf.ProtoReader reader) {
			int field;
			while (((field = reader.ReadFieldHeader()) > 0)) {
				switch (field) {
				case 1: {
					// The instance is created lazily on the first field seen, and NoteObject
					// registers it with the reader before any field is assigned.
					if (((object)(obj)) == null) {
						GetPlayerProfile x_instance = new GetPlayerProfile();
						ProtoBuf.ProtoReader.NoteObject(x_instance, reader);
						obj = x_instance;
					}
					uint userId = reader.ReadUInt32();
					obj.user_id = userId;
					break;
				}
				// Any field number other than 1 is kept as extension data instead of being
				// discarded, so Write can emit it again.
				default: {
					if (((object)(obj)) == null) {
						GetPlayerProfile x_instance = new GetPlayerProfile();
						ProtoBuf.ProtoReader.NoteObject(x_instance, reader);
						obj = x_instance;
					}
					reader.AppendExtensionData(((ProtoBuf.IExtensible)(obj)));
					break;
				}
				}
			}
			// An empty payload never enters the loop, so this still returns a fresh instance
			// rather than null.
			if (((object)(obj)) == null) {
				GetPlayerProfile x_instance = new GetPlayerProfile();
				ProtoBuf.ProtoReader.NoteObject(x_instance, reader);
				obj = x_instance;
			}
			return obj;
		}
		/// <summary>
		/// Same pattern as the other opcode writers. 185 is 128 + 57, so it encodes as the tag 0x08
		/// followed by the varint 0xB9 0x01.
		/// </summary>
		private static void Write(GetPlayerProfile.Opcode value, ProtoBuf.ProtoWriter writer) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			switch (value) {
			case GetPlayerProfile.Opcode.OPCODE:
				ProtoBuf.ProtoWriter.WriteInt32(185, writer);
				break;
			default:
				ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
				break;
			}
		}
		/// <summary>
		/// Reads the varint payload for GetPlayerProfile.Opcode. Only 185 is accepted, and any
		/// other number goes to ThrowEnumException.
		/// </summary>
		private static GetPlayerProfile.Opcode Read(GetPlayerProfile.Opcode value, ProtoBuf.ProtoReader reader) {
			GetPlayerProfile.Opcode result = default(GetPlayerProfile.Opcode);
			int raw = reader.ReadInt32();
			switch (raw) {
			case 185:
				result = GetPlayerProfile.Opcode.OPCODE;
				break;
			default:
				reader.ThrowEnumException(typeof(GetPlayerProfile.Opcode), raw);
				break;
			}
			return result;
		}
		/// <summary>
		/// Writes a GroupError: error as field 1, then an optional localization_id as field 2, then
		/// the extension data.
		/// </summary>
		private static void Write(GroupError obj, ProtoBuf.ProtoWriter writer) {
			if (((object)(((object)obj).GetType())) != typeof(GroupError)) {
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GroupError), ((object)obj).GetType());
			}
			// error is always written. Members map to 0 through 12 in the order listed here, and
			// this table must match the one in Read and in the standalone Code overloads below.
			GroupError.Code error = obj.error;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			switch (error) {
			case GroupError.Code.INVALID:
				ProtoBuf.ProtoWriter.WriteInt32(0, writer);
				break;
			case GroupError.Code.PERMISSION:
				ProtoBuf.ProtoWriter.WriteInt32(1, writer);
				break;
			case GroupError.Code.PIP:
				ProtoBuf.ProtoWriter.WriteInt32(2, writer);
				break;
			case GroupError.Code.INVITE_REDUNDANT:
				ProtoBuf.ProtoWriter.WriteInt32(3, writer);
				break;
			case GroupError.Code.JOIN_REDUNDANT:
				ProtoBuf.ProtoWriter.WriteInt32(4, writer);
				break;
			case GroupError.Code.SPOTLIMIT:
				ProtoBuf.ProtoWriter.WriteInt32(5, writer);
				break;
			case GroupError.Code.JOIN:
				ProtoBuf.ProtoWriter.WriteInt32(6, writer);
				break;
			case GroupError.Code.CATEGORY:
				ProtoBuf.ProtoWriter.WriteInt32(7, writer);
				break;
			case GroupError.Code.GROUP:
				ProtoBuf.ProtoWriter.WriteInt32(8, writer);
				break;
			case GroupError.Code.NAME_TAKEN:
				ProtoBuf.ProtoWriter.WriteInt32(9, writer);
				break;
			case GroupError.Code.SERVICE_UNAVAILABLE:
				ProtoBuf.ProtoWriter.WriteInt32(10, writer);
				break;
			case GroupError.Code.INSUFFICIENT_CURRENCY:
				ProtoBuf.ProtoWriter.WriteInt32(11, writer);
				break;
			case GroupError.Code.INSUFFICIENT_RESOURCES:
				ProtoBuf.ProtoWriter.WriteInt32(12, writer);
				break;
			// A Code value outside the thirteen listed members stops the write through
			// ThrowEnumException.
			default:
				ProtoBuf.ProtoWriter.ThrowEnumException(writer, error);
				break;
			}
			// localization_id is emitted only when the Specified flag is set and the string is
			// non-null. It goes out as the tag 0x12 (field 2, length-delimited wire type) followed
			// by a length-prefixed string.
			if (obj.localization_idSpecified) {
				string localizationId = obj.localization_id;
				if (((object)(localizationId)) != null) {
					ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
					ProtoBuf.ProtoWriter.WriteString(localizationId, writer);
				}
			}
			ProtoBuf.ProtoWriter.AppendExtensionData(((ProtoBuf.IExtensible)(obj)), writer);
		}
		/// <summary>
		/// Decodes a GroupError. The enum field is mapped inline with the same 0 to 12 table that
		/// the writer uses.
		/// </summary>
		private static GroupError Read(GroupError obj, ProtoBuf.ProtoReader reader) {
			// The error local keeps its value across loop passes and is copied into obj only when
			// field 1 appears, so a message without field 1 leaves obj.error at whatever the
			// constructor gave it.
			GroupError.Code error = default(GroupError.Code);
			int field;
			while (((field = reader.ReadFieldHeader()) > 0)) {
				switch (field) {
				case 1: {
					if (((object)(obj)) == null) {
						GroupError x_instance = new GroupError();
						ProtoBuf.ProtoReader.NoteObject(x_instance, reader);
						obj = x_instance;
					}
					// Maps the wire number to a member. For example, raw 9 becomes NAME_TAKEN,
					// while raw 13 goes to ThrowEnumException.
					int raw = reader.ReadInt32();
					switch (raw) {
					case 0:
						error = ((GroupError.Code.INVALID));
						break;
					case 1:
						error = ((GroupError.Code.PERMISSION));
						break;
					case 2:
						error = ((GroupError.Code.PIP));
						break;
					case 3:
						error = ((GroupError.Code.INVITE_REDUNDANT));
						break;
					case 4:
						error = ((GroupError.Code.JOIN_REDUNDANT));
						break;
					case 5:
						error = ((GroupError.Code.SPOTLIMIT));
						break;
					case 6:
						error = ((GroupError.Code.JOIN));
						break;
					case 7:
						error = ((GroupError.Code.CATEGORY));
						break;
					case 8:
						error = ((GroupError.Code.GROUP));
						break;
					case 9:
						error = ((GroupError.Code.NAME_TAKEN));
						break;
					case 10:
						error = ((GroupError.Code.SERVICE_UNAVAILABLE));
						break;
					case 11:
						error = ((GroupError.Code.INSUFFICIENT_CURRENCY));
						break;
					case 12:
						error = ((GroupError.Code.INSUFFICIENT_RESOURCES));
						break;
					default:
						reader.ThrowEnumException(typeof(GroupError.Code), raw);
						break;
					}
					// If field 1 occurs twice, this assignment runs twice and the later value
					// wins.
					obj.error = error;
					break;
				}
				case 2: {
					if (((object)(obj)) == null) {
						GroupError x_instance = new GroupError();
						ProtoBuf.ProtoReader.NoteObject(x_instance, reader);
						obj = x_instance;
					}
					// The string is assigned only when it is non-null, but the Specified flag
					// below is set either way once field 2 has been seen.
					string localizationId = reader.ReadString();
					if (((object)(localizationId)) != null) {
						obj.localization_id = localizationId;
					}
					// Marking the field as specified makes a later Write emit localization_id
					// again, so it survives a read-then-write cycle.
					obj.localization_idSpecified = true;
					break;
				}
				default: {
					if (((object)(obj)) == null) {
						GroupError x_instance = new GroupError();
						ProtoBuf.ProtoReader.NoteObject(x_instance, reader);
						obj = x_instance;
					}
					reader.AppendExtensionData(((ProtoBuf.IExtensible)(obj)));
					break;
				}
				}
			}
			if (((object)(obj)) == null) {
				GroupError x_instance = new GroupError();
				ProtoBuf.ProtoReader.NoteObject(x_instance, reader);
				obj = x_instance;
			}
			return obj;
		}
		/// <summary>
		/// Standalone writer for GroupError.Code. It writes field 1 itself and uses the same 0 to
		/// 12 mapping as the inline switch in Write(GroupError), so the two must be changed
		/// together.
		/// </summary>
		private static void Write(GroupError.Code value, ProtoBuf.ProtoWriter writer) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			switch (value) {
			case GroupError.Code.INVALID:
				ProtoBuf.ProtoWriter.WriteInt32(0, writer);
				break;
			case GroupError.Code.PERMISSION:
				ProtoBuf.ProtoWriter.WriteInt32(1, writer);
				break;
			case GroupError.Code.PIP:
				ProtoBuf.ProtoWriter.WriteInt32(2, writer);
				break;
			case GroupError.Code.INVITE_REDUNDANT:
				ProtoBuf.ProtoWriter.WriteInt32(3, writer);
				break;
			case GroupError.Code.JOIN_REDUNDANT:
				ProtoBuf.ProtoWriter.WriteInt32(4, writer);
				break;
			case GroupError.Code.SPOTLIMIT:
				ProtoBuf.ProtoWriter.WriteInt32(5, writer);
				break;
			case GroupError.Code.JOIN:
				ProtoBuf.ProtoWriter.WriteInt32(6, writer);
				break;
			case GroupError.Code.CATEGORY:
				ProtoBuf.ProtoWriter.WriteInt32(7, writer);
				break;
			case GroupError.Code.GROUP:
				ProtoBuf.ProtoWriter.WriteInt32(8, writer);
				break;
			case GroupError.Code.NAME_TAKEN:
				ProtoBuf.ProtoWriter.WriteInt32(9, writer);
				break;
			case GroupError.Code.SERVICE_UNAVAILABLE:
				ProtoBuf.ProtoWriter.WriteInt32(10, writer);
				break;
			case GroupError.Code.INSUFFICIENT_CURRENCY:
				ProtoBuf.ProtoWriter.WriteInt32(11, writer);
				break;
			case GroupError.Code.INSUFFICIENT_RESOURCES:
				ProtoBuf.ProtoWriter.WriteInt32(12, writer);
				break;
			default:
				ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
				break;
			}
		}
		/// <summary>
		/// Decodes a bare GroupError.Code from a varint whose header the caller has already
		/// consumed.
		/// </summary>
		private static GroupError.Code Read(GroupError.Code value, ProtoBuf.ProtoReader reader) {
			// Starting at INVALID, the member that maps to wire value 0, keeps the result
			// consistent with the table below before any case matches.
			GroupError.Code result = ((GroupError.Code.INVALID));
			int raw = reader.ReadInt32();
			switch (raw) {
			case 0:
				result = ((GroupError.Code.INVALID));
				break;
			case 1:
				result = ((GroupError.Code.PERMISSION));
				break;
			case 2:
				result = ((GroupError.Code.PIP));
				break;
			case 3:
				result = ((GroupError.Code.INVITE_REDUNDANT));
				break;
			case 4:
				result = ((GroupError.Code.JOIN_REDUNDANT));
				break;
			case 5:
				result = ((GroupError.Code.SPOTLIMIT));
				break;
			case 6:
				result = ((GroupError.Code.JOIN));
				break;
			case 7:
				result = ((GroupError.Code.CATEGORY));
				break;
			case 8:
				result = ((GroupError.Code.GROUP));
				break;
			case 9:
				result = ((GroupError.Code.NAME_TAKEN));
				break;
			case 10:
				result = ((GroupError.Code.SERVICE_UNAVAILABLE));
				break;
			case 11:
				result = ((GroupError.Code.INSUFFICIENT_CURRENCY));
				break;
			case 12:
				result = ((GroupError.Code.INSUFFICIENT_RESOURCES));
				break;
			default:
				reader.ThrowEnumException(typeof(GroupError.Code), raw);
				break;
			}
			return result;
		}
		/// <summary>
		/// GroupError.Opcode writes 118 as field 1. Because 118 is under 128, the varint is the
		/// single byte 0x76.
		/// </summary>
		private static void Write(GroupError.Opcode value, ProtoBuf.ProtoWriter writer) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			switch (value) {
			case GroupError.Opcode.OPCODE:
				ProtoBuf.ProtoWriter.WriteInt32(118, writer);
				break;
			default:
				ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
				break;
			}
		}
		/// <summary>
		/// Accepts only 118 and sends any other number to ThrowEnumException.
		/// </summary>
		private static GroupError.Opcode Read(GroupError.Opcode value, ProtoBuf.ProtoReader reader) {
			GroupError.Opcode result = default(GroupError.Opcode);
			int raw = reader.ReadInt32();
			switch (raw) {
			case 118:
				result = GroupError.Opcode.OPCODE;
				break;
			default:
				reader.ThrowEnumException(typeof(GroupError.Opcode), raw);
				break;
			}
			return result;
		}
		/// <summary>
		/// Writes a GroupInfo in field order 1 to 10, then its extension data. Three repeated
		/// fields hold MemberInfo items, and one nested Properties message sits at field 3.
		/// </summary>
		private static void Write(GroupInfo obj, ProtoBuf.ProtoWriter writer) {
			if (((object)(((object)obj).GetType())) != typeof(GroupInfo)) {
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GroupInfo), ((object)obj).GetType());
			}
			ulong group = obj.Group;
			// Group uses Fixed64, so it always takes 8 bytes after the tag 0x09, however small the
			// value is.
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Fixed64, writer);
			ProtoBuf.ProtoWriter.WriteUInt64(group, writer);
			// Each list element gets its own field-2 header (0x12) and length-prefixed body, with
			// no packing. A null or empty list writes nothing, so a reader cannot tell the two
			// apart.
			System.Collections.Generic.List<MemberInfo> members = obj.members;
			if (((object)(members)) != null) {
				System.Collections.Generic.List<MemberInfo>.Enumerator x_enum = members.GetEnumerator();
				while (x_enum.MoveNext()) {
					MemberInfo member = x_enum.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
					// StartSubItem and EndSubItem frame the nested message with its length.
					// Write(member, writer) resolves to the MemberInfo overload by the argument's
					// static type.
					ProtoBuf.SubItemToken memberToken = ProtoBuf.ProtoWriter.StartSubItem(member, writer);
					Write(member, writer);
					ProtoBuf.ProtoWriter.EndSubItem(memberToken, writer);
				}
			}
			// properties is written as field 3 only when it is non-null.
			Ocean.Data.Group.Properties properties = obj.properties;
			if (((object)(properties)) != null) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken propertiesToken = ProtoBuf.ProtoWriter.StartSubItem(properties, writer);
				Write(properties, writer);
				ProtoBuf.ProtoWriter.EndSubItem(propertiesToken, writer);
			}
			// capacity and rating are always written, even when 0, as field 4 and field 5 varints.
			uint capacity = obj.capacity;
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(capacity, writer);
			uint rating = obj.rating;
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(rating, writer);
			// invites follows the same per-element pattern as members, using field 6.
			System.Collections.Generic.List<MemberInfo> invites = obj.invites;
			if (((object)(invites)) != null) {
				System.Collections.Generic.List<MemberInfo>.Enumerator x_enum0 = invites.GetEnumerator();
				while (x_enum0.MoveNext()) {
					MemberInfo invite = x_enum0.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
					ProtoBuf.SubItemToken inviteToken = ProtoBuf.ProtoWriter.StartSubItem(invite, writer);
					Write(invite, writer);
					ProtoBuf.ProtoWriter.EndSubItem(inviteToken, writer);
				}
			}
			// join_requests follows the same per-element pattern, using field 7.
			System.Collections.Generic.List<MemberInfo> joinRequests = obj.join_requests;
			if (((object)(joinRequests)) != null) {
				System.Collections.Generic.List<MemberInfo>.Enumerator x_enum1 = joinRequests.GetEnumerator();
				while (x_enum1.MoveNext()) {
					MemberInfo joinRequest = x_enum1.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
					ProtoBuf.SubItemToken joinRequestToken = ProtoBuf.ProtoWriter.StartSubItem(joinRequest, writer);
					Write(joinRequest, writer);
					ProtoBuf.ProtoWriter.EndSubItem(joinRequestToken, writer);
				}
			}
			// latest_message_sequence, total_invites and total_join_requests are always written,
			// as varint fields 8, 9 and 10.
			uint latestMessageSequence = obj.latest_message_sequence;
			ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(latestMessageSequence, writer);
			uint totalInvites = obj.total_invites;
			ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(totalInvites, writer);
			uint totalJoinRequests = obj.total_join_requests;
			ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(totalJoinRequests, writer);
			// Unknown fields captured on read are appended after all known fields.
			ProtoBuf.ProtoWriter.AppendExtensionData(((ProtoBuf.IExtensible)(obj)), writer);
		}
		/// <summary>
		/// Decodes a GroupInfo, creating the instance on the first field. Repeated fields are read
		/// as runs of consecutive entries.
		/// </summary>
		private static GroupInfo Read(GroupInfo obj, ProtoBuf.ProtoReader reader) {
			int field;
			while (((field = reader.ReadFieldHeader()) > 0)) {
				switch (field) {
				case 1: {
					if (((object)(obj)) == null) {
						GroupInfo x_instance = new GroupInfo();
						ProtoBuf.ProtoReader.NoteObject(x_instance, reader);
						obj = x_instance;
					}
					// Group is read with ReadUInt64 to match the Fixed64 wire type used by the
					// writer.
					ulong group = reader.ReadUInt64();
					obj.Group = group;
					break;
				}
				case 2: {
					if (((object)(obj)) == null) {
						GroupInfo x_instance = new GroupInfo();
						ProtoBuf.ProtoReader.NoteObject(x_instance, reader);
						obj = x_instance;
					}
					System.Collections.Generic.List<MemberInfo> members = obj.members;
					if (((object)(members)) == null) {
						members = new System.Collections.Generic.List<MemberInfo>();
					}
					// The field number of the current entry is saved so the loop below can
					// recognise more entries of the same repeated field.
					int fieldNumber = reader.FieldNumber;
					// The first header has already been read by the outer loop. TryReadFieldHeader
					// consumes the next header only when it carries the same field number, so a
					// different field ends the run and is handled by the next pass of the outer
					// while.
					do {
						System.Collections.Generic.List<MemberInfo> loc_0 = members;
						ProtoBuf.SubItemToken tok = ProtoBuf.ProtoReader.StartSubItem(reader);
						// Passing null makes the MemberInfo reader build a fresh element for each
						// entry, instead of merging entries into a shared object.
						MemberInfo member = Read(((MemberInfo)null), reader);
						ProtoBuf.ProtoReader.EndSubItem(tok, reader);
						loc_0.Add(member);
					} while ((reader.TryReadFieldHeader(fieldNumber)));
					break;
				}
				case 3: {
					if (((object)(obj)) == null) {
						GroupInfo x_instance = new GroupInfo();
						ProtoBuf.ProtoReader.NoteObject(x_instance, reader);
						obj = x_instance;
					}
					// The existing properties object is handed to the nested Read so it can fill
					// that object in. The result replaces the field only when it is non-null.
					Ocean.Data.Group.Properties x_input = obj.properties;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					Ocean.Data.Group.Properties x_result = Read(x_input, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					Ocean.Data.Group.Properties properties = x_result;
					if (((object)(properties)) != null) {
						obj.properties = properties;
					}
					break;
				}
				case 4: {
					if (((object)(obj)) == null) {
						GroupInfo x_instance = new GroupInfo();
						ProtoBuf.ProtoReader.NoteObject(x_instance, reader);
						obj = x_instance;
					}
					uint capacity = reader.ReadUInt32();
					obj.capacity = capacity;
					break;
				}
				case 5: {
					if (((object)(obj)) == null) {
						GroupInfo x_instance = new GroupInfo();
						ProtoBuf.ProtoReader.NoteObject(x_instance, reader);
						obj = x_instance;
					}
					uint rating = reader.ReadUInt32();
					obj.rating = rating;
					break;
				}
				case 6: {
					if (((object)(obj)) == null) {
						GroupInfo x_instance = new GroupInfo();
						ProtoBuf.ProtoReader.NoteObject(x_instance, reader);
						obj = x_instance;
					}
					System.Collections.Generic.List<MemberInfo> invites = obj.invites;
					if (((object)(invites)) == null) {
						invites = new System.Collections.Generic.List<MemberInfo>();
					}
					// Same run-reading pattern as field 2, applied to field 6 entries.
					int fieldNumber = reader.FieldNumber;
					do {
						System.Collections.Generic.List<MemberInfo> loc_0 = invites;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						MemberInfo member = Read(((MemberInfo)null), reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						loc_0.Add(member);
					} while ((reader.TryReadFieldHeader(fieldNumber)));
					break;
				}
				case 7: {
					if (((object)(obj)) == null) {
						GroupInfo x_instance = new GroupInfo();
						ProtoBuf.ProtoReader.NoteObject(x_instance, reader);
						obj = x_instance;
					}
					System.Collections.Generic.List<MemberInfo> joinRequests = obj.join_requests;
					if (((object)(joinRequests)) == null) {
						joinRequests = new System.Collections.Generic.List<MemberInfo>();
					}
					// Same run-reading pattern as field 2, applied to field 7 entries.
					int fieldNumber = reader.FieldNumber;
					do {
						System.Collections.Generic.List<MemberInfo> loc_0 = joinRequests;
						ProtoBuf.SubItemToken tok = ProtoBuf.ProtoReader.StartSubItem(reader);
						MemberInfo member = Read(((MemberInfo)null), reader);
						ProtoBuf.ProtoReader.EndSubItem(tok, reader);
						loc_0.Add(member);
					} while ((reader.TryReadFieldHeader(fieldNumber)));
					break;
				}
				case 8: {
					if (((object)(obj)) == null) {
						GroupInfo x_instance = new GroupInfo();
						ProtoBuf.ProtoReader.NoteObject(x_instance, reader);
						obj = x_instance;
					}
					uint latestMessageSequence = reader.ReadUInt32();
					obj.latest_message_sequence = latestMessageSequence;
					break;
				}
				case 9: {
					if (((object)(obj)) == null) {
						GroupInfo x_instance = new GroupInfo();
						ProtoBuf.ProtoReader.NoteObject(x_instance, reader);
						obj = x_instance;
					}
					uint totalInvites = reader.ReadUInt32();
					obj.total_invites = totalInvites;
					break;
				}
				case 10: {
					if (((object)(obj)) == null) {
						GroupInfo x_instance = new GroupInfo();
						ProtoBuf.ProtoReader.NoteObject(x_instance, reader);
						obj = x_instance;
					}
					uint totalJoinRequests = reader.ReadUInt32();
					obj.total_join_requests = totalJoinRequests;
					break;
				}
				default: {
					if (((object)(obj)) == null) {
						GroupInfo x_instance = new GroupInfo();
						ProtoBuf.ProtoReader.NoteObject(x_instance, reader);
						obj = x_instance;
					}
					reader.AppendExtensionData(((ProtoBuf.IExtensible)(obj)));
					break;
				}
				}
			}
			if (((object)(obj)) == null) {
				GroupInfo x_instance = new GroupInfo();
				ProtoBuf.ProtoReader.NoteObject(x_instance, reader);
				obj = x_instance;
			}
			return obj;
		}
		/// <summary>
		/// GroupInfo.Opcode writes 114 as field 1, which fits in the single varint byte 0x72.
		/// </summary>
		private static void Write(GroupInfo.Opcode value, ProtoBuf.ProtoWriter writer) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			switch (value) {
			case GroupInfo.Opcode.OPCODE:
				ProtoBuf.ProtoWriter.WriteInt32(114, writer);
				break;
			default:
				ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
				break;
			}
		}
		/// <summary>
		/// Accepts only 114 and sends any other number to ThrowEnumException.
		/// </summary>
		private static GroupInfo.Opcode Read(GroupInfo.Opcode value, ProtoBuf.ProtoReader reader) {
			GroupInfo.Opcode result = default(GroupInfo.Opcode);
			int raw = reader.ReadInt32();
			switch (raw) {
			case 114:
				result = GroupInfo.Opcode.OPCODE;
				break;
			default:
				reader.ThrowEnumException(typeof(GroupInfo.Opcode), raw);
				break;
			}
			return result;
		}
		/// <summary>
		/// Writes a GroupMembership as field 1 holding a nested GroupInfo, which is omitted when
		/// info is null, then its extension data.
		/// </summary>
		private static void Write(GroupMembership obj, ProtoBuf.ProtoWriter writer) {
			if (((object)(((object)obj).GetType())) != typeof(GroupMembership)) {
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GroupMembership), ((object)obj).GetType());
			}
			GroupInfo info = obj.info;
			if (((object)(info)) != null) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken infoToken = ProtoBuf.ProtoWriter.StartSubItem(info, writer);
				Write(info, writer);
				ProtoBuf.ProtoWriter.EndSubItem(infoToken, writer);
			}
			ProtoBuf.ProtoWriter.AppendExtensionData(((ProtoBuf.IExtensible)(obj)), writer);
		}
		/// <summary>
		/// Decodes a GroupMembership. Field 1 reuses Read(GroupInfo), and every other field goes to
		/// extension data.
		/// </summary>
		private static GroupMembership Read(GroupMembership obj, ProtoBuf.ProtoReader reader) {
			int field;
			while (((field = reader.ReadFieldHeader()) > 0)) {
				switch (field) {
				case 1: {
					if (((object)(obj)) == null) {
						GroupMembership x_instance = new GroupMembership();
						ProtoBuf.ProtoReader.NoteObject(x_instance, reader);
						obj = x_instance;
					}
					// The current info object is passed in so the nested Read can fill it in. A
					// null result leaves obj.info unchanged.
					GroupInfo x_input = obj.info;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					GroupInfo x_result = Read(x_input, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					GroupInfo info = x_result;
					if (((object)(info)) != null) {
						obj.info = info;
					}
					break;
				}
				default: {
					if (((object)(obj)) == null) {
						GroupMembership x_instance = new GroupMembership();
						ProtoBuf.ProtoReader.NoteObject(x_instance, reader);
						obj = x_instance;
					}
					reader.AppendExtensionData(((ProtoBuf.IExtensible)(obj)));
					break;
				}
				}
			}
			if (((object)(obj)) == null) {
				GroupMembership x_instance = new GroupMembership();
				ProtoBuf.ProtoReader.NoteObject(x_instance, reader);
				obj = x_instance;
			}
			return obj;
		}
		/// <summary>
		/// GroupMembership.Opcode writes 195, which is 128 + 67, as the varint 0xC3 0x01 after the
		/// tag 0x08.
		/// </summary>
		private static void Write(GroupMembership.Opcode value, ProtoBuf.ProtoWriter writer) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			switch (value) {
			case GroupMembership.Opcode.OPCODE:
				ProtoBuf.ProtoWriter.WriteInt32(195, writer);
				break;
			default:
				ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
				break;
			}
		}
		/// <summary>
		/// Accepts only 195 and sends any other number to ThrowEnumException.
		/// </summary>
		private static GroupMembership.Opcode Read(GroupMembership.Opcode value, ProtoBuf.ProtoReader reader) {
			GroupMembership.Opcode result = default(GroupMembership.Opcode);
			int raw = reader.ReadInt32();
			switch (raw) {
			case 195:
				result = GroupMembership.Opcode.OPCODE;
				break;
			default:
				reader.ThrowEnumException(typeof(GroupMembership.Opcode), raw);
				break;
			}
			return result;
		}
		/// <summary>
		/// Writes a GroupMessage: fields 1 to 7 hold the header values, fields 10 to 20 hold the
		/// optional nested parameter blocks, and the extension data comes last.
		/// </summary>
		private static void Write(GroupMessage obj, ProtoBuf.ProtoWriter writer) {
			if (((object)(((object)obj).GetType())) != typeof(GroupMessage)) {
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GroupMessage), ((object)obj).GetType());
			}
			ulong sender = obj.sender;
			// sender and Group are Fixed64 fields 1 and 2, each taking 8 bytes after its tag (0x09
			// and 0x11).
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Fixed64, writer);
			ProtoBuf.ProtoWriter.WriteUInt64(sender, writer);
			ulong group = obj.Group;
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed64, writer);
			ProtoBuf.ProtoWriter.WriteUInt64(group, writer);
			// sequence is always written as a field 3 varint, even when it is 0.
			uint sequence = obj.sequence;
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(sequence, writer);
			// sender_name is emitted only when its Specified flag is set and the string is
			// non-null.
			if (obj.sender_nameSpecified) {
				string senderName = obj.sender_name;
				if (((object)(senderName)) != null) {
					ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
					ProtoBuf.ProtoWriter.WriteString(senderName, writer);
				}
			}
			// historical is always written, with false encoded as the varint 0.
			bool historical = obj.historical;
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteBoolean(historical, writer);
			// timestamp_utc is written as a plain varint, not zig-zag, so any negative value takes
			// the full 10 bytes.
			long timestampUtc = obj.timestamp_utc;
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt64(timestampUtc, writer);
			// allow_rich_text depends only on its Specified flag, so false is still written when
			// the flag is set.
			if (obj.allow_rich_textSpecified) {
				bool allowRichText = obj.allow_rich_text;
				ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteBoolean(allowRichText, writer);
			}
			// Field numbers jump from 7 to 10. Each parameter block from chat (10) to deny (20) is
			// written only when non-null, and several non-null blocks are all written, in
			// field-number order.
			GroupMessage.ChatParams chat = obj.chat;
			if (((object)(chat)) != null) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken chatToken = ProtoBuf.ProtoWriter.StartSubItem(chat, writer);
				Write(chat, writer);
				ProtoBuf.ProtoWriter.EndSubItem(chatToken, writer);
			}
			GroupMessage.InviteParams invite = obj.invite;
			if (((object)(invite)) != null) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken inviteToken = ProtoBuf.ProtoWriter.StartSubItem(invite, writer);
				Write(invite, writer);
				ProtoBuf.ProtoWriter.EndSubItem(inviteToken, writer);
			}
			GroupMessage.JoinParams join = obj.join;
			if (((object)(join)) != null) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken joinToken = ProtoBuf.ProtoWriter.StartSubItem(join, writer);
				Write(join, writer);
				ProtoBuf.ProtoWriter.EndSubItem(joinToken, writer);
			}
			GroupMessage.KickParams kick = obj.kick;
			if (((object)(kick)) != null) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken kickToken = ProtoBuf.ProtoWriter.StartSubItem(kick, writer);
				Write(kick, writer);
				ProtoBuf.ProtoWriter.EndSubItem(kickToken, writer);
			}
			GroupMessage.LeaveParams leave = obj.leave;
			if (((object)(leave)) != null) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken leaveToken = ProtoBuf.ProtoWriter.StartSubItem(leave, writer);
				Write(leave, writer);
				ProtoBuf.ProtoWriter.EndSubItem(leaveToken, writer);
			}
			GroupMessage.OfferParams offer = obj.offer;
			if (((object)(offer)) != null) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken offerToken = ProtoBuf.ProtoWriter.StartSubItem(offer, writer);
				Write(offer, writer);
				ProtoBuf.ProtoWriter.EndSubItem(offerToken, writer);
			}
			GroupMessage.MatchParams match = obj.match;
			if (((object)(match)) != null) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken matchToken = ProtoBuf.ProtoWriter.StartSubItem(match, writer);
				Write(match, writer);
				ProtoBuf.ProtoWriter.EndSubItem(matchToken, writer);
			}
			GroupMessage.OnlineParams online = obj.online;
			if (((object)(online)) != null) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken onlineToken = ProtoBuf.ProtoWriter.StartSubItem(online, writer);
				Write(online, writer);
				ProtoBuf.ProtoWriter.EndSubItem(onlineToken, writer);
			}
			// props uses the same Properties overload as GroupInfo.properties, here as field 18.
			Ocean.Data.Group.Properties props = obj.props;
			if (((object)(props)) != null) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken propsToken = ProtoBuf.ProtoWriter.StartSubItem(props, writer);
				Write(props, writer);
				ProtoBuf.ProtoWriter.EndSubItem(propsToken, writer);
			}
			// flags (field 19) and deny (field 20) follow the same null-skipping nested pattern.
			GroupMessage.MemberFlagsParams flags = obj.flags;
			if (((object)(flags)) != null) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken flagsToken = ProtoBuf.ProtoWriter.StartSubItem(flags, writer);
				Write(flags, writer);
				ProtoBuf.ProtoWriter.EndSubItem(flagsToken, writer);
			}
			GroupMessage.DenyParams deny = obj.deny;
			if (((object)(deny)) != null) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken denyToken = ProtoBuf.ProtoWriter.StartSubItem(deny, writer);
				Write(deny, writer);
				ProtoBuf.ProtoWriter.EndSubItem(denyToken, writer);
			}
			// Unknown fields retained from an earlier read are appended after field 20.
			ProtoBuf.ProtoWriter.AppendExtensionData(((ProtoBuf.IExtensible)(obj)), writer);
		}
	}
}
