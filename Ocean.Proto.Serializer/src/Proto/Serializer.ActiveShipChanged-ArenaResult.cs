/*
 * Converts a run of message types to and from the protobuf wire format, using protobuf-net's
 * ProtoReader and ProtoWriter. Each message gets a Write that emits its fields in a fixed order
 * and then any stored unknown fields. It also gets a Read that loops over field headers, creating
 * the instance the first time it is needed. Nested and repeated messages (inventory items, arena
 * teams and players, result resources) are written as length-prefixed sub-items by calling the
 * matching overload recursively. Each nested Opcode enum has its own pair that writes or reads a
 * single fixed wire number and throws on anything else.
 */
using System;
using Ocean.Proto;

namespace Ocean.Proto
{
    public sealed partial class Serializer : ProtoBuf.Meta.TypeModel
    {

        /// <summary>
        /// Fills an ActiveShipChanged from the reader, or builds a new one when null is passed in.
        /// Fields 1 and 2 go to player and ship_item_id; field 3 goes to weapon_item_id. Any other
        /// field number is kept as extension data instead of being dropped.
        /// </summary>
        private static Ocean.Proto.ActiveShipChanged Read(Ocean.Proto.ActiveShipChanged instance, ProtoBuf.ProtoReader source)
        {
            // ReadFieldHeader returns 0 once the current message or sub-item is used up. So the
            // loop reads every field present, in whatever order they arrive.
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            { uint tmpUInt32; switch (num){
                    case 1:
                        // The instance is created only when a field is seen, and registered with
                        // NoteObject so the reader's object tracking knows about it. The same
                        // guard repeats in every case, since any case may be the first one hit.
                        if (instance == null)
                        { var newinstance = new ActiveShipChanged(); ProtoBuf.ProtoReader.NoteObject(newinstance, source); instance = newinstance; }
                        // Fields 1 to 3 are all plain unsigned varints. For example, a value of
                        // 300 arrives as the two bytes 0xAC 0x02 and is stored as 300u.
                        tmpUInt32 = source.ReadUInt32();
                        instance.player = tmpUInt32;
                        continue;
                    case 2:
                        if (instance == null)
                        { var newinstance = new ActiveShipChanged(); ProtoBuf.ProtoReader.NoteObject(newinstance, source); instance = newinstance; }
                        tmpUInt32 = source.ReadUInt32();
                        instance.ship_item_id = tmpUInt32;
                        continue;
                    case 3:
                        if (instance == null)
                        { var newinstance = new ActiveShipChanged(); ProtoBuf.ProtoReader.NoteObject(newinstance, source); instance = newinstance; }
                        tmpUInt32 = source.ReadUInt32();
                        instance.weapon_item_id = tmpUInt32;
                        // Only field 3 sets a Specified flag, so a caller can tell an explicit
                        // weapon_item_id of 0 from a field that never arrived. Fields 1 and 2 have
                        // no such flag.
                        instance.weapon_item_idSpecified = true;
                        continue;
                    default:
                        if (instance == null)
                        { var newinstance = new ActiveShipChanged(); ProtoBuf.ProtoReader.NoteObject(newinstance, source); instance = newinstance; }
                        // Unknown field numbers are copied into the instance's extension storage,
                        // so a later Write can emit them again through AppendExtensionData.
                        source.AppendExtensionData(instance);
                        break;
                }
            }
            // An empty message has no fields, so the loop never runs and no case creates the
            // instance. This guard still returns a fresh default object rather than null.
            if (instance == null)
            { var newinstance = new ActiveShipChanged(); ProtoBuf.ProtoReader.NoteObject(newinstance, source); instance = newinstance; }
            return instance;
        }
    
        /// <summary>
        /// Writes the single Opcode value as varint field 1. OPCODE is the only accepted member and
        /// goes out as 183. Any other value, such as an unnamed integer cast to the enum, throws
        /// through ThrowEnumException.
        /// </summary>
        private static void Write(Ocean.Proto.ActiveShipChanged.Opcode value, ProtoBuf.ProtoWriter dest)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            switch (value)
            { 
                case global::Ocean.Proto.ActiveShipChanged.Opcode.OPCODE:
                    // Field 1 with wire type Variant gives the tag byte 0x08. The value 183 is
                    // wider than 7 bits, so it is written as the two varint bytes 0xB7 0x01.
                    ProtoBuf.ProtoWriter.WriteInt32(183, dest);
                    break;
                default:
                    ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                    break;
            
            }
        }
    
        /// <summary>
        /// The incoming value argument is only a placeholder. The result is set from the wire
        /// number, and the only number accepted is the one that maps to OPCODE.
        /// </summary>
        private static Ocean.Proto.ActiveShipChanged.Opcode Read(Ocean.Proto.ActiveShipChanged.Opcode value, ProtoBuf.ProtoReader source)
        {
            int rawValue = source.ReadInt32();
            // The raw integer is cast first and then compared. A number with no matching member
            // reaches the default branch and throws, so the method never returns an unmapped enum
            // value.
            switch (((Ocean.Proto.ActiveShipChanged.Opcode)rawValue))
            { 
                case global::Ocean.Proto.ActiveShipChanged.Opcode.OPCODE:
                    value = global::Ocean.Proto.ActiveShipChanged.Opcode.OPCODE;
                    break;
                default:
                    source.ThrowEnumException(typeof(global::Ocean.Proto.ActiveShipChanged.Opcode), rawValue);
                    break;
            
            }
            return value;
        }
    
        /// <summary>
        /// Emits player as field 1 and weapon_item_id as field 2, then any stored unknown fields.
        /// </summary>
        private static void Write(Ocean.Proto.ActiveWeaponChanged instance, ProtoBuf.ProtoWriter dest)
        {
            // Only an exact ActiveWeaponChanged is accepted; a subclass instance throws before
            // anything is written. GetType on a null instance throws, so callers must pass a
            // non-null object.
            if ((((object)instance).GetType()) != (typeof(Ocean.Proto.ActiveWeaponChanged))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Ocean.Proto.ActiveWeaponChanged), ((object)instance).GetType());
            // Both fields are written every time, even when zero. A zero still costs its tag byte
            // plus one byte 0x00.
            uint field_player = instance.player;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(field_player, dest);
            uint field_weapon_item_id = instance.weapon_item_id;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(field_weapon_item_id, dest);
            // Extension data goes last, after the known fields. Unknown fields kept by Read
            // therefore round-trip after the fields this method knows.
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
    
        /// <summary>
        /// Mirrors the writer above: field 1 goes to player and field 2 to weapon_item_id. Neither
        /// has a Specified flag, so a missing field leaves the default value in place.
        /// </summary>
        private static Ocean.Proto.ActiveWeaponChanged Read(Ocean.Proto.ActiveWeaponChanged instance, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            { uint tmpUInt32; switch (num){
                    case 1:
                        if (instance == null)
                        { var newinstance = new ActiveWeaponChanged(); ProtoBuf.ProtoReader.NoteObject(newinstance, source); instance = newinstance; }
                        tmpUInt32 = source.ReadUInt32();
                        instance.player = tmpUInt32;
                        continue;
                    case 2:
                        if (instance == null)
                        { var newinstance = new ActiveWeaponChanged(); ProtoBuf.ProtoReader.NoteObject(newinstance, source); instance = newinstance; }
                        tmpUInt32 = source.ReadUInt32();
                        instance.weapon_item_id = tmpUInt32;
                        continue;
                    default:
                        if (instance == null)
                        { var newinstance = new ActiveWeaponChanged(); ProtoBuf.ProtoReader.NoteObject(newinstance, source); instance = newinstance; }
                        source.AppendExtensionData(instance);
                        break;
                }
            }
            if (instance == null)
            { var newinstance = new ActiveWeaponChanged(); ProtoBuf.ProtoReader.NoteObject(newinstance, source); instance = newinstance; }
            return instance;
        }
    
        /// <summary>
        /// Same scheme as the other Opcode writers, except the single accepted member goes out as
        /// 184 (varint bytes 0xB8 0x01, after tag 0x08).
        /// </summary>
        private static void Write(Ocean.Proto.ActiveWeaponChanged.Opcode value, ProtoBuf.ProtoWriter dest)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            switch (value)
            { 
                case global::Ocean.Proto.ActiveWeaponChanged.Opcode.OPCODE:
                    ProtoBuf.ProtoWriter.WriteInt32(184, dest);
                    break;
                default:
                    ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                    break;
            
            }
        }
    
        /// <summary>
        /// Reads the varint and accepts only the number that maps to OPCODE. Any other integer
        /// throws instead of being returned.
        /// </summary>
        private static Ocean.Proto.ActiveWeaponChanged.Opcode Read(Ocean.Proto.ActiveWeaponChanged.Opcode value, ProtoBuf.ProtoReader source)
        {
            int rawValue = source.ReadInt32();
            switch (((Ocean.Proto.ActiveWeaponChanged.Opcode)rawValue))
            { 
                case global::Ocean.Proto.ActiveWeaponChanged.Opcode.OPCODE:
                    value = global::Ocean.Proto.ActiveWeaponChanged.Opcode.OPCODE;
                    break;
                default:
                    source.ThrowEnumException(typeof(global::Ocean.Proto.ActiveWeaponChanged.Opcode), rawValue);
                    break;
            
            }
            return value;
        }
    
        /// <summary>
        /// AdBonusResult has one known field, success, always written as varint field 1, whether
        /// true or false.
        /// </summary>
        private static void Write(Ocean.Proto.AdBonusResult instance, ProtoBuf.ProtoWriter dest)
        {
            if ((((object)instance).GetType()) != (typeof(Ocean.Proto.AdBonusResult))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Ocean.Proto.AdBonusResult), ((object)instance).GetType());
            bool field_success = instance.success;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            // A boolean is written as the varint 1 or 0. So a false success still puts the two
            // bytes 0x08 0x00 on the wire.
            ProtoBuf.ProtoWriter.WriteBoolean(field_success, dest);
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
    
        /// <summary>
        /// Reads success from field 1 and keeps any other field as extension data. A message
        /// without field 1 yields an instance whose success is whatever the type's default is.
        /// </summary>
        private static Ocean.Proto.AdBonusResult Read(Ocean.Proto.AdBonusResult instance, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            { switch (num){
                    case 1:
                        if (instance == null)
                        { var newinstance = new AdBonusResult(); ProtoBuf.ProtoReader.NoteObject(newinstance, source); instance = newinstance; }
                        // ReadBoolean turns the varint into a bool, so 0 becomes false and 1
                        // becomes true.
                        bool tmpBool = source.ReadBoolean();
                        instance.success = tmpBool;
                        continue;
                    default:
                        if (instance == null)
                        { var newinstance = new AdBonusResult(); ProtoBuf.ProtoReader.NoteObject(newinstance, source); instance = newinstance; }
                        source.AppendExtensionData(instance);
                        break;
                }
            }
            if (instance == null)
            { var newinstance = new AdBonusResult(); ProtoBuf.ProtoReader.NoteObject(newinstance, source); instance = newinstance; }
            return instance;
        }
    
        /// <summary>
        /// The one accepted Opcode member is written as 96, which fits in a single varint byte 0x60
        /// after the tag 0x08.
        /// </summary>
        private static void Write(Ocean.Proto.AdBonusResult.Opcode value, ProtoBuf.ProtoWriter dest)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            switch (value)
            { 
                case global::Ocean.Proto.AdBonusResult.Opcode.OPCODE:
                    ProtoBuf.ProtoWriter.WriteInt32(96, dest);
                    break;
                default:
                    ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                    break;
            
            }
        }
    
        /// <summary>
        /// Accepts only the wire number that maps to OPCODE and throws on any other.
        /// </summary>
        private static Ocean.Proto.AdBonusResult.Opcode Read(Ocean.Proto.AdBonusResult.Opcode value, ProtoBuf.ProtoReader source)
        {
            int rawValue = source.ReadInt32();
            switch (((Ocean.Proto.AdBonusResult.Opcode)rawValue))
            { 
                case global::Ocean.Proto.AdBonusResult.Opcode.OPCODE:
                    value = global::Ocean.Proto.AdBonusResult.Opcode.OPCODE;
                    break;
                default:
                    source.ThrowEnumException(typeof(global::Ocean.Proto.AdBonusResult.Opcode), rawValue);
                    break;
            
            }
            return value;
        }
    
        /// <summary>
        /// Writes user_id as varint field 1, even when it is 0, then any stored unknown fields.
        /// </summary>
        private static void Write(Ocean.Proto.AddFriend instance, ProtoBuf.ProtoWriter dest)
        {
            if ((((object)instance).GetType()) != (typeof(Ocean.Proto.AddFriend))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Ocean.Proto.AddFriend), ((object)instance).GetType());
            uint field_user_id = instance.user_id;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(field_user_id, dest);
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
    
        /// <summary>
        /// Field 1 becomes user_id. Every other field number goes to extension data.
        /// </summary>
        private static Ocean.Proto.AddFriend Read(Ocean.Proto.AddFriend instance, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            { uint tmpUInt32; switch (num){
                    case 1:
                        if (instance == null)
                        { var newinstance = new AddFriend(); ProtoBuf.ProtoReader.NoteObject(newinstance, source); instance = newinstance; }
                        tmpUInt32 = source.ReadUInt32();
                        instance.user_id = tmpUInt32;
                        continue;
                    default:
                        if (instance == null)
                        { var newinstance = new AddFriend(); ProtoBuf.ProtoReader.NoteObject(newinstance, source); instance = newinstance; }
                        source.AppendExtensionData(instance);
                        break;
                }
            }
            if (instance == null)
            { var newinstance = new AddFriend(); ProtoBuf.ProtoReader.NoteObject(newinstance, source); instance = newinstance; }
            return instance;
        }
    
        /// <summary>
        /// The single accepted member is written as 142, or varint bytes 0x8E 0x01. Any other enum
        /// value throws.
        /// </summary>
        private static void Write(Ocean.Proto.AddFriend.Opcode value, ProtoBuf.ProtoWriter dest)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            switch (value)
            { 
                case global::Ocean.Proto.AddFriend.Opcode.OPCODE:
                    ProtoBuf.ProtoWriter.WriteInt32(142, dest);
                    break;
                default:
                    ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                    break;
            
            }
        }
    
        /// <summary>
        /// Maps the raw integer back to OPCODE and throws for anything else.
        /// </summary>
        private static Ocean.Proto.AddFriend.Opcode Read(Ocean.Proto.AddFriend.Opcode value, ProtoBuf.ProtoReader source)
        {
            int rawValue = source.ReadInt32();
            switch (((Ocean.Proto.AddFriend.Opcode)rawValue))
            { 
                case global::Ocean.Proto.AddFriend.Opcode.OPCODE:
                    value = global::Ocean.Proto.AddFriend.Opcode.OPCODE;
                    break;
                default:
                    source.ThrowEnumException(typeof(global::Ocean.Proto.AddFriend.Opcode), rawValue);
                    break;
            
            }
            return value;
        }
    
        /// <summary>
        /// Writes each entry of items as its own field 1 record, using the packed-free repeated
        /// layout. A null list writes no item records at all, which looks the same on the wire as
        /// an empty list.
        /// </summary>
        private static void Write(Ocean.Proto.AddInventory instance, ProtoBuf.ProtoWriter dest)
        {
            if ((((object)instance).GetType()) != (typeof(Ocean.Proto.AddInventory))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Ocean.Proto.AddInventory), ((object)instance).GetType());
            if (instance.items != null)
            {
                System.Collections.Generic.List<Ocean.Proto.Item> vals = instance.items;
                
                foreach (Ocean.Proto.Item val in vals)
                {
                    // The repeated field header is written once per element, not once for the
                    // whole list. Three items produce three separate field 1 records.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                    // StartSubItem and EndSubItem bracket the nested message, so its length prefix
                    // covers exactly the bytes written by the recursive Write(Item) call between
                    // them. Every EndSubItem must get the token from the matching StartSubItem.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                    Write(val, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
    
        /// <summary>
        /// Reads an AddInventory. All consecutive field 1 records are decoded into Item objects
        /// inside one pass of the outer switch.
        /// </summary>
        private static Ocean.Proto.AddInventory Read(Ocean.Proto.AddInventory instance, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            { switch (num){
                    case 1:
                        if (instance == null)
                        { var newinstance = new AddInventory(); ProtoBuf.ProtoReader.NoteObject(newinstance, source); instance = newinstance; }
                        // The list starts as the instance's current items, and a new empty list is
                        // made when items is null.
                        System.Collections.Generic.List<Ocean.Proto.Item> list = instance.items;
                        if (list == null) list = new System.Collections.Generic.List<Ocean.Proto.Item>();
                        // FieldNumber is remembered so that the inner loop can keep reading only
                        // while the next header carries this same number.
                        int num2 = source.FieldNumber;
                        // Each pass decodes one Item. TryReadFieldHeader consumes the next header
                        // only when it matches num2. When it does not match, the header is left
                        // for the outer loop, so a different field that follows is still handled
                        // there.
                        do
                        {
                            Ocean.Proto.Item loc_val = null;
                            var loc_token = ProtoBuf.ProtoReader.StartSubItem(source);
                            // Passing a typed null selects the Item overload and asks it to build
                            // a fresh object. The surrounding StartSubItem and EndSubItem limit it
                            // to the bytes of this one entry.
                            loc_val = Read(((Item)null), source);
                            ProtoBuf.ProtoReader.EndSubItem(loc_token, source);
                            list.Add(loc_val);
                        }
                        while (source.TryReadFieldHeader(num2));
                        continue;
                    default:
                        if (instance == null)
                        { var newinstance = new AddInventory(); ProtoBuf.ProtoReader.NoteObject(newinstance, source); instance = newinstance; }
                        source.AppendExtensionData(instance);
                        break;
                }
            }
            if (instance == null)
            { var newinstance = new AddInventory(); ProtoBuf.ProtoReader.NoteObject(newinstance, source); instance = newinstance; }
            return instance;
        }
    
        /// <summary>
        /// The one accepted member goes out as 29, a single varint byte 0x1D after the tag 0x08.
        /// </summary>
        private static void Write(Ocean.Proto.AddInventory.Opcode value, ProtoBuf.ProtoWriter dest)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            switch (value)
            { 
                case global::Ocean.Proto.AddInventory.Opcode.OPCODE:
                    ProtoBuf.ProtoWriter.WriteInt32(29, dest);
                    break;
                default:
                    ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                    break;
            
            }
        }
    
        /// <summary>
        /// Throws for any raw number other than the one that maps to OPCODE.
        /// </summary>
        private static Ocean.Proto.AddInventory.Opcode Read(Ocean.Proto.AddInventory.Opcode value, ProtoBuf.ProtoReader source)
        {
            int rawValue = source.ReadInt32();
            switch (((Ocean.Proto.AddInventory.Opcode)rawValue))
            { 
                case global::Ocean.Proto.AddInventory.Opcode.OPCODE:
                    value = global::Ocean.Proto.AddInventory.Opcode.OPCODE;
                    break;
                default:
                    source.ThrowEnumException(typeof(global::Ocean.Proto.AddInventory.Opcode), rawValue);
                    break;
            
            }
            return value;
        }
    
        /// <summary>
        /// AdWatched has no known fields, so after the subtype check the only output is whatever
        /// unknown fields the instance carries. An instance with none writes zero bytes.
        /// </summary>
        private static void Write(Ocean.Proto.AdWatched instance, ProtoBuf.ProtoWriter dest)
        {
            if ((((object)instance).GetType()) != (typeof(Ocean.Proto.AdWatched))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Ocean.Proto.AdWatched), ((object)instance).GetType());
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
    
        /// <summary>
        /// With no known field numbers, every field read here lands in the default branch and is
        /// kept as extension data. An empty message still returns a new instance.
        /// </summary>
        private static Ocean.Proto.AdWatched Read(Ocean.Proto.AdWatched instance, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            { switch (num){
                    default:
                        if (instance == null)
                        { var newinstance = new AdWatched(); ProtoBuf.ProtoReader.NoteObject(newinstance, source); instance = newinstance; }
                        source.AppendExtensionData(instance);
                        break;
                }
            }
            if (instance == null)
            { var newinstance = new AdWatched(); ProtoBuf.ProtoReader.NoteObject(newinstance, source); instance = newinstance; }
            return instance;
        }
    
        /// <summary>
        /// The single accepted member is written as 95, one varint byte 0x5F after tag 0x08.
        /// </summary>
        private static void Write(Ocean.Proto.AdWatched.Opcode value, ProtoBuf.ProtoWriter dest)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            switch (value)
            { 
                case global::Ocean.Proto.AdWatched.Opcode.OPCODE:
                    ProtoBuf.ProtoWriter.WriteInt32(95, dest);
                    break;
                default:
                    ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                    break;
            
            }
        }
    
        /// <summary>
        /// Accepts only the number that maps to OPCODE. Other numbers throw.
        /// </summary>
        private static Ocean.Proto.AdWatched.Opcode Read(Ocean.Proto.AdWatched.Opcode value, ProtoBuf.ProtoReader source)
        {
            int rawValue = source.ReadInt32();
            switch (((Ocean.Proto.AdWatched.Opcode)rawValue))
            { 
                case global::Ocean.Proto.AdWatched.Opcode.OPCODE:
                    value = global::Ocean.Proto.AdWatched.Opcode.OPCODE;
                    break;
                default:
                    source.ThrowEnumException(typeof(global::Ocean.Proto.AdWatched.Opcode), rawValue);
                    break;
            
            }
            return value;
        }
    
        /// <summary>
        /// Writes the teams list as repeated field 1 sub-messages. It then writes max_game_length
        /// as field 3 only when its Specified flag is set, then any stored unknown fields. No field
        /// 2 is written.
        /// </summary>
        private static void Write(Ocean.Proto.ArenaInfo instance, ProtoBuf.ProtoWriter dest)
        {
            if ((((object)instance).GetType()) != (typeof(Ocean.Proto.ArenaInfo))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Ocean.Proto.ArenaInfo), ((object)instance).GetType());
            if (instance.teams != null)
            {
                System.Collections.Generic.List<Ocean.Proto.ArenaInfo.Team> vals = instance.teams;
                
                foreach (Ocean.Proto.ArenaInfo.Team val in vals)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                    Write(val, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            
            // Without the flag the float is left out entirely, so a reader keeps its own default.
            // A 0.0 value is still written if the flag is true.
            if (instance.max_game_lengthSpecified)
            {
                float field_max_game_length = instance.max_game_length;
                // Fixed32 means a float always takes 4 bytes after the tag. For field 3 that tag
                // is (3 << 3) | 5 = 29, or 0x1D, so the whole field is 5 bytes.
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, dest);
                ProtoBuf.ProtoWriter.WriteSingle(field_max_game_length, dest);
            }
            
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
    
        /// <summary>
        /// Reads repeated Team records from field 1 and max_game_length from field 3. A field 2, or
        /// any other number, is kept as extension data.
        /// </summary>
        private static Ocean.Proto.ArenaInfo Read(Ocean.Proto.ArenaInfo instance, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            { switch (num){
                    case 1:
                        if (instance == null)
                        { var newinstance = new ArenaInfo(); ProtoBuf.ProtoReader.NoteObject(newinstance, source); instance = newinstance; }
                        System.Collections.Generic.List<Ocean.Proto.ArenaInfo.Team> list = instance.teams;
                        if (list == null) list = new System.Collections.Generic.List<Ocean.Proto.ArenaInfo.Team>();
                        // Each consecutive field 1 record is decoded in this inner loop. A field 1
                        // that reappears after another field re-enters this case through the outer
                        // loop.
                        int num2 = source.FieldNumber;
                        do
                        {
                            Ocean.Proto.ArenaInfo.Team loc_val = null;
                            var loc_token = ProtoBuf.ProtoReader.StartSubItem(source);
                            loc_val = Read(((ArenaInfo.Team)null), source);
                            ProtoBuf.ProtoReader.EndSubItem(loc_token, source);
                            list.Add(loc_val);
                        }
                        while (source.TryReadFieldHeader(num2));
                        continue;
                    case 3:
                        if (instance == null)
                        { var newinstance = new ArenaInfo(); ProtoBuf.ProtoReader.NoteObject(newinstance, source); instance = newinstance; }
                        // ReadSingle reads the 4 Fixed32 bytes. Setting the Specified flag right
                        // after means a later Write will send the value back out.
                        float tmpSingle = source.ReadSingle();
                        instance.max_game_length = tmpSingle;
                        instance.max_game_lengthSpecified = true;
                        continue;
                    default:
                        if (instance == null)
                        { var newinstance = new ArenaInfo(); ProtoBuf.ProtoReader.NoteObject(newinstance, source); instance = newinstance; }
                        source.AppendExtensionData(instance);
                        break;
                }
            }
            if (instance == null)
            { var newinstance = new ArenaInfo(); ProtoBuf.ProtoReader.NoteObject(newinstance, source); instance = newinstance; }
            return instance;
        }
    
        /// <summary>
        /// Writes a player's fields 1 to 7 in order. The uint fields user_id, ship, captain_level,
        /// country and infamy are always written, even when zero. The strings name and guild are
        /// skipped when null.
        /// </summary>
        private static void Write(Ocean.Proto.ArenaInfo.Player instance, ProtoBuf.ProtoWriter dest)
        {
            if ((((object)instance).GetType()) != (typeof(Ocean.Proto.ArenaInfo.Player))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Ocean.Proto.ArenaInfo.Player), ((object)instance).GetType());
            uint field_user_id = instance.user_id;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(field_user_id, dest);
            uint field_ship = instance.ship;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(field_ship, dest);
            // A null name writes nothing, while an empty string still writes field 3 with length 0
            // (bytes 0x1A 0x00).
            if (instance.name != null)
            {
                string field_name = instance.name;
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(field_name, dest);
            }
            // captain_level goes out as field 4 between the two string fields, matching the
            // numbering the reader switches on.
            uint field_captain_level = instance.captain_level;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(field_captain_level, dest);
            if (instance.guild != null)
            {
                string field_guild = instance.guild;
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(field_guild, dest);
            }
            uint field_country = instance.country;
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(field_country, dest);
            uint field_infamy = instance.infamy;
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(field_infamy, dest);
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
    
        /// <summary>
        /// Reads the seven player fields by number. Any other field number is kept as extension
        /// data.
        /// </summary>
        private static Ocean.Proto.ArenaInfo.Player Read(Ocean.Proto.ArenaInfo.Player instance, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            { uint tmpUInt32; string tmpString; switch (num){
                    case 1:
                        if (instance == null)
                        { var newinstance = new ArenaInfo.Player(); ProtoBuf.ProtoReader.NoteObject(newinstance, source); instance = newinstance; }
                        tmpUInt32 = source.ReadUInt32();
                        instance.user_id = tmpUInt32;
                        continue;
                    case 2:
                        if (instance == null)
                        { var newinstance = new ArenaInfo.Player(); ProtoBuf.ProtoReader.NoteObject(newinstance, source); instance = newinstance; }
                        tmpUInt32 = source.ReadUInt32();
                        instance.ship = tmpUInt32;
                        continue;
                    case 3:
                        if (instance == null)
                        { var newinstance = new ArenaInfo.Player(); ProtoBuf.ProtoReader.NoteObject(newinstance, source); instance = newinstance; }
                        // ReadString gives the field's bytes as a string. The null check means a
                        // string field can only replace name with a real value, never clear it.
                        tmpString = source.ReadString();
                        if (tmpString != null) instance.name = tmpString;
                        continue;
                    case 4:
                        if (instance == null)
                        { var newinstance = new ArenaInfo.Player(); ProtoBuf.ProtoReader.NoteObject(newinstance, source); instance = newinstance; }
                        tmpUInt32 = source.ReadUInt32();
                        instance.captain_level = tmpUInt32;
                        continue;
                    case 5:
                        if (instance == null)
                        { var newinstance = new ArenaInfo.Player(); ProtoBuf.ProtoReader.NoteObject(newinstance, source); instance = newinstance; }
                        // Same handling as name: field 5 is assigned to guild only when ReadString
                        // returns a non-null value.
                        tmpString = source.ReadString();
                        if (tmpString != null) instance.guild = tmpString;
                        continue;
                    case 6:
                        if (instance == null)
                        { var newinstance = new ArenaInfo.Player(); ProtoBuf.ProtoReader.NoteObject(newinstance, source); instance = newinstance; }
                        tmpUInt32 = source.ReadUInt32();
                        instance.country = tmpUInt32;
                        continue;
                    case 7:
                        if (instance == null)
                        { var newinstance = new ArenaInfo.Player(); ProtoBuf.ProtoReader.NoteObject(newinstance, source); instance = newinstance; }
                        tmpUInt32 = source.ReadUInt32();
                        instance.infamy = tmpUInt32;
                        continue;
                    default:
                        if (instance == null)
                        { var newinstance = new ArenaInfo.Player(); ProtoBuf.ProtoReader.NoteObject(newinstance, source); instance = newinstance; }
                        source.AppendExtensionData(instance);
                        break;
                }
            }
            if (instance == null)
            { var newinstance = new ArenaInfo.Player(); ProtoBuf.ProtoReader.NoteObject(newinstance, source); instance = newinstance; }
            return instance;
        }
    
        /// <summary>
        /// A team carries only its players, written as repeated sub-messages under field number 7,
        /// not 1. Reader and writer must keep that number in step.
        /// </summary>
        private static void Write(Ocean.Proto.ArenaInfo.Team instance, ProtoBuf.ProtoWriter dest)
        {
            if ((((object)instance).GetType()) != (typeof(Ocean.Proto.ArenaInfo.Team))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Ocean.Proto.ArenaInfo.Team), ((object)instance).GetType());
            if (instance.players != null)
            {
                System.Collections.Generic.List<Ocean.Proto.ArenaInfo.Player> vals = instance.players;
                
                foreach (Ocean.Proto.ArenaInfo.Player val in vals)
                {
                    // Field 7 with wire type String gives the tag (7 << 3) | 2 = 58, or 0x3A,
                    // before each player's length prefix.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                    Write(val, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
    
        /// <summary>
        /// Reads a Team by collecting consecutive field 7 records as ArenaInfo.Player objects. Any
        /// other field number, including 1, goes to extension data.
        /// </summary>
        private static Ocean.Proto.ArenaInfo.Team Read(Ocean.Proto.ArenaInfo.Team instance, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            { switch (num){
                    case 7:
                        if (instance == null)
                        { var newinstance = new ArenaInfo.Team(); ProtoBuf.ProtoReader.NoteObject(newinstance, source); instance = newinstance; }
                        System.Collections.Generic.List<Ocean.Proto.ArenaInfo.Player> list = instance.players;
                        if (list == null) list = new System.Collections.Generic.List<Ocean.Proto.ArenaInfo.Player>();
                        // As with the other repeated fields, the inner do/while keeps decoding
                        // players only while the next header is field 7 again.
                        int num2 = source.FieldNumber;
                        do
                        {
                            Ocean.Proto.ArenaInfo.Player loc_val = null;
                            var loc_token = ProtoBuf.ProtoReader.StartSubItem(source);
                            // The typed null cast picks the ArenaInfo.Player overload and asks it
                            // to build each player from scratch.
                            loc_val = Read(((ArenaInfo.Player)null), source);
                            ProtoBuf.ProtoReader.EndSubItem(loc_token, source);
                            list.Add(loc_val);
                        }
                        while (source.TryReadFieldHeader(num2));
                        continue;
                    default:
                        if (instance == null)
                        { var newinstance = new ArenaInfo.Team(); ProtoBuf.ProtoReader.NoteObject(newinstance, source); instance = newinstance; }
                        source.AppendExtensionData(instance);
                        break;
                }
            }
            if (instance == null)
            { var newinstance = new ArenaInfo.Team(); ProtoBuf.ProtoReader.NoteObject(newinstance, source); instance = newinstance; }
            return instance;
        }

        /// <summary>
        /// Writes an ArenaResult in this field order: resources (repeated field 1), result (varint
        /// field 2), bonus_resources (repeated field 8), teams (repeated field 12), then stored
        /// unknown fields.
        /// </summary>
        private static void Write(Ocean.Proto.ArenaResult instance, ProtoBuf.ProtoWriter dest)
        {
            if ((((object)instance).GetType()) != (typeof(Ocean.Proto.ArenaResult))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Ocean.Proto.ArenaResult), ((object)instance).GetType());
            // A null resources list is skipped. Each element becomes its own length-prefixed field
            // 1 record written by the ArenaResult.Resource overload.
            if (instance.resources != null)
            {
                System.Collections.Generic.List<Ocean.Proto.ArenaResult.Resource> vals = instance.resources;
                
                foreach (Ocean.Proto.ArenaResult.Resource val in vals)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                    Write(val, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            // result has no Specified flag and no null case, so field 2 is always present, even
            // for the member written as 0.
            Ocean.Proto.ArenaResult.Result field_result = instance.result;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            // Result values are written as fixed wire numbers, VICTORY 0, LOSS 1, DRAW 2, as the
            // reader maps them. Any other value throws instead of writing an unknown code.
            switch (field_result)
            { 
                case global::Ocean.Proto.ArenaResult.Result.LOSS:
                    ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                    break;
                case global::Ocean.Proto.ArenaResult.Result.VICTORY:
                    ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                    break;
                case global::Ocean.Proto.ArenaResult.Result.DRAW:
                    ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                    break;
                default:
                    ProtoBuf.ProtoWriter.ThrowEnumException(dest, field_result);
                    break;
            
            }
            // bonus_resources uses the same Resource layout as resources, only under field 8. The
            // tag per element is (8 << 3) | 2 = 66, or 0x42.
            if (instance.bonus_resources != null)
            {
                System.Collections.Generic.List<Ocean.Proto.ArenaResult.Resource> vals = instance.bonus_resources;
                
                foreach (Ocean.Proto.ArenaResult.Resource val in vals)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                    Write(val, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            // Teams here are ArenaResult.Team, a separate type from ArenaInfo.Team, and they are
            // written through that type's own Write overload.
            if (instance.teams != null)
            {
                System.Collections.Generic.List<Ocean.Proto.ArenaResult.Team> vals = instance.teams;
                
                foreach (Ocean.Proto.ArenaResult.Team val in vals)
                {
                    // Field 12 needs a tag of (12 << 3) | 2 = 98, or 0x62, which still fits in one
                    // varint byte.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                    Write(val, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            
            // As in every writer here, unknown fields kept from an earlier Read are appended after
            // all the known fields.
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
    }
}
