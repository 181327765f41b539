/*
 * Encodes and decodes a group of protocol buffer messages and their opcode enums with
 * protobuf-net's ProtoWriter and ProtoReader primitives, as part of the Serializer type model.
 * Every message Write here first rejects subclasses, then emits its known fields with headers in
 * field-number order, and ends by appending any unknown fields the object kept from an earlier
 * read. The message Reads loop over field headers until the current message ends, create the
 * instance on first use, register it with the reader and fill it; unrecognized field numbers are
 * kept as extension data. Nested messages are bracketed by StartSubItem/EndSubItem tokens that
 * must pair up in order. Each Opcode enum accepts exactly one value and raises an enum exception
 * for any other.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
namespace Ocean.Proto
{
	public sealed partial class Serializer : TypeModel
	{
		/// <summary>
		/// Writes the opcode as field 1 with the varint wire type, and 171 is the only value
		/// accepted. Trace: the header byte is (1&lt;&lt;3)|0 = 0x08, and 171 splits into the 7-bit
		/// groups 0x2B and 0x01, giving the bytes 08 AB 01. For any other value the header has
		/// already been written when ThrowEnumException is reached.
		/// </summary>
		private static void Write(BuffEnded.Opcode a, ProtoWriter b)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			if (a != (BuffEnded.Opcode)171)
			{
				ProtoWriter.ThrowEnumException(b, a);
			}
			else
			{
				ProtoWriter.WriteInt32(171, b);
			}
		}
		/// <summary>
		/// Reads only the value, without a field header, so the caller must already have consumed
		/// the header; Write, by contrast, emits its own. Any number other than 171 is passed to
		/// ThrowEnumException.
		/// </summary>
		private static BuffEnded.Opcode Read(BuffEnded.Opcode a, ProtoReader b)
		{
			BuffEnded.Opcode result = default(BuffEnded.Opcode);
			int num = b.ReadInt32();
			if (num != 171)
			{
				b.ThrowEnumException(typeof(BuffEnded.Opcode), num);
			}
			else
			{
				result = (BuffEnded.Opcode)171;
			}
			return result;
		}
		private static void Write(BundledMessage a, ProtoWriter b)
		{
			// The exact-type comparison means a derived instance is rejected instead of being
			// written with only its base-class fields.
			if (((object)a).GetType() != typeof(BundledMessage))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(BundledMessage), ((object)a).GetType());
			}
			// opcode is written even when it is zero, so field 1 is present in every encoding of
			// this message.
			uint opcode = a.opcode;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			ProtoWriter.WriteUInt32(opcode, b);
			byte[] data = a.Data;
			// Data is left out when null, but an empty array still writes the header and a zero
			// length. Example: opcode 5 and Data {1,2,3} encode as 08 05 12 03 01 02 03, where
			// 0x12 is field 2 with the length-delimited wire type.
			if (data != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, b);
				ProtoWriter.WriteBytes(data, b);
			}
			// Puts the unknown fields stored by an earlier Read back into the output after the
			// known ones, so a round trip keeps fields this code does not model.
			ProtoWriter.AppendExtensionData(a, b);
		}
		/// <summary>
		/// Merges into a when a caller passes one; otherwise it builds a new instance when the
		/// first field arrives. ReadFieldHeader returns 0 at the end of the current message or
		/// sub-item, and that ends the loop.
		/// </summary>
		private static BundledMessage Read(BundledMessage a, ProtoReader b)
		{
			int num;
			while ((num = b.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
					if (a == null)
					{
						BundledMessage ob2 = (a = new BundledMessage());
						// NoteObject registers the new instance with the reader right after
						// creation, before any of its fields are filled.
						ProtoReader.NoteObject(ob2, b);
					}
					a.opcode = b.ReadUInt32();
					break;
				case 2:
				{
					if (a == null)
					{
						BundledMessage ob = (a = new BundledMessage());
						ProtoReader.NoteObject(ob, b);
					}
					// AppendBytes joins the incoming bytes onto any already in Data. If field 2
					// appears twice, or a merges into an object that already has Data, the result
					// is the concatenation and not only the last occurrence.
					byte[] array = ProtoReader.AppendBytes(a.Data, b);
					if (array != null)
					{
						a.Data = array;
					}
					break;
				}
				// Unknown field numbers are stored on the object instead of being skipped, which
				// is what lets Write emit them again later.
				default:
					if (a == null)
					{
						BundledMessage ob3 = (a = new BundledMessage());
						ProtoReader.NoteObject(ob3, b);
					}
					b.AppendExtensionData(a);
					break;
				}
			}
			// A zero-length message has no fields, so this fallback keeps the result non-null even
			// for empty input.
			if (a == null)
			{
				BundledMessage ob4 = (a = new BundledMessage());
				ProtoReader.NoteObject(ob4, b);
			}
			return a;
		}
		/// <summary>
		/// The message has no known fields. Only extension data is written, so a freshly built
		/// instance encodes to zero bytes.
		/// </summary>
		private static void Write(BuyDailyQuest a, ProtoWriter b)
		{
			if (((object)a).GetType() != typeof(BuyDailyQuest))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(BuyDailyQuest), ((object)a).GetType());
			}
			ProtoWriter.AppendExtensionData(a, b);
		}
		/// <summary>
		/// With no known fields there is no switch, and every field that is read goes into
		/// extension data.
		/// </summary>
		private static BuyDailyQuest Read(BuyDailyQuest a, ProtoReader b)
		{
			int num;
			while ((num = b.ReadFieldHeader()) > 0)
			{
				if (a == null)
				{
					BuyDailyQuest ob2 = (a = new BuyDailyQuest());
					ProtoReader.NoteObject(ob2, b);
				}
				b.AppendExtensionData(a);
			}
			if (a == null)
			{
				BuyDailyQuest ob = (a = new BuyDailyQuest());
				ProtoReader.NoteObject(ob, b);
			}
			return a;
		}
		/// <summary>
		/// Follows the same single-value rule, here 209. As a varint 209 needs two bytes, D1 01,
		/// after the 08 header.
		/// </summary>
		private static void Write(BuyDailyQuest.Opcode a, ProtoWriter b)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			if (a != (BuyDailyQuest.Opcode)209)
			{
				ProtoWriter.ThrowEnumException(b, a);
			}
			else
			{
				ProtoWriter.WriteInt32(209, b);
			}
		}
		private static BuyDailyQuest.Opcode Read(BuyDailyQuest.Opcode a, ProtoReader b)
		{
			BuyDailyQuest.Opcode result = default(BuyDailyQuest.Opcode);
			// A value that differs from 209, including the enum's default of 0, goes to
			// ThrowEnumException.
			int num = b.ReadInt32();
			if (num != 209)
			{
				b.ThrowEnumException(typeof(BuyDailyQuest.Opcode), num);
			}
			else
			{
				result = (BuyDailyQuest.Opcode)209;
			}
			return result;
		}
		private static void Write(BuyInventorySlots a, ProtoWriter b)
		{
			if (((object)a).GetType() != typeof(BuyInventorySlots))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(BuyInventorySlots), ((object)a).GetType());
			}
			// Like BuyDailyQuest, this message carries nothing but extension data.
			ProtoWriter.AppendExtensionData(a, b);
		}
		private static BuyInventorySlots Read(BuyInventorySlots a, ProtoReader b)
		{
			int num;
			while ((num = b.ReadFieldHeader()) > 0)
			{
				if (a == null)
				{
					BuyInventorySlots ob2 = (a = new BuyInventorySlots());
					ProtoReader.NoteObject(ob2, b);
				}
				b.AppendExtensionData(a);
			}
			if (a == null)
			{
				BuyInventorySlots ob = (a = new BuyInventorySlots());
				ProtoReader.NoteObject(ob, b);
			}
			return a;
		}
		/// <summary>
		/// 74 is below 128, so the whole field takes two bytes: 08 4A.
		/// </summary>
		private static void Write(BuyInventorySlots.Opcode a, ProtoWriter b)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			if (a != (BuyInventorySlots.Opcode)74)
			{
				ProtoWriter.ThrowEnumException(b, a);
			}
			else
			{
				ProtoWriter.WriteInt32(74, b);
			}
		}
		private static BuyInventorySlots.Opcode Read(BuyInventorySlots.Opcode a, ProtoReader b)
		{
			BuyInventorySlots.Opcode result = default(BuyInventorySlots.Opcode);
			int num = b.ReadInt32();
			if (num != 74)
			{
				b.ThrowEnumException(typeof(BuyInventorySlots.Opcode), num);
			}
			else
			{
				result = (BuyInventorySlots.Opcode)74;
			}
			return result;
		}
		private static void Write(BuyInventorySlotsResult a, ProtoWriter b)
		{
			if (((object)a).GetType() != typeof(BuyInventorySlotsResult))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(BuyInventorySlotsResult), ((object)a).GetType());
			}
			// slots is written unconditionally, so zero still costs two bytes: 08 00.
			uint slots = a.slots;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			ProtoWriter.WriteUInt32(slots, b);
			ProtoWriter.AppendExtensionData(a, b);
		}
		private static BuyInventorySlotsResult Read(BuyInventorySlotsResult a, ProtoReader b)
		{
			int num;
			while ((num = b.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
					if (a == null)
					{
						BuyInventorySlotsResult ob2 = (a = new BuyInventorySlotsResult());
						ProtoReader.NoteObject(ob2, b);
					}
					// If field 1 appears more than once, each read overwrites slots and the last
					// value wins.
					a.slots = b.ReadUInt32();
					break;
				default:
					if (a == null)
					{
						BuyInventorySlotsResult ob = (a = new BuyInventorySlotsResult());
						ProtoReader.NoteObject(ob, b);
					}
					b.AppendExtensionData(a);
					break;
				}
			}
			if (a == null)
			{
				BuyInventorySlotsResult ob3 = (a = new BuyInventorySlotsResult());
				ProtoReader.NoteObject(ob3, b);
			}
			return a;
		}
		private static void Write(BuyInventorySlotsResult.Opcode a, ProtoWriter b)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			if (a != (BuyInventorySlotsResult.Opcode)75)
			{
				ProtoWriter.ThrowEnumException(b, a);
			}
			else
			{
				ProtoWriter.WriteInt32(75, b);
			}
		}
		private static BuyInventorySlotsResult.Opcode Read(BuyInventorySlotsResult.Opcode a, ProtoReader b)
		{
			BuyInventorySlotsResult.Opcode result = default(BuyInventorySlotsResult.Opcode);
			int num = b.ReadInt32();
			if (num != 75)
			{
				b.ThrowEnumException(typeof(BuyInventorySlotsResult.Opcode), num);
			}
			else
			{
				result = (BuyInventorySlotsResult.Opcode)75;
			}
			return result;
		}
		/// <summary>
		/// Each Purchase becomes its own field-1 entry instead of one packed block, because
		/// sub-messages are length-delimited. StartSubItem starts the length-prefixed section and
		/// returns a token, and EndSubItem uses that token to close it after the nested Write, so
		/// the three calls must nest in this order. A null list writes nothing at all.
		/// </summary>
		private static void Write(BuyItem a, ProtoWriter b)
		{
			if (((object)a).GetType() != typeof(BuyItem))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(BuyItem), ((object)a).GetType());
			}
			List<BuyItem.Purchase> items = a.items;
			if (items != null)
			{
				List<BuyItem.Purchase> list = items;
				foreach (BuyItem.Purchase item in list)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.String, b);
					SubItemToken token = ProtoWriter.StartSubItem(item, b);
					Write(item, b);
					ProtoWriter.EndSubItem(token, b);
				}
			}
			ProtoWriter.AppendExtensionData(a, b);
		}
		private static BuyItem Read(BuyItem a, ProtoReader b)
		{
			int num;
			while ((num = b.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
				{
					if (a == null)
					{
						BuyItem ob = (a = new BuyItem());
						ProtoReader.NoteObject(ob, b);
					}
					// When the object has no list yet, a new one is created here to collect this
					// run of entries.
					List<BuyItem.Purchase> list = a.items;
					if (list == null)
					{
						list = new List<BuyItem.Purchase>();
					}
					// The field number is saved so that TryReadFieldHeader consumes the next
					// header only when it repeats field 1. A run of consecutive entries is then
					// read in one pass, and any other header is left for the outer loop.
					int fieldNumber = b.FieldNumber;
					do
					{
						List<BuyItem.Purchase> list2 = list;
						SubItemToken token = ProtoReader.StartSubItem(b);
						// Passing null makes the nested Read build a fresh Purchase for every
						// element instead of merging into an existing one.
						BuyItem.Purchase item3 = Read((BuyItem.Purchase)null, b);
						ProtoReader.EndSubItem(token, b);
						list2.Add(item3);
					}
					while (b.TryReadFieldHeader(fieldNumber));
					break;
				}
				default:
					if (a == null)
					{
						BuyItem ob2 = (a = new BuyItem());
						ProtoReader.NoteObject(ob2, b);
					}
					b.AppendExtensionData(a);
					break;
				}
			}
			if (a == null)
			{
				BuyItem ob3 = (a = new BuyItem());
				ProtoReader.NoteObject(ob3, b);
			}
			return a;
		}
		private static void Write(BuyItem.Opcode a, ProtoWriter b)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			if (a != (BuyItem.Opcode)140)
			{
				ProtoWriter.ThrowEnumException(b, a);
			}
			else
			{
				ProtoWriter.WriteInt32(140, b);
			}
		}
		private static BuyItem.Opcode Read(BuyItem.Opcode a, ProtoReader b)
		{
			BuyItem.Opcode result = default(BuyItem.Opcode);
			int num = b.ReadInt32();
			if (num != 140)
			{
				b.ThrowEnumException(typeof(BuyItem.Opcode), num);
			}
			else
			{
				result = (BuyItem.Opcode)140;
			}
			return result;
		}
		/// <summary>
		/// Both indices are written unconditionally, field 1 then field 2. Example: shop_index 2
		/// and item_index 7 give 08 02 10 07, where 0x10 is field 2 with the varint wire type.
		/// </summary>
		private static void Write(BuyItem.Purchase a, ProtoWriter b)
		{
			if (((object)a).GetType() != typeof(BuyItem.Purchase))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(BuyItem.Purchase), ((object)a).GetType());
			}
			uint shop_index = a.shop_index;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			ProtoWriter.WriteUInt32(shop_index, b);
			uint item_index = a.item_index;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
			ProtoWriter.WriteUInt32(item_index, b);
			ProtoWriter.AppendExtensionData(a, b);
		}
		/// <summary>
		/// Fields may arrive in any order, and each case sets only its own member, so a missing
		/// field keeps the value the object had before.
		/// </summary>
		private static BuyItem.Purchase Read(BuyItem.Purchase a, ProtoReader b)
		{
			int num;
			while ((num = b.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
					if (a == null)
					{
						BuyItem.Purchase ob2 = (a = new BuyItem.Purchase());
						ProtoReader.NoteObject(ob2, b);
					}
					a.shop_index = b.ReadUInt32();
					break;
				case 2:
					if (a == null)
					{
						BuyItem.Purchase ob = (a = new BuyItem.Purchase());
						ProtoReader.NoteObject(ob, b);
					}
					a.item_index = b.ReadUInt32();
					break;
				default:
					if (a == null)
					{
						BuyItem.Purchase ob3 = (a = new BuyItem.Purchase());
						ProtoReader.NoteObject(ob3, b);
					}
					b.AppendExtensionData(a);
					break;
				}
			}
			if (a == null)
			{
				BuyItem.Purchase ob4 = (a = new BuyItem.Purchase());
				ProtoReader.NoteObject(ob4, b);
			}
			return a;
		}
		private static void Write(BuyResult a, ProtoWriter b)
		{
			if (((object)a).GetType() != typeof(BuyResult))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(BuyResult), ((object)a).GetType());
			}
			// Writes the values unpacked, with one header per value: {3, 300} gives 08 03 08 AC
			// 02, since 300 splits into the 7-bit groups 0x2C and 0x02.
			List<uint> transient_id = a.transient_id;
			if (transient_id != null)
			{
				List<uint> list = transient_id;
				foreach (uint item in list)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
					ProtoWriter.WriteUInt32(item, b);
				}
			}
			ProtoWriter.AppendExtensionData(a, b);
		}
		private static BuyResult Read(BuyResult a, ProtoReader b)
		{
			int num;
			while ((num = b.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
				{
					if (a == null)
					{
						BuyResult ob = (a = new BuyResult());
						ProtoReader.NoteObject(ob, b);
					}
					List<uint> list = a.transient_id;
					if (list == null)
					{
						list = new List<uint>();
					}
					// Accepts both encodings of a repeated uint. Any wire type other than
					// length-delimited means unpacked values, one header each, read with the same
					// TryReadFieldHeader run as BuyItem. A length-delimited wire type means a
					// packed block: values are read until HasSubValue finds the sub-item's bytes
					// used up. So the packed form 0A 03 03 AC 02 yields the same {3, 300} as the
					// unpacked form Write produces.
					if (b.WireType != WireType.String)
					{
						int fieldNumber = b.FieldNumber;
						do
						{
							list.Add(b.ReadUInt32());
						}
						while (b.TryReadFieldHeader(fieldNumber));
					}
					else
					{
						SubItemToken token = ProtoReader.StartSubItem(b);
						while (ProtoReader.HasSubValue(WireType.Variant, b))
						{
							list.Add(b.ReadUInt32());
						}
						ProtoReader.EndSubItem(token, b);
					}
					break;
				}
				default:
					if (a == null)
					{
						BuyResult ob2 = (a = new BuyResult());
						ProtoReader.NoteObject(ob2, b);
					}
					b.AppendExtensionData(a);
					break;
				}
			}
			if (a == null)
			{
				BuyResult ob3 = (a = new BuyResult());
				ProtoReader.NoteObject(ob3, b);
			}
			return a;
		}
		private static void Write(BuyResult.Opcode a, ProtoWriter b)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			if (a != (BuyResult.Opcode)141)
			{
				ProtoWriter.ThrowEnumException(b, a);
			}
			else
			{
				ProtoWriter.WriteInt32(141, b);
			}
		}
		private static BuyResult.Opcode Read(BuyResult.Opcode a, ProtoReader b)
		{
			BuyResult.Opcode result = default(BuyResult.Opcode);
			int num = b.ReadInt32();
			if (num != 141)
			{
				b.ThrowEnumException(typeof(BuyResult.Opcode), num);
			}
			else
			{
				result = (BuyResult.Opcode)141;
			}
			return result;
		}
		private static void Write(BuyShip a, ProtoWriter b)
		{
			if (((object)a).GetType() != typeof(BuyShip))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(BuyShip), ((object)a).GetType());
			}
			// item_id is the only known field and is written even when zero.
			uint item_id = a.item_id;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			ProtoWriter.WriteUInt32(item_id, b);
			ProtoWriter.AppendExtensionData(a, b);
		}
		private static BuyShip Read(BuyShip a, ProtoReader b)
		{
			int num;
			while ((num = b.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
					if (a == null)
					{
						BuyShip ob2 = (a = new BuyShip());
						ProtoReader.NoteObject(ob2, b);
					}
					a.item_id = b.ReadUInt32();
					break;
				default:
					if (a == null)
					{
						BuyShip ob = (a = new BuyShip());
						ProtoReader.NoteObject(ob, b);
					}
					b.AppendExtensionData(a);
					break;
				}
			}
			if (a == null)
			{
				BuyShip ob3 = (a = new BuyShip());
				ProtoReader.NoteObject(ob3, b);
			}
			return a;
		}
		private static void Write(BuyShip.Opcode a, ProtoWriter b)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			// 109 is 0x6D, a single varint byte, so the field encodes as 08 6D.
			if (a != (BuyShip.Opcode)109)
			{
				ProtoWriter.ThrowEnumException(b, a);
			}
			else
			{
				ProtoWriter.WriteInt32(109, b);
			}
		}
		private static BuyShip.Opcode Read(BuyShip.Opcode a, ProtoReader b)
		{
			BuyShip.Opcode result = default(BuyShip.Opcode);
			int num = b.ReadInt32();
			if (num != 109)
			{
				b.ThrowEnumException(typeof(BuyShip.Opcode), num);
			}
			else
			{
				result = (BuyShip.Opcode)109;
			}
			return result;
		}
		private static void Write(CancelGuildInvite a, ProtoWriter b)
		{
			if (((object)a).GetType() != typeof(CancelGuildInvite))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(CancelGuildInvite), ((object)a).GetType());
			}
			// user goes out as field 1 whether or not it is zero.
			uint user = a.user;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			ProtoWriter.WriteUInt32(user, b);
			ProtoWriter.AppendExtensionData(a, b);
		}
		private static CancelGuildInvite Read(CancelGuildInvite a, ProtoReader b)
		{
			int num;
			while ((num = b.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
					if (a == null)
					{
						CancelGuildInvite ob2 = (a = new CancelGuildInvite());
						ProtoReader.NoteObject(ob2, b);
					}
					a.user = b.ReadUInt32();
					break;
				default:
					if (a == null)
					{
						CancelGuildInvite ob = (a = new CancelGuildInvite());
						ProtoReader.NoteObject(ob, b);
					}
					b.AppendExtensionData(a);
					break;
				}
			}
			if (a == null)
			{
				CancelGuildInvite ob3 = (a = new CancelGuildInvite());
				ProtoReader.NoteObject(ob3, b);
			}
			return a;
		}
		private static void Write(CancelGuildInvite.Opcode a, ProtoWriter b)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			// 192 needs two varint bytes, C0 01, because it is at least 128.
			if (a != (CancelGuildInvite.Opcode)192)
			{
				ProtoWriter.ThrowEnumException(b, a);
			}
			else
			{
				ProtoWriter.WriteInt32(192, b);
			}
		}
		private static CancelGuildInvite.Opcode Read(CancelGuildInvite.Opcode a, ProtoReader b)
		{
			CancelGuildInvite.Opcode result = default(CancelGuildInvite.Opcode);
			int num = b.ReadInt32();
			if (num != 192)
			{
				b.ThrowEnumException(typeof(CancelGuildInvite.Opcode), num);
			}
			else
			{
				result = (CancelGuildInvite.Opcode)192;
			}
			return result;
		}
		private static void Write(CancelMatchmaking a, ProtoWriter b)
		{
			if (((object)a).GetType() != typeof(CancelMatchmaking))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(CancelMatchmaking), ((object)a).GetType());
			}
			// CancelMatchmaking has no known fields either, so only extension data is written and
			// read.
			ProtoWriter.AppendExtensionData(a, b);
		}
		private static CancelMatchmaking Read(CancelMatchmaking a, ProtoReader b)
		{
			int num;
			while ((num = b.ReadFieldHeader()) > 0)
			{
				if (a == null)
				{
					CancelMatchmaking ob2 = (a = new CancelMatchmaking());
					ProtoReader.NoteObject(ob2, b);
				}
				b.AppendExtensionData(a);
			}
			if (a == null)
			{
				CancelMatchmaking ob = (a = new CancelMatchmaking());
				ProtoReader.NoteObject(ob, b);
			}
			return a;
		}
		private static void Write(CancelMatchmaking.Opcode a, ProtoWriter b)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			// 58 fits in one byte, so the field is 08 3A.
			if (a != (CancelMatchmaking.Opcode)58)
			{
				ProtoWriter.ThrowEnumException(b, a);
			}
			else
			{
				ProtoWriter.WriteInt32(58, b);
			}
		}
		private static CancelMatchmaking.Opcode Read(CancelMatchmaking.Opcode a, ProtoReader b)
		{
			CancelMatchmaking.Opcode result = default(CancelMatchmaking.Opcode);
			int num = b.ReadInt32();
			if (num != 58)
			{
				b.ThrowEnumException(typeof(CancelMatchmaking.Opcode), num);
			}
			else
			{
				result = (CancelMatchmaking.Opcode)58;
			}
			return result;
		}
		private static void Write(CaptainLevel a, ProtoWriter b)
		{
			if (((object)a).GetType() != typeof(CaptainLevel))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(CaptainLevel), ((object)a).GetType());
			}
			// CaptainLevel and CaptainLevelUp have the same shape, a single uint level in field 1.
			// They differ only in the opcode value their enums accept.
			uint level = a.level;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			ProtoWriter.WriteUInt32(level, b);
			ProtoWriter.AppendExtensionData(a, b);
		}
		private static CaptainLevel Read(CaptainLevel a, ProtoReader b)
		{
			int num;
			while ((num = b.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
					if (a == null)
					{
						CaptainLevel ob2 = (a = new CaptainLevel());
						ProtoReader.NoteObject(ob2, b);
					}
					a.level = b.ReadUInt32();
					break;
				default:
					if (a == null)
					{
						CaptainLevel ob = (a = new CaptainLevel());
						ProtoReader.NoteObject(ob, b);
					}
					b.AppendExtensionData(a);
					break;
				}
			}
			if (a == null)
			{
				CaptainLevel ob3 = (a = new CaptainLevel());
				ProtoReader.NoteObject(ob3, b);
			}
			return a;
		}
		private static void Write(CaptainLevel.Opcode a, ProtoWriter b)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			// 127 is the largest value that fits in a single varint byte, so the field is 08 7F;
			// 128 would already need two bytes.
			if (a != (CaptainLevel.Opcode)127)
			{
				ProtoWriter.ThrowEnumException(b, a);
			}
			else
			{
				ProtoWriter.WriteInt32(127, b);
			}
		}
		private static CaptainLevel.Opcode Read(CaptainLevel.Opcode a, ProtoReader b)
		{
			CaptainLevel.Opcode result = default(CaptainLevel.Opcode);
			int num = b.ReadInt32();
			if (num != 127)
			{
				b.ThrowEnumException(typeof(CaptainLevel.Opcode), num);
			}
			else
			{
				result = (CaptainLevel.Opcode)127;
			}
			return result;
		}
		private static void Write(CaptainLevelUp a, ProtoWriter b)
		{
			if (((object)a).GetType() != typeof(CaptainLevelUp))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(CaptainLevelUp), ((object)a).GetType());
			}
			uint level = a.level;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			ProtoWriter.WriteUInt32(level, b);
			ProtoWriter.AppendExtensionData(a, b);
		}
		private static CaptainLevelUp Read(CaptainLevelUp a, ProtoReader b)
		{
			int num;
			while ((num = b.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
					if (a == null)
					{
						CaptainLevelUp ob2 = (a = new CaptainLevelUp());
						ProtoReader.NoteObject(ob2, b);
					}
					// Like the other scalar reads, a repeated field 1 overwrites level, so the
					// last occurrence wins.
					a.level = b.ReadUInt32();
					break;
				default:
					if (a == null)
					{
						CaptainLevelUp ob = (a = new CaptainLevelUp());
						ProtoReader.NoteObject(ob, b);
					}
					b.AppendExtensionData(a);
					break;
				}
			}
			if (a == null)
			{
				CaptainLevelUp ob3 = (a = new CaptainLevelUp());
				ProtoReader.NoteObject(ob3, b);
			}
			return a;
		}
		private static void Write(CaptainLevelUp.Opcode a, ProtoWriter b)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			// 93 encodes as 08 5D.
			if (a != (CaptainLevelUp.Opcode)93)
			{
				ProtoWriter.ThrowEnumException(b, a);
			}
			else
			{
				ProtoWriter.WriteInt32(93, b);
			}
		}
		private static CaptainLevelUp.Opcode Read(CaptainLevelUp.Opcode a, ProtoReader b)
		{
			CaptainLevelUp.Opcode result = default(CaptainLevelUp.Opcode);
			int num = b.ReadInt32();
			if (num != 93)
			{
				b.ThrowEnumException(typeof(CaptainLevelUp.Opcode), num);
			}
			else
			{
				result = (CaptainLevelUp.Opcode)93;
			}
			return result;
		}
		private static void Write(CaptureScore a, ProtoWriter b)
		{
			// Subclasses are rejected here too, before any bytes are written for this message.
			if (((object)a).GetType() != typeof(CaptureScore))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(CaptureScore), ((object)a).GetType());
			}
			// team_index and score are written unconditionally as fields 1 and 2. Example:
			// team_index 1 and score 150 give 08 01 10 96 01, since 150 splits into the 7-bit
			// groups 0x16 and 0x01.
			uint team_index = a.team_index;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			ProtoWriter.WriteUInt32(team_index, b);
			uint score = a.score;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
			ProtoWriter.WriteUInt32(score, b);
			// Extension data comes last, after both known fields.
			ProtoWriter.AppendExtensionData(a, b);
		}
	}
}
