/*
 * Static Write/Read pairs convert a series of message classes and their nested enums to and from
 * the protobuf wire format, as part of the partial Serializer type model. Each Write checks the
 * exact runtime type, emits the known fields in field-number order, then appends any extension
 * data that an earlier read kept. Each Read loops over field headers until none remain, creating
 * its target on the first field when none was passed in and registering it with the reader. It
 * dispatches known field numbers and stores unknown ones as extension data. Nested messages go
 * through the matching Write or Read between StartSubItem and EndSubItem, so the overloads call
 * one another by static type.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

namespace Ocean.Proto
{
	public sealed partial class Serializer : TypeModel
	{
		/// <summary>
		/// Reads a bare varint with no field header of its own. The only value accepted is 160; any
		/// other number is rejected through ThrowEnumException.
		/// </summary>
		private static FreeShopSkip.Opcode Read(FreeShopSkip.Opcode a, ProtoReader b)
		{
			FreeShopSkip.Opcode result = default(FreeShopSkip.Opcode);
			global::System.Int32 c = b.ReadInt32();
			if (c == 160)
			{
				result = FreeShopSkip.Opcode.OPCODE;
			}
			else
			{
				b.ThrowEnumException(typeof(FreeShopSkip.Opcode), c);
			}
			return result;
		}
		/// <summary>
		/// Writes user_id as field 1 and status as field 2 unconditionally, so a zero id still
		/// appears on the wire. Name is field 3 and is left out when null.
		/// </summary>
		private static void Write(Friend a, ProtoWriter b)
		{
			// Only an exact Friend is accepted; an instance of a subclass is rejected rather than
			// written as if it were a plain Friend.
			if (a.GetType() != typeof(Friend)) TypeModel.ThrowUnexpectedSubtype(typeof(Friend), a.GetType());
			global::System.UInt32 c = a.user_id;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			ProtoWriter.WriteUInt32(c, b);
			Friend.Status d = a.status;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
			// Status goes on the wire as 1 to 4, in the order InRoom, InMatchmaking, InGarden,
			// Online. Any other enum value throws instead of being written, even though the
			// field-2 header has already been emitted.
			switch (d)
			{
				case Friend.Status.InRoom: 
					ProtoWriter.WriteInt32(1, b);
					break;
				case Friend.Status.InMatchmaking: 
					ProtoWriter.WriteInt32(2, b);
					break;
				case Friend.Status.InGarden: 
					ProtoWriter.WriteInt32(3, b);
					break;
				case Friend.Status.Online: 
					ProtoWriter.WriteInt32(4, b);
					break;
				default: 
					ProtoWriter.ThrowEnumException(b, d);
					break;
			}
			global::System.String e = a.name;
			if (e != null)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, b);
				ProtoWriter.WriteString(e, b);
			}
			// Extension data that Read collected for unknown fields is written back after the
			// known fields, so fields this model does not map survive a read-then-write round
			// trip.
			ProtoWriter.AppendExtensionData(a, b);
		}
		/// <summary>
		/// Merges into a when it is non-null; otherwise creates a Friend on the first field. Fields
		/// absent from the input keep their existing or default values, and a repeated field
		/// overwrites the earlier value.
		/// </summary>
		private static Friend Read(Friend a, ProtoReader b)
		{
			// d lives outside the loop and changes only through a valid status. An unknown number
			// throws before d is stored.
			Friend.Status d = default(Friend.Status);
			global::System.Int32 c;
			// ReadFieldHeader returns 0 or less at the end of the current message or sub-item,
			// which ends the loop.
			while ((c = b.ReadFieldHeader()) > 0)
			{
				switch (c)
				{
					case 1: 
					{
						if (a == null)
						{
							// NoteObject registers the new instance with the reader before its
							// fields are filled in. The same step repeats in every case that can
							// be reached first.
							Friend e = new Friend(); ProtoReader.NoteObject(e, b); a = e;
						}
						global::System.UInt32 f = b.ReadUInt32();
						a.user_id = f;
						continue;
					}
					case 2: 
					{
						if (a == null)
						{
							Friend g = new Friend(); ProtoReader.NoteObject(g, b); a = g;
						}
						global::System.Int32 h = b.ReadInt32();
						// Maps wire values back, for example 3 gives InGarden. Numbers such as 0
						// or 5 are not listed and throw, so an unknown status never reaches
						// a.status.
						switch (h)
						{
							case 1: 
								d = Friend.Status.InRoom;
								break;
							case 2: 
								d = Friend.Status.InMatchmaking;
								break;
							case 3: 
								d = Friend.Status.InGarden;
								break;
							case 4: 
								d = Friend.Status.Online;
								break;
							default: 
								b.ThrowEnumException(typeof(Friend.Status), h);
								break;
						}
						Friend.Status i = d;
						a.status = i;
						continue;
					}
					case 3: 
					{
						if (a == null)
						{
							Friend j = new Friend(); ProtoReader.NoteObject(j, b); a = j;
						}
						global::System.String k = b.ReadString();
						// A null string leaves any existing name in place.
						if (k != null) a.name = k;
						continue;
					}
					// Unrecognized field numbers are kept in the object's extension data instead
					// of being dropped, and Write appends them again later.
					default: 
					{
						if (a == null)
						{
							Friend l = new Friend(); ProtoReader.NoteObject(l, b); a = l;
						}
						b.AppendExtensionData(a);
						continue;
					}
				}
			}
			// Input with no fields at all still yields a fresh Friend, never null, when none was
			// passed in.
			if (a == null)
			{
				Friend m = new Friend(); ProtoReader.NoteObject(m, b); a = m;
			}
			return a;
		}
		/// <summary>
		/// Writes a standalone status under field 1, using the same 1 to 4 mapping as the status
		/// field inside Friend.
		/// </summary>
		private static void Write(Friend.Status a, ProtoWriter b)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			switch (a)
			{
				case Friend.Status.InRoom: 
					ProtoWriter.WriteInt32(1, b);
					break;
				case Friend.Status.InMatchmaking: 
					ProtoWriter.WriteInt32(2, b);
					break;
				case Friend.Status.InGarden: 
					ProtoWriter.WriteInt32(3, b);
					break;
				case Friend.Status.Online: 
					ProtoWriter.WriteInt32(4, b);
					break;
				default: 
					ProtoWriter.ThrowEnumException(b, a);
					break;
			}
		}
		/// <summary>
		/// Reads only the varint value, so the field header must already have been consumed. The
		/// mapping mirrors Write(Friend.Status, ...), and unlisted numbers throw.
		/// </summary>
		private static Friend.Status Read(Friend.Status a, ProtoReader b)
		{
			Friend.Status result = default(Friend.Status);
			global::System.Int32 c = b.ReadInt32();
			switch (c)
			{
				case 1: 
					result = Friend.Status.InRoom;
					break;
				case 2: 
					result = Friend.Status.InMatchmaking;
					break;
				case 3: 
					result = Friend.Status.InGarden;
					break;
				case 4: 
					result = Friend.Status.Online;
					break;
				default: 
					b.ThrowEnumException(typeof(Friend.Status), c);
					break;
			}
			return result;
		}
		/// <summary>
		/// Each list entry becomes its own field-1 record: a length-delimited sub-message whose
		/// body comes from Write(Friend, ...). A null list writes nothing besides extension data.
		/// </summary>
		private static void Write(Friends a, ProtoWriter b)
		{
			if (a.GetType() != typeof(Friends)) TypeModel.ThrowUnexpectedSubtype(typeof(Friends), a.GetType());
			global::System.Collections.Generic.List<Friend> c = a.friends;
			if (c != null)
			{
				foreach (Friend f in c)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.String, b);
					// StartSubItem and EndSubItem bracket the nested body so the writer can frame
					// it with its length. They must stay paired around exactly one Write call.
					SubItemToken d = ProtoWriter.StartSubItem(f, b);
					Write(f, b);
					ProtoWriter.EndSubItem(d, b);
				}
			}
			ProtoWriter.AppendExtensionData(a, b);
		}
		/// <summary>
		/// Friends has one mapped field. Anything other than field 1 goes to extension data, and
		/// empty input still returns a new instance.
		/// </summary>
		private static Friends Read(Friends a, ProtoReader b)
		{
			global::System.Int32 c;
			while ((c = b.ReadFieldHeader()) > 0)
			{
				switch (c)
				{
					case 1: 
					{
						if (a == null)
						{
							Friends d = new Friends(); ProtoReader.NoteObject(d, b); a = d;
						}
						// Entries are read into the list taken from a.friends, or into a new list
						// when that is null.
						global::System.Collections.Generic.List<Friend> e = a.friends;
						if (e == null) e = new global::System.Collections.Generic.List<Friend>();
						// Consecutive field-1 entries are handled in one pass. TryReadFieldHeader
						// advances only when the next header has the same field number; otherwise
						// the outer loop sees that header.
						global::System.Int32 f = b.FieldNumber;
						do
						{
							{
								List<Friend> g = e;
								SubItemToken h = ProtoReader.StartSubItem(b);
								// Each entry is read into a fresh Friend (null target), inside its
								// own sub-item so the inner field loop stops at the end of that
								// entry.
								Friend i = Read((Friend)null, b);
								ProtoReader.EndSubItem(h, b);
								g.Add(i);
							}
						}
						while (b.TryReadFieldHeader(f));
						continue;
					}
					default: 
					{
						if (a == null)
						{
							Friends j = new Friends(); ProtoReader.NoteObject(j, b); a = j;
						}
						b.AppendExtensionData(a);
						continue;
					}
				}
			}
			if (a == null)
			{
				Friends k = new Friends(); ProtoReader.NoteObject(k, b); a = k;
			}
			return a;
		}
		/// <summary>
		/// Opcode enums have a single member. This one is written under field 1 as 144, and any
		/// other value throws.
		/// </summary>
		private static void Write(Friends.Opcode a, ProtoWriter b)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			switch (a)
			{
				case Friends.Opcode.OPCODE: 
					ProtoWriter.WriteInt32(144, b);
					break;
				default: 
					ProtoWriter.ThrowEnumException(b, a);
					break;
			}
		}
		/// <summary>
		/// Accepts only 144, mirroring Write(Friends.Opcode, ...).
		/// </summary>
		private static Friends.Opcode Read(Friends.Opcode a, ProtoReader b)
		{
			Friends.Opcode result = default(Friends.Opcode);
			global::System.Int32 c = b.ReadInt32();
			if (c == 144)
			{
				result = Friends.Opcode.OPCODE;
			}
			else
			{
				b.ThrowEnumException(typeof(Friends.Opcode), c);
			}
			return result;
		}
		/// <summary>
		/// target_id is always written as field 1. Each material id is a separate, unpacked varint
		/// under field 2, in list order.
		/// </summary>
		private static void Write(FuseItems a, ProtoWriter b)
		{
			if (a.GetType() != typeof(FuseItems)) TypeModel.ThrowUnexpectedSubtype(typeof(FuseItems), a.GetType());
			global::System.UInt32 c = a.target_id;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			ProtoWriter.WriteUInt32(c, b);
			global::System.Collections.Generic.List<uint> d = a.material_ids;
			if (d != null)
			{
				foreach (global::System.UInt32 e in d)
				{
					ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
					ProtoWriter.WriteUInt32(e, b);
				}
			}
			ProtoWriter.AppendExtensionData(a, b);
		}
		/// <summary>
		/// Merges into a, or creates a FuseItems on the first field. The repeated ids accept both
		/// the packed and the unpacked encoding.
		/// </summary>
		private static FuseItems Read(FuseItems a, ProtoReader b)
		{
			global::System.Int32 c;
			while ((c = b.ReadFieldHeader()) > 0)
			{
				switch (c)
				{
					case 1: 
					{
						if (a == null)
						{
							FuseItems d = new FuseItems(); ProtoReader.NoteObject(d, b); a = d;
						}
						global::System.UInt32 e = b.ReadUInt32();
						a.target_id = e;
						continue;
					}
					case 2: 
					{
						if (a == null)
						{
							FuseItems f = new FuseItems(); ProtoReader.NoteObject(f, b); a = f;
						}
						global::System.Collections.Generic.List<uint> g = a.material_ids;
						if (g == null) g = new global::System.Collections.Generic.List<uint>();
						// Field 2 may arrive as separate varints (any wire type other than String)
						// or as one length-delimited packed block. For example, ids 5 and 7
						// unpacked are two field-2 varints; packed, they are one field-2 block
						// holding both.
						if (b.WireType != WireType.String)
						{
							global::System.Int32 h = b.FieldNumber;
							do
							{
								g.Add(b.ReadUInt32());
							}
							while (b.TryReadFieldHeader(h));
						}
						else
						{
							SubItemToken i = ProtoReader.StartSubItem(b);
							// HasSubValue stays true while varints remain inside the packed block,
							// so the loop reads until the block's length is used up.
							while (ProtoReader.HasSubValue(WireType.Variant, b))
							{
								g.Add(b.ReadUInt32());
							}
							ProtoReader.EndSubItem(i, b);
						}
						continue;
					}
					default: 
					{
						if (a == null)
						{
							FuseItems j = new FuseItems(); ProtoReader.NoteObject(j, b); a = j;
						}
						b.AppendExtensionData(a);
						continue;
					}
				}
			}
			if (a == null)
			{
				FuseItems k = new FuseItems(); ProtoReader.NoteObject(k, b); a = k;
			}
			return a;
		}
		/// <summary>
		/// Writes the only member as 67 under field 1; other values throw.
		/// </summary>
		private static void Write(FuseItems.Opcode a, ProtoWriter b)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			switch (a)
			{
				case FuseItems.Opcode.OPCODE: 
					ProtoWriter.WriteInt32(67, b);
					break;
				default: 
					ProtoWriter.ThrowEnumException(b, a);
					break;
			}
		}
		/// <summary>
		/// Accepts only 67.
		/// </summary>
		private static FuseItems.Opcode Read(FuseItems.Opcode a, ProtoReader b)
		{
			FuseItems.Opcode result = default(FuseItems.Opcode);
			global::System.Int32 c = b.ReadInt32();
			if (c == 67)
			{
				result = FuseItems.Opcode.OPCODE;
			}
			else
			{
				b.ThrowEnumException(typeof(FuseItems.Opcode), c);
			}
			return result;
		}
		/// <summary>
		/// exp_gain is written as field 1 even when it is zero.
		/// </summary>
		private static void Write(FuseResult a, ProtoWriter b)
		{
			if (a.GetType() != typeof(FuseResult)) TypeModel.ThrowUnexpectedSubtype(typeof(FuseResult), a.GetType());
			global::System.UInt32 c = a.exp_gain;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			ProtoWriter.WriteUInt32(c, b);
			ProtoWriter.AppendExtensionData(a, b);
		}
		/// <summary>
		/// Single-field read. A repeated field 1 overwrites exp_gain, and unknown fields go to
		/// extension data.
		/// </summary>
		private static FuseResult Read(FuseResult a, ProtoReader b)
		{
			global::System.Int32 c;
			while ((c = b.ReadFieldHeader()) > 0)
			{
				switch (c)
				{
					case 1: 
					{
						if (a == null)
						{
							FuseResult d = new FuseResult(); ProtoReader.NoteObject(d, b); a = d;
						}
						global::System.UInt32 e = b.ReadUInt32();
						a.exp_gain = e;
						continue;
					}
					default: 
					{
						if (a == null)
						{
							FuseResult f = new FuseResult(); ProtoReader.NoteObject(f, b); a = f;
						}
						b.AppendExtensionData(a);
						continue;
					}
				}
			}
			if (a == null)
			{
				FuseResult g = new FuseResult(); ProtoReader.NoteObject(g, b); a = g;
			}
			return a;
		}
		/// <summary>
		/// Writes the only member as 73 under field 1; other values throw.
		/// </summary>
		private static void Write(FuseResult.Opcode a, ProtoWriter b)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			switch (a)
			{
				case FuseResult.Opcode.OPCODE: 
					ProtoWriter.WriteInt32(73, b);
					break;
				default: 
					ProtoWriter.ThrowEnumException(b, a);
					break;
			}
		}
		/// <summary>
		/// Accepts only 73.
		/// </summary>
		private static FuseResult.Opcode Read(FuseResult.Opcode a, ProtoReader b)
		{
			FuseResult.Opcode result = default(FuseResult.Opcode);
			global::System.Int32 c = b.ReadInt32();
			if (c == 73)
			{
				result = FuseResult.Opcode.OPCODE;
			}
			else
			{
				b.ThrowEnumException(typeof(FuseResult.Opcode), c);
			}
			return result;
		}
		/// <summary>
		/// Writes the repeated skills (field 1) and events (field 2) as one sub-message per entry,
		/// then the optional self (3) and load_map (4) sub-messages, each skipped when null.
		/// </summary>
		private static void Write(GameTrace a, ProtoWriter b)
		{
			if (a.GetType() != typeof(GameTrace)) TypeModel.ThrowUnexpectedSubtype(typeof(GameTrace), a.GetType());
			global::System.Collections.Generic.List<SkillData> c = a.skills;
			if (c != null)
			{
				foreach (SkillData d in c)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.String, b);
					SubItemToken e = ProtoWriter.StartSubItem(d, b);
					Write(d, b);
					ProtoWriter.EndSubItem(e, b);
				}
			}
			global::System.Collections.Generic.List<GameTrace.Event> f = a.events;
			if (f != null)
			{
				foreach (GameTrace.Event g in f)
				{
					ProtoWriter.WriteFieldHeader(2, WireType.String, b);
					SubItemToken h = ProtoWriter.StartSubItem(g, b);
					Write(g, b);
					ProtoWriter.EndSubItem(h, b);
				}
			}
			Self i = a.self;
			if (i != null)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, b);
				SubItemToken j = ProtoWriter.StartSubItem(i, b);
				Write(i, b);
				ProtoWriter.EndSubItem(j, b);
			}
			LoadMap k = a.load_map;
			if (k != null)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.String, b);
				SubItemToken l = ProtoWriter.StartSubItem(k, b);
				Write(k, b);
				ProtoWriter.EndSubItem(l, b);
			}
			ProtoWriter.AppendExtensionData(a, b);
		}
		/// <summary>
		/// Dispatches four field numbers. The two lists use the same consecutive-run reading as
		/// Friends, and the two single sub-messages merge into existing values.
		/// </summary>
		private static GameTrace Read(GameTrace a, ProtoReader b)
		{
			global::System.Int32 c;
			while ((c = b.ReadFieldHeader()) > 0)
			{
				switch (c)
				{
					case 1: 
					{
						if (a == null)
						{
							GameTrace d = new GameTrace(); ProtoReader.NoteObject(d, b); a = d;
						}
						global::System.Collections.Generic.List<SkillData> e = a.skills;
						if (e == null) e = new global::System.Collections.Generic.List<SkillData>();
						global::System.Int32 f = b.FieldNumber;
						do
						{
							{
								List<SkillData> g = e;
								SubItemToken h = ProtoReader.StartSubItem(b);
								// Each skill is a fresh SkillData, read inside its own sub-item
								// bounds.
								SkillData i = Read((SkillData)null, b);
								ProtoReader.EndSubItem(h, b);
								g.Add(i);
							}
						}
						while (b.TryReadFieldHeader(f));
						continue;
					}
					case 2: 
					{
						if (a == null)
						{
							GameTrace j = new GameTrace(); ProtoReader.NoteObject(j, b); a = j;
						}
						global::System.Collections.Generic.List<GameTrace.Event> k = a.events;
						if (k == null) k = new global::System.Collections.Generic.List<GameTrace.Event>();
						global::System.Int32 l = b.FieldNumber;
						do
						{
							{
								List<GameTrace.Event> m = k;
								SubItemToken n = ProtoReader.StartSubItem(b);
								// Each event is a fresh GameTrace.Event, read by the Event
								// overload below.
								GameTrace.Event o = Read((GameTrace.Event)null, b);
								ProtoReader.EndSubItem(n, b);
								m.Add(o);
							}
						}
						while (b.TryReadFieldHeader(l));
						continue;
					}
					case 3: 
					{
						if (a == null)
						{
							GameTrace p = new GameTrace(); ProtoReader.NoteObject(p, b); a = p;
						}
						// The current self is passed in, so a repeated field 3 merges into the
						// same object instead of replacing it. A null result leaves a.self
						// unchanged.
						Self q = a.self;
						{
							SubItemToken r = ProtoReader.StartSubItem(b);
							Self s = Read(q, b);
							ProtoReader.EndSubItem(r, b);
							Self t = s;
							if (t != null) a.self = t;
						}
						continue;
					}
					case 4: 
					{
						if (a == null)
						{
							GameTrace u = new GameTrace(); ProtoReader.NoteObject(u, b); a = u;
						}
						// load_map follows the same merge rule as self: the existing value is read
						// into, and only a non-null result is stored.
						LoadMap v = a.load_map;
						{
							SubItemToken w = ProtoReader.StartSubItem(b);
							LoadMap x = Read(v, b);
							ProtoReader.EndSubItem(w, b);
							LoadMap y = x;
							if (y != null) a.load_map = y;
						}
						continue;
					}
					default: 
					{
						if (a == null)
						{
							GameTrace z = new GameTrace(); ProtoReader.NoteObject(z, b); a = z;
						}
						b.AppendExtensionData(a);
						continue;
					}
				}
			}
			if (a == null)
			{
				GameTrace a1 = new GameTrace(); ProtoReader.NoteObject(a1, b); a = a1;
			}
			return a;
		}
		/// <summary>
		/// phys_update and item_activate are optional sub-messages written only when set. frame is
		/// always written as field 3, after them.
		/// </summary>
		private static void Write(GameTrace.Event a, ProtoWriter b)
		{
			if (a.GetType() != typeof(GameTrace.Event)) TypeModel.ThrowUnexpectedSubtype(typeof(GameTrace.Event), a.GetType());
			PhysUpdate c = a.phys_update;
			if (c != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, b);
				SubItemToken d = ProtoWriter.StartSubItem(c, b);
				Write(c, b);
				ProtoWriter.EndSubItem(d, b);
			}
			ItemActivate e = a.item_activate;
			if (e != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, b);
				SubItemToken f = ProtoWriter.StartSubItem(e, b);
				Write(e, b);
				ProtoWriter.EndSubItem(f, b);
			}
			global::System.UInt32 g = a.frame;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
			ProtoWriter.WriteUInt32(g, b);
			ProtoWriter.AppendExtensionData(a, b);
		}
		/// <summary>
		/// Fields are accepted in any order. An event carrying both field 1 and field 2 keeps both,
		/// since neither case clears the other.
		/// </summary>
		private static GameTrace.Event Read(GameTrace.Event a, ProtoReader b)
		{
			global::System.Int32 c;
			while ((c = b.ReadFieldHeader()) > 0)
			{
				switch (c)
				{
					case 1: 
					{
						if (a == null)
						{
							GameTrace.Event h = new GameTrace.Event(); ProtoReader.NoteObject(h, b); a = h;
						}
						PhysUpdate i = a.phys_update;
						{
							SubItemToken j = ProtoReader.StartSubItem(b);
							// Passing the existing phys_update lets repeated field-1 records merge
							// their fields into one object.
							PhysUpdate k = Read(i, b);
							ProtoReader.EndSubItem(j, b);
							PhysUpdate l = k;
							if (l != null) a.phys_update = l;
						}
						continue;
					}
					case 2: 
					{
						if (a == null)
						{
							GameTrace.Event m = new GameTrace.Event(); ProtoReader.NoteObject(m, b); a = m;
						}
						ItemActivate n = a.item_activate;
						{
							SubItemToken o = ProtoReader.StartSubItem(b);
							ItemActivate p = Read(n, b);
							ProtoReader.EndSubItem(o, b);
							ItemActivate q = p;
							if (q != null) a.item_activate = q;
						}
						continue;
					}
					case 3: 
					{
						if (a == null)
						{
							GameTrace.Event r = new GameTrace.Event(); ProtoReader.NoteObject(r, b); a = r;
						}
						global::System.UInt32 s = b.ReadUInt32();
						a.frame = s;
						continue;
					}
					default: 
					{
						if (a == null)
						{
							GameTrace.Event t = new GameTrace.Event(); ProtoReader.NoteObject(t, b); a = t;
						}
						b.AppendExtensionData(a);
						continue;
					}
				}
			}
			if (a == null)
			{
				GameTrace.Event u = new GameTrace.Event(); ProtoReader.NoteObject(u, b); a = u;
			}
			return a;
		}
		/// <summary>
		/// GenerateLinkCode has no mapped fields, so its body consists only of extension data.
		/// </summary>
		private static void Write(GenerateLinkCode a, ProtoWriter b)
		{
			if (a.GetType() != typeof(GenerateLinkCode)) TypeModel.ThrowUnexpectedSubtype(typeof(GenerateLinkCode), a.GetType());
			ProtoWriter.AppendExtensionData(a, b);
		}
		/// <summary>
		/// Every field header found is treated as unknown. AppendExtensionData consumes that
		/// field's value and stores it on the instance.
		/// </summary>
		private static GenerateLinkCode Read(GenerateLinkCode a, ProtoReader b)
		{
			while (b.ReadFieldHeader() > 0)
			{
				if (a == null)
				{
					GenerateLinkCode d = new GenerateLinkCode(); ProtoReader.NoteObject(d, b); a = d;
				}
				b.AppendExtensionData(a);
			}
			if (a == null)
			{
				GenerateLinkCode e = new GenerateLinkCode(); ProtoReader.NoteObject(e, b); a = e;
			}
			return a;
		}
		/// <summary>
		/// Writes the only member as 225 under field 1; other values throw.
		/// </summary>
		private static void Write(GenerateLinkCode.Opcode a, ProtoWriter b)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			switch (a)
			{
				case GenerateLinkCode.Opcode.OPCODE: 
					ProtoWriter.WriteInt32(225, b);
					break;
				default: 
					ProtoWriter.ThrowEnumException(b, a);
					break;
			}
		}
		/// <summary>
		/// Accepts only 225.
		/// </summary>
		private static GenerateLinkCode.Opcode Read(GenerateLinkCode.Opcode a, ProtoReader b)
		{
			GenerateLinkCode.Opcode result = default(GenerateLinkCode.Opcode);
			global::System.Int32 c = b.ReadInt32();
			if (c == 225)
			{
				result = GenerateLinkCode.Opcode.OPCODE;
			}
			else
			{
				b.ThrowEnumException(typeof(GenerateLinkCode.Opcode), c);
			}
			return result;
		}
		/// <summary>
		/// No mapped fields: only previously kept extension data is written.
		/// </summary>
		private static void Write(GetDatabaseInfo a, ProtoWriter b)
		{
			if (a.GetType() != typeof(GetDatabaseInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(GetDatabaseInfo), a.GetType());
			ProtoWriter.AppendExtensionData(a, b);
		}
		/// <summary>
		/// Same pattern as GenerateLinkCode: all fields become extension data, and empty input
		/// yields a new instance.
		/// </summary>
		private static GetDatabaseInfo Read(GetDatabaseInfo a, ProtoReader b)
		{
			while (b.ReadFieldHeader() > 0)
			{
				if (a == null)
				{
					GetDatabaseInfo d = new GetDatabaseInfo(); ProtoReader.NoteObject(d, b); a = d;
				}
				b.AppendExtensionData(a);
			}
			if (a == null)
			{
				GetDatabaseInfo e = new GetDatabaseInfo(); ProtoReader.NoteObject(e, b); a = e;
			}
			return a;
		}
		/// <summary>
		/// Writes the only member as 5000 under field 1. It still fits a varint, taking two bytes.
		/// </summary>
		private static void Write(GetDatabaseInfo.Opcode a, ProtoWriter b)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			switch (a)
			{
				case GetDatabaseInfo.Opcode.OPCODE: 
					ProtoWriter.WriteInt32(5000, b);
					break;
				default: 
					ProtoWriter.ThrowEnumException(b, a);
					break;
			}
		}
		/// <summary>
		/// Accepts only 5000.
		/// </summary>
		private static GetDatabaseInfo.Opcode Read(GetDatabaseInfo.Opcode a, ProtoReader b)
		{
			GetDatabaseInfo.Opcode result = default(GetDatabaseInfo.Opcode);
			global::System.Int32 c = b.ReadInt32();
			if (c == 5000)
			{
				result = GetDatabaseInfo.Opcode.OPCODE;
			}
			else
			{
				b.ThrowEnumException(typeof(GetDatabaseInfo.Opcode), c);
			}
			return result;
		}
		/// <summary>
		/// Group is written as a Fixed64 field, so it always takes 8 bytes after the header
		/// regardless of its size, unlike the varint fields elsewhere.
		/// </summary>
		private static void Write(GetGuildInfo a, ProtoWriter b)
		{
			if (a.GetType() != typeof(GetGuildInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(GetGuildInfo), a.GetType());
			global::System.UInt64 c = a.Group;
			ProtoWriter.WriteFieldHeader(1, WireType.Fixed64, b);
			ProtoWriter.WriteUInt64(c, b);
			ProtoWriter.AppendExtensionData(a, b);
		}
		private static GetGuildInfo Read(GetGuildInfo a, ProtoReader b)
		{
			global::System.Int32 c;
			while ((c = b.ReadFieldHeader()) > 0)
			{
				switch (c)
				{
					case 1: 
					{
						if (a == null)
						{
							GetGuildInfo d = new GetGuildInfo(); ProtoReader.NoteObject(d, b); a = d;
						}
						// ReadUInt64 decodes according to the wire type of the header just read,
						// so the Fixed64 form from Write is read back as its 8 bytes.
						global::System.UInt64 e = b.ReadUInt64();
						a.Group = e;
						continue;
					}
					default: 
					{
						if (a == null)
						{
							GetGuildInfo f = new GetGuildInfo(); ProtoReader.NoteObject(f, b); a = f;
						}
						b.AppendExtensionData(a);
						continue;
					}
				}
			}
			if (a == null)
			{
				GetGuildInfo g = new GetGuildInfo(); ProtoReader.NoteObject(g, b); a = g;
			}
			return a;
		}
		/// <summary>
		/// Writes the only member as 162 under field 1; other values throw.
		/// </summary>
		private static void Write(GetGuildInfo.Opcode a, ProtoWriter b)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			switch (a)
			{
				case GetGuildInfo.Opcode.OPCODE: 
					ProtoWriter.WriteInt32(162, b);
					break;
				default: 
					ProtoWriter.ThrowEnumException(b, a);
					break;
			}
		}
		/// <summary>
		/// Accepts only 162.
		/// </summary>
		private static GetGuildInfo.Opcode Read(GetGuildInfo.Opcode a, ProtoReader b)
		{
			GetGuildInfo.Opcode result = default(GetGuildInfo.Opcode);
			global::System.Int32 c = b.ReadInt32();
			if (c == 162)
			{
				result = GetGuildInfo.Opcode.OPCODE;
			}
			else
			{
				b.ThrowEnumException(typeof(GetGuildInfo.Opcode), c);
			}
			return result;
		}
		/// <summary>
		/// GetMatchmakingParams has no mapped fields; only the exact type is accepted, and only its
		/// extension data is written.
		/// </summary>
		private static void Write(GetMatchmakingParams a, ProtoWriter b)
		{
			if (a.GetType() != typeof(GetMatchmakingParams)) TypeModel.ThrowUnexpectedSubtype(typeof(GetMatchmakingParams), a.GetType());
			ProtoWriter.AppendExtensionData(a, b);
		}
		/// <summary>
		/// Every field read is stored as extension data. A null a with empty input still returns a
		/// new, registered instance.
		/// </summary>
		private static GetMatchmakingParams Read(GetMatchmakingParams a, ProtoReader b)
		{
			while (b.ReadFieldHeader() > 0)
			{
				if (a == null)
				{
					GetMatchmakingParams d = new GetMatchmakingParams(); ProtoReader.NoteObject(d, b); a = d;
				}
				b.AppendExtensionData(a);
			}
			if (a == null)
			{
				GetMatchmakingParams e = new GetMatchmakingParams(); ProtoReader.NoteObject(e, b); a = e;
			}
			return a;
		}
	}

}
