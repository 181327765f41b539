/*
 * Hand-written protobuf-net read and write routines for a group of wrapper message types and the
 * enums nested in them, all private static members of the Serializer type model. The wrapper
 * routines map no named fields: reading stores every incoming field as extension data on an
 * instance created on first need, and writing replays that stored data after rejecting any
 * subclass. The enum routines translate between enum members and fixed integer codes through
 * if-else chains. Writing an enum emits field 1 as a varint, but reading one takes only the value,
 * so the caller must already have consumed the field header. A value or code outside a chain's
 * list raises an enum exception in either direction.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
namespace Ocean.Proto {
public sealed partial class Serializer : TypeModel {
	/// <summary>
	/// Builds or fills an ItemSlotCategory from the current message. A non-null value passed in
	/// receives the incoming fields, so a caller can merge into an existing instance. A null value
	/// is replaced by a new instance, and the result is never null.
	/// </summary>
	private static global::Ocean.Data.ItemSlotCategory Read(global::Ocean.Data.ItemSlotCategory value, ProtoBuf.ProtoReader/*!*/ source) {
		int num;
		// ReadFieldHeader returns zero at the end of the message, which ends the loop. Any
		// positive field number, known or not, takes the same path through the body.
		while((num = source.ReadFieldHeader()) > 0) {
			// The instance is created only when the first field arrives, so a caller-supplied
			// instance is never replaced.
			if(value == null) {
				global::Ocean.Data.ItemSlotCategory val = new global::Ocean.Data.ItemSlotCategory();
				// Registers the new instance with the reader before anything is stored on it. The
				// empty-message branch below makes the same call, so the instance is registered on
				// either creation path.
				ProtoReader.NoteObject((object)val, source);
				value = val;
			}
			// Stores the whole field, whatever its number, as raw extension data on the instance,
			// and no field is copied into a member. This call also consumes the field's value,
			// which the next ReadFieldHeader needs before it can find the following header.
			source.AppendExtensionData((IExtensible)value);
		}
		// An empty message never enters the loop, so a null input still gets a fresh, registered
		// instance here instead of being returned as null.
		if(value == null) {
			global::Ocean.Data.ItemSlotCategory val2 = new global::Ocean.Data.ItemSlotCategory();
			ProtoReader.NoteObject((object)val2, source);
			value = val2;
		}
		return value;
	}
	/// <summary>
	/// Writes a slot category as field 1. The codes are distinct powers of two, from 1 for ATTACK
	/// up to 32 for NONE.
	/// </summary>
	private static void Write(global::Ocean.Data.ItemSlotCategory.Ctg value, ProtoBuf.ProtoWriter/*!*/ dest) {
		// Field 1 with the varint wire type gives the header value (1 << 3) | 0 = 8. Writing PERK
		// therefore emits the bytes 0x08 0x10, because 16 fits in a single varint byte.
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		if(value == global::Ocean.Data.ItemSlotCategory.Ctg.ATTACK)
		{
			ProtoWriter.WriteInt32(1, dest);
		}
		else if(value == global::Ocean.Data.ItemSlotCategory.Ctg.CONTROL)
		{
			ProtoWriter.WriteInt32(2, dest);
		}
		else if(value == global::Ocean.Data.ItemSlotCategory.Ctg.DEFENSE)
		{
			ProtoWriter.WriteInt32(4, dest);
		}
		else if(value == global::Ocean.Data.ItemSlotCategory.Ctg.PASSIVE)
		{
			ProtoWriter.WriteInt32(8, dest);
		}
		else if(value == global::Ocean.Data.ItemSlotCategory.Ctg.PERK)
		{
			ProtoWriter.WriteInt32(16, dest);
		}
		else if(value == global::Ocean.Data.ItemSlotCategory.Ctg.NONE)
		{
			ProtoWriter.WriteInt32(32, dest);
		}
		else
		{
			// Any value that equals none of the six members above ends up here and throws instead
			// of writing a code.
			ProtoWriter.ThrowEnumException(dest, value);
		}
	}
	/// <summary>
	/// The result depends only on the code read from the wire; the value parameter is never
	/// consulted. Only the value is read here, so the header for this field must already have been
	/// consumed.
	/// </summary>
	private static global::Ocean.Data.ItemSlotCategory.Ctg Read(global::Ocean.Data.ItemSlotCategory.Ctg value, ProtoBuf.ProtoReader/*!*/ source) {
		// This default exists only for definite assignment. Every path that leaves it unchanged
		// ends in the throw below.
		global::Ocean.Data.ItemSlotCategory.Ctg result = default(global::Ocean.Data.ItemSlotCategory.Ctg);
		int num = source.ReadInt32();
		// Codes are matched one at a time, so a combined code such as 3 (1 plus 2) matches no
		// branch and throws instead of yielding two categories.
		if(num == 1)
		{
			result = global::Ocean.Data.ItemSlotCategory.Ctg.ATTACK;
		}
		else if(num == 2)
		{
			result = global::Ocean.Data.ItemSlotCategory.Ctg.CONTROL;
		}
		else if(num == 4)
		{
			result = global::Ocean.Data.ItemSlotCategory.Ctg.DEFENSE;
		}
		else if(num == 8)
		{
			result = global::Ocean.Data.ItemSlotCategory.Ctg.PASSIVE;
		}
		else if(num == 16)
		{
			result = global::Ocean.Data.ItemSlotCategory.Ctg.PERK;
		}
		else if(num == 32)
		{
			result = global::Ocean.Data.ItemSlotCategory.Ctg.NONE;
		}
		else
		{
			// protobuf-net's enum exception is raised for any unlisted code, including 0, negative
			// codes and any code above 32 or between the listed powers of two.
			source.ThrowEnumException(typeof(global::Ocean.Data.ItemSlotCategory.Ctg), num);
		}
		return result;
	}
	/// <summary>
	/// Serializes an ItemType only through the extension data captured when it was read, so a new
	/// instance with nothing stored produces no fields.
	/// </summary>
	private static void Write(global::Ocean.Data.ItemType value, ProtoBuf.ProtoWriter/*!*/ dest) {
		// The check compares exact runtime types, so an instance of a subclass throws instead of
		// being written as its base type.
		if(((object)value).GetType() != typeof(global::Ocean.Data.ItemType)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Data.ItemType), ((object)value).GetType());
		// Replays the raw fields that Read stored, which lets an instance read by the matching
		// Read be written back with the same field data.
		ProtoWriter.AppendExtensionData((IExtensible)value, dest);
	}
	/// <summary>
	/// Follows the same pattern as the ItemSlotCategory reader: every field becomes extension data,
	/// an instance is created and registered on first need, and null is never returned.
	/// </summary>
	private static global::Ocean.Data.ItemType Read(global::Ocean.Data.ItemType value, ProtoBuf.ProtoReader/*!*/ source) {
		int num;
		while((num = source.ReadFieldHeader()) > 0) {
			if(value == null) {
				global::Ocean.Data.ItemType val = new global::Ocean.Data.ItemType();
				ProtoReader.NoteObject((object)val, source);
				value = val;
			}
			source.AppendExtensionData((IExtensible)value);
		}
		if(value == null) {
			global::Ocean.Data.ItemType val2 = new global::Ocean.Data.ItemType();
			ProtoReader.NoteObject((object)val2, source);
			value = val2;
		}
		return value;
	}
	/// <summary>
	/// Item types use the contiguous codes 1 to 6, from SKILL to LOCKBOX, and no member is written
	/// as 0.
	/// </summary>
	private static void Write(global::Ocean.Data.ItemType.Type value, ProtoBuf.ProtoWriter/*!*/ dest) {
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		if(value == global::Ocean.Data.ItemType.Type.SKILL)
		{
			ProtoWriter.WriteInt32(1, dest);
		}
		else if(value == global::Ocean.Data.ItemType.Type.STAT)
		{
			ProtoWriter.WriteInt32(2, dest);
		}
		else if(value == global::Ocean.Data.ItemType.Type.SHIP)
		{
			ProtoWriter.WriteInt32(3, dest);
		}
		else if(value == global::Ocean.Data.ItemType.Type.PERK)
		{
			ProtoWriter.WriteInt32(4, dest);
		}
		else if(value == global::Ocean.Data.ItemType.Type.BOX)
		{
			ProtoWriter.WriteInt32(5, dest);
		}
		else if(value == global::Ocean.Data.ItemType.Type.LOCKBOX)
		{
			ProtoWriter.WriteInt32(6, dest);
		}
		else
		{
			ProtoWriter.ThrowEnumException(dest, value);
		}
	}
	/// <summary>
	/// Codes 1 to 6 are accepted. A code of 0 or 7 falls through to the throw, as does any other
	/// value.
	/// </summary>
	private static global::Ocean.Data.ItemType.Type Read(global::Ocean.Data.ItemType.Type value, ProtoBuf.ProtoReader/*!*/ source) {
		global::Ocean.Data.ItemType.Type result = default(global::Ocean.Data.ItemType.Type);
		int num = source.ReadInt32();
		if(num == 1)
		{
			result = global::Ocean.Data.ItemType.Type.SKILL;
		}
		else if(num == 2)
		{
			result = global::Ocean.Data.ItemType.Type.STAT;
		}
		else if(num == 3)
		{
			result = global::Ocean.Data.ItemType.Type.SHIP;
		}
		else if(num == 4)
		{
			result = global::Ocean.Data.ItemType.Type.PERK;
		}
		else if(num == 5)
		{
			result = global::Ocean.Data.ItemType.Type.BOX;
		}
		else if(num == 6)
		{
			result = global::Ocean.Data.ItemType.Type.LOCKBOX;
		}
		else
		{
			source.ThrowEnumException(typeof(global::Ocean.Data.ItemType.Type), num);
		}
		return result;
	}
	/// <summary>
	/// Writes a LootType by replaying its stored extension data after the exact-type check, like
	/// the other wrapper writers here.
	/// </summary>
	private static void Write(global::Ocean.Data.LootType value, ProtoBuf.ProtoWriter/*!*/ dest) {
		if(((object)value).GetType() != typeof(global::Ocean.Data.LootType)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Data.LootType), ((object)value).GetType());
		ProtoWriter.AppendExtensionData((IExtensible)value, dest);
	}
	/// <summary>
	/// Reads a LootType into the given instance or into a new one, storing every field as extension
	/// data. An empty message yields a fresh empty instance.
	/// </summary>
	private static global::Ocean.Data.LootType Read(global::Ocean.Data.LootType value, ProtoBuf.ProtoReader/*!*/ source) {
		int num;
		while((num = source.ReadFieldHeader()) > 0) {
			if(value == null) {
				global::Ocean.Data.LootType val = new global::Ocean.Data.LootType();
				ProtoReader.NoteObject((object)val, source);
				value = val;
			}
			source.AppendExtensionData((IExtensible)value);
		}
		if(value == null) {
			global::Ocean.Data.LootType val2 = new global::Ocean.Data.LootType();
			ProtoReader.NoteObject((object)val2, source);
			value = val2;
		}
		return value;
	}
	/// <summary>
	/// Loot types use codes 1 to 3. NONE is code 3 rather than 0, so NONE is written as 0x08 0x03.
	/// </summary>
	private static void Write(global::Ocean.Data.LootType.Type value, ProtoBuf.ProtoWriter/*!*/ dest) {
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		if(value == global::Ocean.Data.LootType.Type.ITEM)
		{
			ProtoWriter.WriteInt32(1, dest);
		}
		else if(value == global::Ocean.Data.LootType.Type.BUNDLE)
		{
			ProtoWriter.WriteInt32(2, dest);
		}
		else if(value == global::Ocean.Data.LootType.Type.NONE)
		{
			ProtoWriter.WriteInt32(3, dest);
		}
		else
		{
			ProtoWriter.ThrowEnumException(dest, value);
		}
	}
	/// <summary>
	/// Code 3 maps back to NONE, so a NONE written above comes back as NONE. A code of 0 throws.
	/// </summary>
	private static global::Ocean.Data.LootType.Type Read(global::Ocean.Data.LootType.Type value, ProtoBuf.ProtoReader/*!*/ source) {
		global::Ocean.Data.LootType.Type result = default(global::Ocean.Data.LootType.Type);
		int num = source.ReadInt32();
		if(num == 1)
		{
			result = global::Ocean.Data.LootType.Type.ITEM;
		}
		else if(num == 2)
		{
			result = global::Ocean.Data.LootType.Type.BUNDLE;
		}
		else if(num == 3)
		{
			result = global::Ocean.Data.LootType.Type.NONE;
		}
		else
		{
			source.ThrowEnumException(typeof(global::Ocean.Data.LootType.Type), num);
		}
		return result;
	}
	/// <summary>
	/// Writes MapLayers only as its stored extension data, after rejecting any subclass instance.
	/// </summary>
	private static void Write(global::Ocean.Data.MapLayers value, ProtoBuf.ProtoWriter/*!*/ dest) {
		if(((object)value).GetType() != typeof(global::Ocean.Data.MapLayers)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Data.MapLayers), ((object)value).GetType());
		ProtoWriter.AppendExtensionData((IExtensible)value, dest);
	}
	/// <summary>
	/// Collects every field of a MapLayers message as extension data, creating and registering the
	/// instance on first need. Null is never returned.
	/// </summary>
	private static global::Ocean.Data.MapLayers Read(global::Ocean.Data.MapLayers value, ProtoBuf.ProtoReader/*!*/ source) {
		int num;
		while((num = source.ReadFieldHeader()) > 0) {
			if(value == null) {
				global::Ocean.Data.MapLayers val = new global::Ocean.Data.MapLayers();
				ProtoReader.NoteObject((object)val, source);
				value = val;
			}
			source.AppendExtensionData((IExtensible)value);
		}
		if(value == null) {
			global::Ocean.Data.MapLayers val2 = new global::Ocean.Data.MapLayers();
			ProtoReader.NoteObject((object)val2, source);
			value = val2;
		}
		return value;
	}
	/// <summary>
	/// Unlike the other enums in this group, the map-layer codes start at 0. TERRAIN is still
	/// written explicitly as the bytes 0x08 0x00 and is not omitted.
	/// </summary>
	private static void Write(global::Ocean.Data.MapLayers.Dummy value, ProtoBuf.ProtoWriter/*!*/ dest) {
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		if(value == global::Ocean.Data.MapLayers.Dummy.TERRAIN)
		{
			ProtoWriter.WriteInt32(0, dest);
		}
		else if(value == global::Ocean.Data.MapLayers.Dummy.NAVIGATION)
		{
			ProtoWriter.WriteInt32(1, dest);
		}
		else if(value == global::Ocean.Data.MapLayers.Dummy.OCCLUDERS)
		{
			ProtoWriter.WriteInt32(2, dest);
		}
		else if(value == global::Ocean.Data.MapLayers.Dummy.SOLID_NON_OCCLUDERS)
		{
			ProtoWriter.WriteInt32(3, dest);
		}
		else
		{
			ProtoWriter.ThrowEnumException(dest, value);
		}
	}
	/// <summary>
	/// Codes 0 to 3 are accepted, so a 0 on the wire decodes to TERRAIN. A code of 4 or more
	/// throws.
	/// </summary>
	private static global::Ocean.Data.MapLayers.Dummy Read(global::Ocean.Data.MapLayers.Dummy value, ProtoBuf.ProtoReader/*!*/ source) {
		global::Ocean.Data.MapLayers.Dummy result = default(global::Ocean.Data.MapLayers.Dummy);
		int num = source.ReadInt32();
		if(num == 0)
		{
			result = global::Ocean.Data.MapLayers.Dummy.TERRAIN;
		}
		else if(num == 1)
		{
			result = global::Ocean.Data.MapLayers.Dummy.NAVIGATION;
		}
		else if(num == 2)
		{
			result = global::Ocean.Data.MapLayers.Dummy.OCCLUDERS;
		}
		else if(num == 3)
		{
			result = global::Ocean.Data.MapLayers.Dummy.SOLID_NON_OCCLUDERS;
		}
		else
		{
			source.ThrowEnumException(typeof(global::Ocean.Data.MapLayers.Dummy), num);
		}
		return result;
	}
	/// <summary>
	/// Writes a MapType by replaying its extension data, and throws first if the runtime type is a
	/// subclass.
	/// </summary>
	private static void Write(global::Ocean.Data.MapType value, ProtoBuf.ProtoWriter/*!*/ dest) {
		if(((object)value).GetType() != typeof(global::Ocean.Data.MapType)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Data.MapType), ((object)value).GetType());
		ProtoWriter.AppendExtensionData((IExtensible)value, dest);
	}
	/// <summary>
	/// Reads a MapType, storing each field as extension data on the given instance or on a new one
	/// registered with the reader.
	/// </summary>
	private static global::Ocean.Data.MapType Read(global::Ocean.Data.MapType value, ProtoBuf.ProtoReader/*!*/ source) {
		int num;
		while((num = source.ReadFieldHeader()) > 0) {
			if(value == null) {
				global::Ocean.Data.MapType val = new global::Ocean.Data.MapType();
				ProtoReader.NoteObject((object)val, source);
				value = val;
			}
			source.AppendExtensionData((IExtensible)value);
		}
		if(value == null) {
			global::Ocean.Data.MapType val2 = new global::Ocean.Data.MapType();
			ProtoReader.NoteObject((object)val2, source);
			value = val2;
		}
		return value;
	}
	/// <summary>
	/// Codes 1 to 10 map to HUB, ARENA, SOLO_DEBUG, OPEN_WORLD, TUTORIAL, ADMIN, LOBBY, TRADING,
	/// WAR and RANKED_SOLO in that order.
	/// </summary>
	private static void Write(global::Ocean.Data.MapType.Type value, ProtoBuf.ProtoWriter/*!*/ dest) {
		// The header is written before the value is checked, so an unlisted value throws after the
		// 0x08 header byte is already in the output. ARENA, for example, produces 0x08 0x02.
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		if(value == global::Ocean.Data.MapType.Type.HUB)
		{
			ProtoWriter.WriteInt32(1, dest);
		}
		else if(value == global::Ocean.Data.MapType.Type.ARENA)
		{
			ProtoWriter.WriteInt32(2, dest);
		}
		else if(value == global::Ocean.Data.MapType.Type.SOLO_DEBUG)
		{
			ProtoWriter.WriteInt32(3, dest);
		}
		else if(value == global::Ocean.Data.MapType.Type.OPEN_WORLD)
		{
			ProtoWriter.WriteInt32(4, dest);
		}
		else if(value == global::Ocean.Data.MapType.Type.TUTORIAL)
		{
			ProtoWriter.WriteInt32(5, dest);
		}
		else if(value == global::Ocean.Data.MapType.Type.ADMIN)
		{
			ProtoWriter.WriteInt32(6, dest);
		}
		else if(value == global::Ocean.Data.MapType.Type.LOBBY)
		{
			ProtoWriter.WriteInt32(7, dest);
		}
		else if(value == global::Ocean.Data.MapType.Type.TRADING)
		{
			ProtoWriter.WriteInt32(8, dest);
		}
		else if(value == global::Ocean.Data.MapType.Type.WAR)
		{
			ProtoWriter.WriteInt32(9, dest);
		}
		else if(value == global::Ocean.Data.MapType.Type.RANKED_SOLO)
		{
			ProtoWriter.WriteInt32(10, dest);
		}
		else if(value == global::Ocean.Data.MapType.Type.HUB)
		{
			ProtoWriter.WriteInt32(1, dest);
		}
		else
		{
			ProtoWriter.ThrowEnumException(dest, value);
		}
	}
	/// <summary>
	/// Code 0 and codes above 10 match no branch and throw.
	/// </summary>
	private static global::Ocean.Data.MapType.Type Read(global::Ocean.Data.MapType.Type value, ProtoBuf.ProtoReader/*!*/ source) {
		global::Ocean.Data.MapType.Type result = default(global::Ocean.Data.MapType.Type);
		// Negative codes also match no branch and reach the throw, in addition to the cases named
		// above.
		int num = source.ReadInt32();
		if(num == 1)
		{
			result = global::Ocean.Data.MapType.Type.HUB;
		}
		else if(num == 2)
		{
			result = global::Ocean.Data.MapType.Type.ARENA;
		}
		else if(num == 3)
		{
			result = global::Ocean.Data.MapType.Type.SOLO_DEBUG;
		}
		else if(num == 4)
		{
			result = global::Ocean.Data.MapType.Type.OPEN_WORLD;
		}
		else if(num == 5)
		{
			result = global::Ocean.Data.MapType.Type.TUTORIAL;
		}
		else if(num == 6)
		{
			result = global::Ocean.Data.MapType.Type.ADMIN;
		}
		else if(num == 7)
		{
			result = global::Ocean.Data.MapType.Type.LOBBY;
		}
		else if(num == 8)
		{
			result = global::Ocean.Data.MapType.Type.TRADING;
		}
		else if(num == 9)
		{
			result = global::Ocean.Data.MapType.Type.WAR;
		}
		else if(num == 10)
		{
			result = global::Ocean.Data.MapType.Type.RANKED_SOLO;
		}
		else if(num == 1)
		{
			result = global::Ocean.Data.MapType.Type.HUB;
		}
		else
		{
			source.ThrowEnumException(typeof(global::Ocean.Data.MapType.Type), num);
		}
		return result;
	}
	/// <summary>
	/// Writes a PerksAttribute using only its stored extension data. An instance of a subclass
	/// throws before anything is written.
	/// </summary>
	private static void Write(global::Ocean.Data.PerksAttribute value, ProtoBuf.ProtoWriter/*!*/ dest) {
		if(((object)value).GetType() != typeof(global::Ocean.Data.PerksAttribute)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Data.PerksAttribute), ((object)value).GetType());
		ProtoWriter.AppendExtensionData((IExtensible)value, dest);
	}
	/// <summary>
	/// Reads a PerksAttribute by storing every incoming field as extension data. An instance is
	/// created on the first field, or at the end if there were none.
	/// </summary>
	private static global::Ocean.Data.PerksAttribute Read(global::Ocean.Data.PerksAttribute value, ProtoBuf.ProtoReader/*!*/ source) {
		int num;
		while((num = source.ReadFieldHeader()) > 0) {
			if(value == null) {
				global::Ocean.Data.PerksAttribute val = new global::Ocean.Data.PerksAttribute();
				ProtoReader.NoteObject((object)val, source);
				value = val;
			}
			source.AppendExtensionData((IExtensible)value);
		}
		if(value == null) {
			global::Ocean.Data.PerksAttribute val2 = new global::Ocean.Data.PerksAttribute();
			ProtoReader.NoteObject((object)val2, source);
			value = val2;
		}
		return value;
	}
	/// <summary>
	/// NONE is written as code 99 and COOLDOWN as code 0. The remaining attributes run from 1 for
	/// MAX_RANGE to 18 for CRITICAL_CHANCE.
	/// </summary>
	private static void Write(global::Ocean.Data.PerksAttribute.Attribute value, ProtoBuf.ProtoWriter/*!*/ dest) {
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		if(value == global::Ocean.Data.PerksAttribute.Attribute.NONE)
		{
			// 99 is below 128, so NONE still fits in one varint byte, giving the bytes 0x08 0x63.
			ProtoWriter.WriteInt32(99, dest);
		}
		else if(value == global::Ocean.Data.PerksAttribute.Attribute.COOLDOWN)
		{
			ProtoWriter.WriteInt32(0, dest);
		}
		else if(value == global::Ocean.Data.PerksAttribute.Attribute.MAX_RANGE)
		{
			ProtoWriter.WriteInt32(1, dest);
		}
		else if(value == global::Ocean.Data.PerksAttribute.Attribute.PROJECTILE_SPEED)
		{
			ProtoWriter.WriteInt32(2, dest);
		}
		else if(value == global::Ocean.Data.PerksAttribute.Attribute.PROJECTILE_COUNT)
		{
			ProtoWriter.WriteInt32(3, dest);
		}
		else if(value == global::Ocean.Data.PerksAttribute.Attribute.BASE_VALUE)
		{
			ProtoWriter.WriteInt32(4, dest);
		}
		else if(value == global::Ocean.Data.PerksAttribute.Attribute.VALUE)
		{
			ProtoWriter.WriteInt32(5, dest);
		}
		else if(value == global::Ocean.Data.PerksAttribute.Attribute.PROC_RATE)
		{
			ProtoWriter.WriteInt32(6, dest);
		}
		else if(value == global::Ocean.Data.PerksAttribute.Attribute.DURATION)
		{
			ProtoWriter.WriteInt32(7, dest);
		}
		else if(value == global::Ocean.Data.PerksAttribute.Attribute.SPEED)
		{
			ProtoWriter.WriteInt32(8, dest);
		}
		else if(value == global::Ocean.Data.PerksAttribute.Attribute.HIT_POINTS)
		{
			ProtoWriter.WriteInt32(9, dest);
		}
		else if(value == global::Ocean.Data.PerksAttribute.Attribute.AGILITY)
		{
			ProtoWriter.WriteInt32(10, dest);
		}
		else if(value == global::Ocean.Data.PerksAttribute.Attribute.TURRET_ANGULAR_VELOCITY)
		{
			ProtoWriter.WriteInt32(11, dest);
		}
		else if(value == global::Ocean.Data.PerksAttribute.Attribute.DEFENCE)
		{
			ProtoWriter.WriteInt32(12, dest);
		}
		else if(value == global::Ocean.Data.PerksAttribute.Attribute.MAX_SPEED)
		{
			ProtoWriter.WriteInt32(13, dest);
		}
		else if(value == global::Ocean.Data.PerksAttribute.Attribute.MAX_AGILITY)
		{
			ProtoWriter.WriteInt32(14, dest);
		}
		else if(value == global::Ocean.Data.PerksAttribute.Attribute.STUN_RESISTANCE)
		{
			ProtoWriter.WriteInt32(15, dest);
		}
		else if(value == global::Ocean.Data.PerksAttribute.Attribute.BLAST_RADIUS)
		{
			ProtoWriter.WriteInt32(16, dest);
		}
		else if(value == global::Ocean.Data.PerksAttribute.Attribute.AIMING_SPREAD)
		{
			ProtoWriter.WriteInt32(17, dest);
		}
		else if(value == global::Ocean.Data.PerksAttribute.Attribute.CRITICAL_CHANCE)
		{
			ProtoWriter.WriteInt32(18, dest);
		}
		else if(value == global::Ocean.Data.PerksAttribute.Attribute.NONE)
		{
			ProtoWriter.WriteInt32(99, dest);
		}
		else if(value == global::Ocean.Data.PerksAttribute.Attribute.COOLDOWN)
		{
			ProtoWriter.WriteInt32(0, dest);
		}
		else if(value == global::Ocean.Data.PerksAttribute.Attribute.VALUE)
		{
			ProtoWriter.WriteInt32(5, dest);
		}
		else if(value == global::Ocean.Data.PerksAttribute.Attribute.PROC_RATE)
		{
			ProtoWriter.WriteInt32(5, dest);
		}
		else if(value == global::Ocean.Data.PerksAttribute.Attribute.DURATION)
		{
			ProtoWriter.WriteInt32(5, dest);
		}
		else if(value == global::Ocean.Data.PerksAttribute.Attribute.SPEED)
		{
			ProtoWriter.WriteInt32(8, dest);
		}
		else if(value == global::Ocean.Data.PerksAttribute.Attribute.PROJECTILE_COUNT)
		{
			ProtoWriter.WriteInt32(3, dest);
		}
		else if(value == global::Ocean.Data.PerksAttribute.Attribute.SPEED)
		{
			ProtoWriter.WriteInt32(8, dest);
		}
		else if(value == global::Ocean.Data.PerksAttribute.Attribute.BLAST_RADIUS)
		{
			ProtoWriter.WriteInt32(16, dest);
		}
		else if(value == global::Ocean.Data.PerksAttribute.Attribute.SPEED)
		{
			ProtoWriter.WriteInt32(8, dest);
		}
		else
		{
			// A value that equals no listed member throws here. The field header has already been
			// written by the time this happens.
			ProtoWriter.ThrowEnumException(dest, value);
		}
	}
	/// <summary>
	/// Accepts codes 0 to 18 and 99, the same codes the writer above emits. For example, 18 reads
	/// as CRITICAL_CHANCE, while any code from 19 to 98 throws.
	/// </summary>
	private static global::Ocean.Data.PerksAttribute.Attribute Read(global::Ocean.Data.PerksAttribute.Attribute value, ProtoBuf.ProtoReader/*!*/ source) {
		global::Ocean.Data.PerksAttribute.Attribute result = default(global::Ocean.Data.PerksAttribute.Attribute);
		int num = source.ReadInt32();
		// 99 is tested first, so a NONE written by the writer above decodes back to NONE.
		if(num == 99)
		{
			result = global::Ocean.Data.PerksAttribute.Attribute.NONE;
		}
		else if(num == 0)
		{
			result = global::Ocean.Data.PerksAttribute.Attribute.COOLDOWN;
		}
		else if(num == 1)
		{
			result = global::Ocean.Data.PerksAttribute.Attribute.MAX_RANGE;
		}
		else if(num == 2)
		{
			result = global::Ocean.Data.PerksAttribute.Attribute.PROJECTILE_SPEED;
		}
		else if(num == 3)
		{
			result = global::Ocean.Data.PerksAttribute.Attribute.PROJECTILE_COUNT;
		}
		else if(num == 4)
		{
			result = global::Ocean.Data.PerksAttribute.Attribute.BASE_VALUE;
		}
		else if(num == 5)
		{
			result = global::Ocean.Data.PerksAttribute.Attribute.VALUE;
		}
		else if(num == 6)
		{
			result = global::Ocean.Data.PerksAttribute.Attribute.PROC_RATE;
		}
		else if(num == 7)
		{
			result = global::Ocean.Data.PerksAttribute.Attribute.DURATION;
		}
		else if(num == 8)
		{
			result = global::Ocean.Data.PerksAttribute.Attribute.SPEED;
		}
		else if(num == 9)
		{
			result = global::Ocean.Data.PerksAttribute.Attribute.HIT_POINTS;
		}
		else if(num == 10)
		{
			result = global::Ocean.Data.PerksAttribute.Attribute.AGILITY;
		}
		else if(num == 11)
		{
			result = global::Ocean.Data.PerksAttribute.Attribute.TURRET_ANGULAR_VELOCITY;
		}
		else if(num == 12)
		{
			result = global::Ocean.Data.PerksAttribute.Attribute.DEFENCE;
		}
		else if(num == 13)
		{
			result = global::Ocean.Data.PerksAttribute.Attribute.MAX_SPEED;
		}
		else if(num == 14)
		{
			result = global::Ocean.Data.PerksAttribute.Attribute.MAX_AGILITY;
		}
		else if(num == 15)
		{
			result = global::Ocean.Data.PerksAttribute.Attribute.STUN_RESISTANCE;
		}
		else if(num == 16)
		{
			result = global::Ocean.Data.PerksAttribute.Attribute.BLAST_RADIUS;
		}
		else if(num == 17)
		{
			result = global::Ocean.Data.PerksAttribute.Attribute.AIMING_SPREAD;
		}
		else if(num == 18)
		{
			result = global::Ocean.Data.PerksAttribute.Attribute.CRITICAL_CHANCE;
		}
		else if(num == 99)
		{
			result = global::Ocean.Data.PerksAttribute.Attribute.NONE;
		}
		else if(num == 0)
		{
			result = global::Ocean.Data.PerksAttribute.Attribute.COOLDOWN;
		}
		else if(num == 5)
		{
			result = global::Ocean.Data.PerksAttribute.Attribute.VALUE;
		}
		else if(num == 6)
		{
			result = global::Ocean.Data.PerksAttribute.Attribute.PROC_RATE;
		}
		else if(num == 7)
		{
			result = global::Ocean.Data.PerksAttribute.Attribute.DURATION;
		}
		else if(num == 8)
		{
			result = global::Ocean.Data.PerksAttribute.Attribute.SPEED;
		}
		else if(num == 3)
		{
			result = global::Ocean.Data.PerksAttribute.Attribute.PROJECTILE_COUNT;
		}
		else if(num == 8)
		{
			result = global::Ocean.Data.PerksAttribute.Attribute.SPEED;
		}
		else if(num == 16)
		{
			result = global::Ocean.Data.PerksAttribute.Attribute.BLAST_RADIUS;
		}
		else if(num == 8)
		{
			result = global::Ocean.Data.PerksAttribute.Attribute.SPEED;
		}
		else
		{
			// Reached for any code outside 0 to 18 and 99, including negative codes.
			source.ThrowEnumException(typeof(global::Ocean.Data.PerksAttribute.Attribute), num);
		}
		return result;
	}
	/// <summary>
	/// Writes a PerksAttributeOperation from its stored extension data after the exact-type check,
	/// like the other wrapper writers in this group.
	/// </summary>
	private static void Write(global::Ocean.Data.PerksAttributeOperation value, ProtoBuf.ProtoWriter/*!*/ dest) {
		if(((object)value).GetType() != typeof(global::Ocean.Data.PerksAttributeOperation)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Ocean.Data.PerksAttributeOperation), ((object)value).GetType());
		ProtoWriter.AppendExtensionData((IExtensible)value, dest);
	}
	/// <summary>
	/// Reads a PerksAttributeOperation the same way as the other wrappers here: every field is
	/// stored as extension data, and null is never returned.
	/// </summary>
	private static global::Ocean.Data.PerksAttributeOperation Read(global::Ocean.Data.PerksAttributeOperation value, ProtoBuf.ProtoReader/*!*/ source) {
		int num;
		while((num = source.ReadFieldHeader()) > 0) {
			if(value == null) {
				global::Ocean.Data.PerksAttributeOperation val = new global::Ocean.Data.PerksAttributeOperation();
				ProtoReader.NoteObject((object)val, source);
				value = val;
			}
			source.AppendExtensionData((IExtensible)value);
		}
		if(value == null) {
			global::Ocean.Data.PerksAttributeOperation val2 = new global::Ocean.Data.PerksAttributeOperation();
			ProtoReader.NoteObject((object)val2, source);
			value = val2;
		}
		return value;
	}
	/// <summary>
	/// Operation codes run from 0 for NONE to 9 for PRODUCT_BASE_BUFFED.
	/// MULTIPLICATIVE_BASE_BUFFED, for example, produces the bytes 0x08 0x07.
	/// </summary>
	private static void Write(global::Ocean.Data.PerksAttributeOperation.Operation value, ProtoBuf.ProtoWriter/*!*/ dest) {
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		if(value == global::Ocean.Data.PerksAttributeOperation.Operation.NONE)
		{
			ProtoWriter.WriteInt32(0, dest);
		}
		else if(value == global::Ocean.Data.PerksAttributeOperation.Operation.MULTIPLICATIVE)
		{
			ProtoWriter.WriteInt32(1, dest);
		}
		else if(value == global::Ocean.Data.PerksAttributeOperation.Operation.ADDITIVE)
		{
			ProtoWriter.WriteInt32(2, dest);
		}
		else if(value == global::Ocean.Data.PerksAttributeOperation.Operation.PRODUCT)
		{
			ProtoWriter.WriteInt32(3, dest);
		}
		else if(value == global::Ocean.Data.PerksAttributeOperation.Operation.MULTIPLICATIVE_BASE)
		{
			ProtoWriter.WriteInt32(4, dest);
		}
		else if(value == global::Ocean.Data.PerksAttributeOperation.Operation.ADDITIVE_BASE)
		{
			ProtoWriter.WriteInt32(5, dest);
		}
		else if(value == global::Ocean.Data.PerksAttributeOperation.Operation.PRODUCT_BASE)
		{
			ProtoWriter.WriteInt32(6, dest);
		}
		else if(value == global::Ocean.Data.PerksAttributeOperation.Operation.MULTIPLICATIVE_BASE_BUFFED)
		{
			ProtoWriter.WriteInt32(7, dest);
		}
		else if(value == global::Ocean.Data.PerksAttributeOperation.Operation.ADDITIVE_BASE_BUFFED)
		{
			ProtoWriter.WriteInt32(8, dest);
		}
		else if(value == global::Ocean.Data.PerksAttributeOperation.Operation.PRODUCT_BASE_BUFFED)
		{
			ProtoWriter.WriteInt32(9, dest);
		}
		else if(value == global::Ocean.Data.PerksAttributeOperation.Operation.NONE)
		{
			ProtoWriter.WriteInt32(0, dest);
		}
		else
		{
			// Any operation value outside the listed members throws, after the field header has
			// already been written.
			ProtoWriter.ThrowEnumException(dest, value);
		}
	}
}
}
