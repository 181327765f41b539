/*
 * Converts a set of message classes and their nested enums to and from the protobuf wire format
 * through protobuf-net's ProtoWriter and ProtoReader. Each message has a Write that rejects
 * subclasses, emits its known fields in field-number order and then appends any unknown fields it
 * kept, and a Read that loops over field headers, creating the instance lazily and merging each
 * value into it. Nested messages go through the matching overload between StartSubItem and
 * EndSubItem, which handle the length prefix and the reader's bounds. Optional scalars carry a
 * Specified flag that decides whether Write emits them and that Read sets when they arrive. Enum
 * values pass through switches that accept only the listed members and throw for any other number.
 */
namespace Ocean.Proto
{
public sealed partial class Serializer : global::ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Writes the enum on its own as field 1 with varint wire type, so the tag byte is 0x08; the
	/// switch accepts only the one listed member, and any other number cast into the enum reaches
	/// ThrowEnumException after the header is already written.
	/// </summary>
	private static void Write(LinkCodeFailure.Opcode obj, global::ProtoBuf.ProtoWriter dest)
	{
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		switch(obj)
		{
			case LinkCodeFailure.Opcode.OPCODE: global::ProtoBuf.ProtoWriter.WriteInt32((int)LinkCodeFailure.Opcode.OPCODE, dest); break;
			default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj); break;
		}
	}

	/// <summary>
	/// Reads one varint as Int32 and accepts it only if it equals the listed member's number; any
	/// other number goes to ThrowEnumException rather than being kept as an unnamed enum value.
	/// </summary>
	private static LinkCodeFailure.Opcode Read(LinkCodeFailure.Opcode value, global::ProtoBuf.ProtoReader source)
	{
		LinkCodeFailure.Opcode result = default(LinkCodeFailure.Opcode);
		var tmp = source.ReadInt32();
		switch(tmp)
		{
			case (int)LinkCodeFailure.Opcode.OPCODE: result = LinkCodeFailure.Opcode.OPCODE; break;
			default: source.ThrowEnumException(typeof(LinkCodeFailure.Opcode), tmp); break;
		}
		return result;
	}
	/// <summary>
	/// Writes only field 1, account_guid, plus any retained unknown fields.
	/// </summary>
	private static void Write(LinkCodeSuccess obj, global::ProtoBuf.ProtoWriter dest)
	{
		var actualType = obj.GetType();
		// Exact type comparison: an instance of a subclass is rejected instead of being written
		// with only the base class's fields.
		if(actualType != typeof(LinkCodeSuccess)) ThrowUnexpectedSubtype(typeof(LinkCodeSuccess), actualType);
		string tmp = obj.account_guid;
		// A null account_guid writes nothing at all, not an empty string, so a reader merging into
		// an existing object keeps whatever guid it already holds.
		if(tmp != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(tmp, dest);
		}
		// Unknown fields captured by an earlier Read are emitted after the known ones, so fields
		// this code does not model survive a read-then-write round trip.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Merges fields from the stream into value; ReadFieldHeader returns 0 at the end of the
	/// message or sub-item, which ends the loop. If field 1 appears twice, the later string
	/// replaces the earlier one.
	/// </summary>
	private static LinkCodeSuccess Read(LinkCodeSuccess value, global::ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		switch(num)
		{
			case 1:
				// The instance is created only once a field actually arrives, and NoteObject
				// registers it with the reader before any field is stored in it.
				if(value == null) { var tmp = new LinkCodeSuccess(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
				string tmp4 = source.ReadString();
				// The null check keeps an existing account_guid instead of overwriting it with
				// null.
				if(tmp4 != null) value.account_guid = tmp4;
				break;
			// Unknown field numbers are not discarded but stored on the object, which Write later
			// appends back out.
			default:
				if(value == null) { var tmp = new LinkCodeSuccess(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
				source.AppendExtensionData(value);
				break;
		}
		// Reached when the stream held no fields at all, so the method never returns null; an
		// empty payload yields a new LinkCodeSuccess with default members.
		if(value == null) { var tmp = new LinkCodeSuccess(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
		return value;
	}

	/// <summary>
	/// Same single-member mapping as the failure opcode: field 1, varint, throw on any other value.
	/// </summary>
	private static void Write(LinkCodeSuccess.Opcode obj, global::ProtoBuf.ProtoWriter dest)
	{
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		switch(obj)
		{
			case LinkCodeSuccess.Opcode.OPCODE: global::ProtoBuf.ProtoWriter.WriteInt32((int)LinkCodeSuccess.Opcode.OPCODE, dest); break;
			default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj); break;
		}
	}

	private static LinkCodeSuccess.Opcode Read(LinkCodeSuccess.Opcode value, global::ProtoBuf.ProtoReader source)
	{
		LinkCodeSuccess.Opcode result = default(LinkCodeSuccess.Opcode);
		var tmp = source.ReadInt32();
		switch(tmp)
		{
			case (int)LinkCodeSuccess.Opcode.OPCODE: result = LinkCodeSuccess.Opcode.OPCODE; break;
			default: source.ThrowEnumException(typeof(LinkCodeSuccess.Opcode), tmp); break;
		}
		return result;
	}
	/// <summary>
	/// Writes the seven LoadMap fields in order 1 to 7, mixing always-written scalars with
	/// sub-messages that are written only when non-null.
	/// </summary>
	private static void Write(LoadMap obj, global::ProtoBuf.ProtoWriter dest)
	{
		var actualType = obj.GetType();
		if(actualType != typeof(LoadMap)) ThrowUnexpectedSubtype(typeof(LoadMap), actualType);
		// map_id and self_client_id have no presence flag and are written every time, even when
		// zero; a zero still costs two bytes, tag 0x08 then 0x00, and self_client_id uses tag
		// 0x10.
		uint tmp = obj.map_id;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteUInt32(tmp, dest);
		uint tmp2 = obj.self_client_id;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteUInt32(tmp2, dest);
		global::Ocean.Proto.ArenaInfo tmp3 = obj.arena_info;
		// arena_info is written only when set, as length-delimited field 3 with tag 0x1A; the
		// token from StartSubItem must be handed back to EndSubItem once the nested Write finishes
		// so the length of the sub-message is recorded.
		if(tmp3 != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken stv3 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp3, dest);
			Write(tmp3, dest);
			global::ProtoBuf.ProtoWriter.EndSubItem(stv3, dest);
		}
		// Both amplitude floats are always written as Fixed32, a 4-byte little-endian value after
		// the tag (0x25 for field 4, 0x2D for field 5), five bytes each even when the float is 0.
		float tmp4 = obj.wave_amplitude_mul;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed32, dest);
		global::ProtoBuf.ProtoWriter.WriteSingle(tmp4, dest);
		float tmp5 = obj.wave_amplitude_add;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Fixed32, dest);
		global::ProtoBuf.ProtoWriter.WriteSingle(tmp5, dest);
		// wave_scale and wave_velocity both use the Vector2 overload and differ only in field
		// number, 6 and 7; a null vector leaves its field out entirely.
		global::Ocean.Proto.Vector2 tmp6 = obj.wave_scale;
		if(tmp6 != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken stv6 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp6, dest);
			Write(tmp6, dest);
			global::ProtoBuf.ProtoWriter.EndSubItem(stv6, dest);
		}
		global::Ocean.Proto.Vector2 tmp7 = obj.wave_velocity;
		if(tmp7 != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken stv7 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp7, dest);
			Write(tmp7, dest);
			global::ProtoBuf.ProtoWriter.EndSubItem(stv7, dest);
		}
		// Any retained unknown fields follow field 7.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Fields may arrive in any order; each case overwrites its member, so for a repeated scalar
	/// field the last occurrence wins, and absent fields keep the values already in value.
	/// </summary>
	private static LoadMap Read(LoadMap value, global::ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		switch(num)
		{
			case 1:
				if(value == null) { var tmp = new LoadMap(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
				uint val0 = source.ReadUInt32();
				value.map_id = val0;
				break;
			case 2:
				if(value == null) { var tmp = new LoadMap(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
				uint val1 = source.ReadUInt32();
				value.self_client_id = val1;
				break;
			case 3:
				if(value == null) { var tmp = new LoadMap(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
				// The current arena_info is passed to the nested Read, so a second occurrence of
				// field 3, or a non-null arena_info on an existing target, is merged into rather
				// than replaced.
				var tgt3 = value.arena_info;
				// StartSubItem limits the reader to the sub-message's length so the nested loop
				// sees end-of-fields at its boundary; EndSubItem restores the outer limit and must
				// run before the next outer header is read.
				global::ProtoBuf.SubItemToken stv = global::ProtoBuf.ProtoReader.StartSubItem(source);
				global::Ocean.Proto.ArenaInfo tmp4 = Read(tgt3, source);
				global::ProtoBuf.ProtoReader.EndSubItem(stv, source);
				tgt3 = tmp4;
				if(tgt3 != null) value.arena_info = tgt3;
				break;
			case 4:
				if(value == null) { var tmp = new LoadMap(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
				// ReadSingle consumes the 4-byte Fixed32 payload that Write produced for this
				// field.
				float val3 = source.ReadSingle();
				value.wave_amplitude_mul = val3;
				break;
			case 5:
				if(value == null) { var tmp = new LoadMap(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
				float val4 = source.ReadSingle();
				value.wave_amplitude_add = val4;
				break;
			case 6:
				if(value == null) { var tmp = new LoadMap(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
				// Same merge pattern as arena_info, for the Vector2 at field 6; field 7 below
				// repeats it for wave_velocity.
				var tgt6 = value.wave_scale;
				global::ProtoBuf.SubItemToken stv6 = global::ProtoBuf.ProtoReader.StartSubItem(source);
				global::Ocean.Proto.Vector2 tmp7 = Read(tgt6, source);
				global::ProtoBuf.ProtoReader.EndSubItem(stv6, source);
				tgt6 = tmp7;
				if(tgt6 != null) value.wave_scale = tgt6;
				break;
			case 7:
				if(value == null) { var tmp = new LoadMap(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
				var tgt7 = value.wave_velocity;
				global::ProtoBuf.SubItemToken stv7 = global::ProtoBuf.ProtoReader.StartSubItem(source);
				global::Ocean.Proto.Vector2 tmp8 = Read(tgt7, source);
				global::ProtoBuf.ProtoReader.EndSubItem(stv7, source);
				tgt7 = tmp8;
				if(tgt7 != null) value.wave_velocity = tgt7;
				break;
			// Fields beyond 7 are kept as extension data so Write can emit them again.
			default:
				if(value == null) { var tmp = new LoadMap(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
				source.AppendExtensionData(value);
				break;
		}
		// An empty LoadMap payload still yields an instance, with map_id 0 and null sub-messages.
		if(value == null) { var tmp = new LoadMap(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
		return value;
	}

	/// <summary>
	/// Writes the LoadMap opcode as field 1; only the single listed member is accepted.
	/// </summary>
	private static void Write(LoadMap.Opcode obj, global::ProtoBuf.ProtoWriter dest)
	{
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		switch(obj)
		{
			case LoadMap.Opcode.OPCODE: global::ProtoBuf.ProtoWriter.WriteInt32((int)LoadMap.Opcode.OPCODE, dest); break;
			default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj); break;
		}
	}

	/// <summary>
	/// Accepts only the one listed opcode number and throws for any other.
	/// </summary>
	private static LoadMap.Opcode Read(LoadMap.Opcode value, global::ProtoBuf.ProtoReader source)
	{
		LoadMap.Opcode result = default(LoadMap.Opcode);
		var tmp = source.ReadInt32();
		switch(tmp)
		{
			case (int)LoadMap.Opcode.OPCODE: result = LoadMap.Opcode.OPCODE; break;
			default: source.ThrowEnumException(typeof(LoadMap.Opcode), tmp); break;
		}
		return result;
	}
	/// <summary>
	/// Writes sender only when flagged, scope always, and message only when non-null.
	/// </summary>
	private static void Write(LocalChat obj, global::ProtoBuf.ProtoWriter dest)
	{
		var actualType = obj.GetType();
		if(actualType != typeof(LocalChat)) ThrowUnexpectedSubtype(typeof(LocalChat), actualType);
		// The flag, not the value, decides presence: a sender of 0 is still sent when
		// senderSpecified is true, and a nonzero sender is dropped when it is false.
		if(obj.senderSpecified)
		{
			uint tmp = obj.sender;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteUInt32(tmp, dest);
		}
		// scope has no presence flag and is always written as field 2 with tag 0x10; only the two
		// listed members pass, and any other value throws.
		LocalChat.Scope tmp2 = obj.scope;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
		switch(tmp2)
		{
			case LocalChat.Scope.SCOPETYPE_PUBLIC_MATCH: global::ProtoBuf.ProtoWriter.WriteInt32((int)LocalChat.Scope.SCOPETYPE_PUBLIC_MATCH, dest); break;
			case LocalChat.Scope.SCOPETYPE_PUBLIC_PARTY: global::ProtoBuf.ProtoWriter.WriteInt32((int)LocalChat.Scope.SCOPETYPE_PUBLIC_PARTY, dest); break;
			default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, tmp2); break;
		}
		string tmp3 = obj.message;
		// A null message is omitted instead of being sent as an empty string.
		if(tmp3 != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(tmp3, dest);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Reads the three LocalChat fields, keeping unknown ones as extension data.
	/// </summary>
	private static LocalChat Read(LocalChat value, global::ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		switch(num)
		{
			case 1:
				if(value == null) { var tmp = new LocalChat(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
				uint val0 = source.ReadUInt32();
				value.sender = val0;
				// Setting the flag together with the value preserves presence, so a decoded
				// sender, even 0, is written again by Write.
				value.senderSpecified = true;
				break;
			case 2:
				if(value == null) { var tmp = new LocalChat(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
				// The scope number is checked inline against the same two members as the
				// standalone Scope reader; an unlisted number throws instead of storing an unnamed
				// value.
				LocalChat.Scope tgt2 = default(LocalChat.Scope);
				var tmp4 = source.ReadInt32();
				switch(tmp4)
				{
					case (int)LocalChat.Scope.SCOPETYPE_PUBLIC_MATCH: tgt2 = LocalChat.Scope.SCOPETYPE_PUBLIC_MATCH; break;
					case (int)LocalChat.Scope.SCOPETYPE_PUBLIC_PARTY: tgt2 = LocalChat.Scope.SCOPETYPE_PUBLIC_PARTY; break;
					default: source.ThrowEnumException(typeof(LocalChat.Scope), tmp4); break;
				}
				value.scope = tgt2;
				break;
			case 3:
				if(value == null) { var tmp = new LocalChat(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
				string tmp5 = source.ReadString();
				// As with account_guid, a null string does not clear an existing message.
				if(tmp5 != null) value.message = tmp5;
				break;
			default:
				if(value == null) { var tmp = new LocalChat(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
				source.AppendExtensionData(value);
				break;
		}
		if(value == null) { var tmp = new LocalChat(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
		return value;
	}

	/// <summary>
	/// Writes the LocalChat opcode as field 1, varint.
	/// </summary>
	private static void Write(LocalChat.Opcode obj, global::ProtoBuf.ProtoWriter dest)
	{
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		switch(obj)
		{
			case LocalChat.Opcode.OPCODE: global::ProtoBuf.ProtoWriter.WriteInt32((int)LocalChat.Opcode.OPCODE, dest); break;
			default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj); break;
		}
	}

	/// <summary>
	/// Accepts only the listed LocalChat opcode number.
	/// </summary>
	private static LocalChat.Opcode Read(LocalChat.Opcode value, global::ProtoBuf.ProtoReader source)
	{
		LocalChat.Opcode result = default(LocalChat.Opcode);
		var tmp = source.ReadInt32();
		switch(tmp)
		{
			case (int)LocalChat.Opcode.OPCODE: result = LocalChat.Opcode.OPCODE; break;
			default: source.ThrowEnumException(typeof(LocalChat.Opcode), tmp); break;
		}
		return result;
	}

	/// <summary>
	/// Writes a Scope on its own at field 1, unlike the inline copy in the LocalChat writer, which
	/// places it at field 2.
	/// </summary>
	private static void Write(LocalChat.Scope obj, global::ProtoBuf.ProtoWriter dest)
	{
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		switch(obj)
		{
			case LocalChat.Scope.SCOPETYPE_PUBLIC_MATCH: global::ProtoBuf.ProtoWriter.WriteInt32((int)LocalChat.Scope.SCOPETYPE_PUBLIC_MATCH, dest); break;
			case LocalChat.Scope.SCOPETYPE_PUBLIC_PARTY: global::ProtoBuf.ProtoWriter.WriteInt32((int)LocalChat.Scope.SCOPETYPE_PUBLIC_PARTY, dest); break;
			default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj); break;
		}
	}

	/// <summary>
	/// Same two-way mapping as the inline check in the LocalChat reader; both lists must be kept in
	/// step when a member is added.
	/// </summary>
	private static LocalChat.Scope Read(LocalChat.Scope value, global::ProtoBuf.ProtoReader source)
	{
		LocalChat.Scope result = default(LocalChat.Scope);
		var tmp = source.ReadInt32();
		switch(tmp)
		{
			case (int)LocalChat.Scope.SCOPETYPE_PUBLIC_MATCH: result = LocalChat.Scope.SCOPETYPE_PUBLIC_MATCH; break;
			case (int)LocalChat.Scope.SCOPETYPE_PUBLIC_PARTY: result = LocalChat.Scope.SCOPETYPE_PUBLIC_PARTY; break;
			default: source.ThrowEnumException(typeof(LocalChat.Scope), tmp); break;
		}
		return result;
	}
	/// <summary>
	/// MapReady has no known fields, so its encoding consists only of extension data kept from an
	/// earlier read; with none, it encodes as zero bytes.
	/// </summary>
	private static void Write(MapReady obj, global::ProtoBuf.ProtoWriter dest)
	{
		var actualType = obj.GetType();
		if(actualType != typeof(MapReady)) ThrowUnexpectedSubtype(typeof(MapReady), actualType);
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Every field number falls to the default case, so all incoming fields are kept as extension
	/// data rather than dropped.
	/// </summary>
	private static MapReady Read(MapReady value, global::ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		switch(num)
		{
			default:
				if(value == null) { var tmp = new MapReady(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
				source.AppendExtensionData(value);
				break;
		}
		// With no fields in the stream, a new MapReady is still returned.
		if(value == null) { var tmp = new MapReady(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
		return value;
	}

	/// <summary>
	/// Writes the IsEmpty enum as field 1; REQUIRED is the only accepted member.
	/// </summary>
	private static void Write(MapReady.IsEmpty obj, global::ProtoBuf.ProtoWriter dest)
	{
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		switch(obj)
		{
			case MapReady.IsEmpty.REQUIRED: global::ProtoBuf.ProtoWriter.WriteInt32((int)MapReady.IsEmpty.REQUIRED, dest); break;
			default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj); break;
		}
	}

	/// <summary>
	/// Accepts only the REQUIRED member's number and throws for any other.
	/// </summary>
	private static MapReady.IsEmpty Read(MapReady.IsEmpty value, global::ProtoBuf.ProtoReader source)
	{
		MapReady.IsEmpty result = default(MapReady.IsEmpty);
		var tmp = source.ReadInt32();
		switch(tmp)
		{
			case (int)MapReady.IsEmpty.REQUIRED: result = MapReady.IsEmpty.REQUIRED; break;
			default: source.ThrowEnumException(typeof(MapReady.IsEmpty), tmp); break;
		}
		return result;
	}

	/// <summary>
	/// Writes the MapReady opcode as field 1, varint.
	/// </summary>
	private static void Write(MapReady.Opcode obj, global::ProtoBuf.ProtoWriter dest)
	{
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		switch(obj)
		{
			case MapReady.Opcode.OPCODE: global::ProtoBuf.ProtoWriter.WriteInt32((int)MapReady.Opcode.OPCODE, dest); break;
			default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj); break;
		}
	}

	/// <summary>
	/// Accepts only the listed MapReady opcode number.
	/// </summary>
	private static MapReady.Opcode Read(MapReady.Opcode value, global::ProtoBuf.ProtoReader source)
	{
		MapReady.Opcode result = default(MapReady.Opcode);
		var tmp = source.ReadInt32();
		switch(tmp)
		{
			case (int)MapReady.Opcode.OPCODE: result = MapReady.Opcode.OPCODE; break;
			default: source.ThrowEnumException(typeof(MapReady.Opcode), tmp); break;
		}
		return result;
	}
	/// <summary>
	/// Writes the single MapTravel field plus any retained unknown fields.
	/// </summary>
	private static void Write(MapTravel obj, global::ProtoBuf.ProtoWriter dest)
	{
		var actualType = obj.GetType();
		if(actualType != typeof(MapTravel)) ThrowUnexpectedSubtype(typeof(MapTravel), actualType);
		// map_id is always written, even when zero; for example map_id 5 encodes as 0x08 0x05.
		uint tmp = obj.map_id;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteUInt32(tmp, dest);
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Reads map_id and retains unknown fields; the last map_id in the stream wins.
	/// </summary>
	private static MapTravel Read(MapTravel value, global::ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		switch(num)
		{
			case 1:
				if(value == null) { var tmp = new MapTravel(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
				uint val0 = source.ReadUInt32();
				value.map_id = val0;
				break;
			default:
				if(value == null) { var tmp = new MapTravel(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
				source.AppendExtensionData(value);
				break;
		}
		if(value == null) { var tmp = new MapTravel(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
		return value;
	}

	/// <summary>
	/// Writes the MapTravel opcode as field 1, varint.
	/// </summary>
	private static void Write(MapTravel.Opcode obj, global::ProtoBuf.ProtoWriter dest)
	{
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		switch(obj)
		{
			case MapTravel.Opcode.OPCODE: global::ProtoBuf.ProtoWriter.WriteInt32((int)MapTravel.Opcode.OPCODE, dest); break;
			default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj); break;
		}
	}

	/// <summary>
	/// Accepts only the listed MapTravel opcode number.
	/// </summary>
	private static MapTravel.Opcode Read(MapTravel.Opcode value, global::ProtoBuf.ProtoReader source)
	{
		MapTravel.Opcode result = default(MapTravel.Opcode);
		var tmp = source.ReadInt32();
		switch(tmp)
		{
			case (int)MapTravel.Opcode.OPCODE: result = MapTravel.Opcode.OPCODE; break;
			default: source.ThrowEnumException(typeof(MapTravel.Opcode), tmp); break;
		}
		return result;
	}
	/// <summary>
	/// Like MapReady, the message has no known fields, so only retained extension data is written.
	/// </summary>
	private static void Write(MatchmakingCanceled obj, global::ProtoBuf.ProtoWriter dest)
	{
		var actualType = obj.GetType();
		if(actualType != typeof(MatchmakingCanceled)) ThrowUnexpectedSubtype(typeof(MatchmakingCanceled), actualType);
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Every field is kept as extension data, and an empty payload still returns a new instance.
	/// </summary>
	private static MatchmakingCanceled Read(MatchmakingCanceled value, global::ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		switch(num)
		{
			default:
				if(value == null) { var tmp = new MatchmakingCanceled(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
				source.AppendExtensionData(value);
				break;
		}
		if(value == null) { var tmp = new MatchmakingCanceled(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
		return value;
	}

	/// <summary>
	/// Writes the MatchmakingCanceled opcode as field 1, varint.
	/// </summary>
	private static void Write(MatchmakingCanceled.Opcode obj, global::ProtoBuf.ProtoWriter dest)
	{
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		switch(obj)
		{
			case MatchmakingCanceled.Opcode.OPCODE: global::ProtoBuf.ProtoWriter.WriteInt32((int)MatchmakingCanceled.Opcode.OPCODE, dest); break;
			default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj); break;
		}
	}

	/// <summary>
	/// Accepts only the listed MatchmakingCanceled opcode number.
	/// </summary>
	private static MatchmakingCanceled.Opcode Read(MatchmakingCanceled.Opcode value, global::ProtoBuf.ProtoReader source)
	{
		MatchmakingCanceled.Opcode result = default(MatchmakingCanceled.Opcode);
		var tmp = source.ReadInt32();
		switch(tmp)
		{
			case (int)MatchmakingCanceled.Opcode.OPCODE: result = MatchmakingCanceled.Opcode.OPCODE; break;
			default: source.ThrowEnumException(typeof(MatchmakingCanceled.Opcode), tmp); break;
		}
		return result;
	}
	/// <summary>
	/// Each of the four floats is guarded by its own Specified flag, so any subset may be sent;
	/// with every flag false only extension data is written.
	/// </summary>
	private static void Write(MatchmakingParams obj, global::ProtoBuf.ProtoWriter dest)
	{
		var actualType = obj.GetType();
		if(actualType != typeof(MatchmakingParams)) ThrowUnexpectedSubtype(typeof(MatchmakingParams), actualType);
		// Example: match_slackSpecified true with match_slack 0.5 emits tag 0x0D, field 1 with
		// Fixed32 type, followed by the four bytes of the float.
		if(obj.match_slackSpecified)
		{
			float tmp = obj.match_slack;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Fixed32, dest);
			global::ProtoBuf.ProtoWriter.WriteSingle(tmp, dest);
		}
		if(obj.match_slack_incrementSpecified)
		{
			float tmp2 = obj.match_slack_increment;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, dest);
			global::ProtoBuf.ProtoWriter.WriteSingle(tmp2, dest);
		}
		if(obj.team_slackSpecified)
		{
			float tmp3 = obj.team_slack;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, dest);
			global::ProtoBuf.ProtoWriter.WriteSingle(tmp3, dest);
		}
		if(obj.team_slack_incrementSpecified)
		{
			float tmp4 = obj.team_slack_increment;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed32, dest);
			global::ProtoBuf.ProtoWriter.WriteSingle(tmp4, dest);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Each float that arrives also sets its Specified flag, so the object read back writes the
	/// same set of fields.
	/// </summary>
	private static MatchmakingParams Read(MatchmakingParams value, global::ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		switch(num)
		{
			case 1:
				if(value == null) { var tmp = new MatchmakingParams(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
				float val0 = source.ReadSingle();
				value.match_slack = val0;
				value.match_slackSpecified = true;
				break;
			case 2:
				if(value == null) { var tmp = new MatchmakingParams(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
				float val2 = source.ReadSingle();
				value.match_slack_increment = val2;
				value.match_slack_incrementSpecified = true;
				break;
			case 3:
				if(value == null) { var tmp = new MatchmakingParams(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
				float val3 = source.ReadSingle();
				value.team_slack = val3;
				value.team_slackSpecified = true;
				break;
			case 4:
				if(value == null) { var tmp = new MatchmakingParams(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
				float val5 = source.ReadSingle();
				value.team_slack_increment = val5;
				value.team_slack_incrementSpecified = true;
				break;
			default:
				if(value == null) { var tmp = new MatchmakingParams(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
				source.AppendExtensionData(value);
				break;
		}
		if(value == null) { var tmp = new MatchmakingParams(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
		return value;
	}

	private static void Write(MatchmakingParams.Opcode obj, global::ProtoBuf.ProtoWriter dest)
	{
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		switch(obj)
		{
			case MatchmakingParams.Opcode.OPCODE: global::ProtoBuf.ProtoWriter.WriteInt32((int)MatchmakingParams.Opcode.OPCODE, dest); break;
			default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj); break;
		}
	}

	private static MatchmakingParams.Opcode Read(MatchmakingParams.Opcode value, global::ProtoBuf.ProtoReader source)
	{
		MatchmakingParams.Opcode result = default(MatchmakingParams.Opcode);
		var tmp = source.ReadInt32();
		switch(tmp)
		{
			case (int)MatchmakingParams.Opcode.OPCODE: result = MatchmakingParams.Opcode.OPCODE; break;
			default: source.ThrowEnumException(typeof(MatchmakingParams.Opcode), tmp); break;
		}
		return result;
	}
	/// <summary>
	/// Writes up to three optional statistics, each present only when its Specified flag is set.
	/// </summary>
	private static void Write(MatchmakingStats obj, global::ProtoBuf.ProtoWriter dest)
	{
		var actualType = obj.GetType();
		if(actualType != typeof(MatchmakingStats)) ThrowUnexpectedSubtype(typeof(MatchmakingStats), actualType);
		if(obj.players_in_queueSpecified)
		{
			// Example: players_in_queue 300 with its flag set encodes as 0x08 0xAC 0x02, because
			// 300 needs two varint bytes.
			uint tmp = obj.players_in_queue;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteUInt32(tmp, dest);
		}
		if(obj.fleets_in_queueSpecified)
		{
			uint tmp2 = obj.fleets_in_queue;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteUInt32(tmp2, dest);
		}
		if(obj.average_wait_timeSpecified)
		{
			// average_wait_time uses Fixed32, tag 0x1D, and always takes four bytes after the tag.
			float tmp3 = obj.average_wait_time;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, dest);
			global::ProtoBuf.ProtoWriter.WriteSingle(tmp3, dest);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// A field present in the stream turns its flag on, but an absent field never turns a flag off,
	/// so merging into an existing object keeps presence from earlier values.
	/// </summary>
	private static MatchmakingStats Read(MatchmakingStats value, global::ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		switch(num)
		{
			case 1:
				if(value == null) { var tmp = new MatchmakingStats(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
				uint val0 = source.ReadUInt32();
				value.players_in_queue = val0;
				value.players_in_queueSpecified = true;
				break;
			case 2:
				if(value == null) { var tmp = new MatchmakingStats(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
				uint val2 = source.ReadUInt32();
				value.fleets_in_queue = val2;
				value.fleets_in_queueSpecified = true;
				break;
			case 3:
				if(value == null) { var tmp = new MatchmakingStats(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
				float val3 = source.ReadSingle();
				value.average_wait_time = val3;
				value.average_wait_timeSpecified = true;
				break;
			default:
				if(value == null) { var tmp = new MatchmakingStats(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
				source.AppendExtensionData(value);
				break;
		}
		if(value == null) { var tmp = new MatchmakingStats(); global::ProtoBuf.ProtoReader.NoteObject(tmp, source); value = tmp; }
		return value;
	}

	/// <summary>
	/// Writes the MatchmakingStats opcode as field 1, varint.
	/// </summary>
	private static void Write(MatchmakingStats.Opcode obj, global::ProtoBuf.ProtoWriter dest)
	{
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		switch(obj)
		{
			case MatchmakingStats.Opcode.OPCODE: global::ProtoBuf.ProtoWriter.WriteInt32((int)MatchmakingStats.Opcode.OPCODE, dest); break;
			default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj); break;
		}
	}

	/// <summary>
	/// Accepts only the listed MatchmakingStats opcode number and throws for any other.
	/// </summary>
	private static MatchmakingStats.Opcode Read(MatchmakingStats.Opcode value, global::ProtoBuf.ProtoReader source)
	{
		MatchmakingStats.Opcode result = default(MatchmakingStats.Opcode);
		var tmp = source.ReadInt32();
		switch(tmp)
		{
			case (int)MatchmakingStats.Opcode.OPCODE: result = MatchmakingStats.Opcode.OPCODE; break;
			default: source.ThrowEnumException(typeof(MatchmakingStats.Opcode), tmp); break;
		}
		return result;
	}
}

}
