/*
 * Reads and writes protobuf-net messages by hand for a group of message types and their opcode and
 * encoding enums, as part of a partial Serializer class. Each Write method rejects subclasses,
 * writes known fields in ascending field-number order, then appends any stored extension data.
 * Each message Read loops over field headers until the reader reports zero, creates the instance
 * on first need, and registers it with NoteObject. Unknown fields are kept as extension data, so
 * they are written back out again. Nested messages go through paired StartSubItem and EndSubItem
 * calls around a recursive Serializer.Read or Serializer.Write.
 */
using static Ocean.Data.Group;
using ProtoBuf;
using ProtoBuf.Meta;
using System;

namespace Ocean.Proto {
    public sealed partial class Serializer : TypeModel {
        /// <summary>
        /// Builds or fills a SetGuildProperties from the reader. A caller may pass an existing
        /// instance to merge into, or null. With null, an object is only created once a field
        /// arrives, or at the end if none came.
        /// </summary>
        private static SetGuildProperties Read(SetGuildProperties instance, ProtoBuf.ProtoReader source) {
            int fieldNumber;
            // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends
            // the loop. Any positive number is a field to handle.
            while ((fieldNumber = source.ReadFieldHeader()) > 0) {
                switch (fieldNumber) {
                    case 1: {
                        // The instance is created before anything is read into it, and NoteObject
                        // registers it with the reader straight away. Without that step, reference
                        // tracking could not resolve the object while its nested fields are still
                        // being read.
                        if (instance == null) {
                            instance = new SetGuildProperties();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // The current properties value is passed to the nested Read, so an
                        // incoming sub-message merges into an existing object rather than
                        // replacing it.
                        Properties properties = instance.properties;
                        // Field 1 is a length-prefixed nested message. StartSubItem limits the
                        // reader to its bytes, and the token must be handed to EndSubItem, or the
                        // outer loop would keep reading inside the sub-message.
                        SubItemToken t = ProtoBuf.ProtoReader.StartSubItem(source);
                        Properties properties2 = Serializer.Read(properties, source);
                        ProtoBuf.ProtoReader.EndSubItem(t, source);
                        Properties properties3 = properties2;
                        // Only a non-null result is stored, so a failed nested read never clears a
                        // value that was already set.
                        if (properties3 != null) {
                            instance.properties = properties3;
                        }
                        break;
                    }
                    default: {
                        if (instance == null) {
                            instance = new SetGuildProperties();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // Fields with numbers this switch does not know are kept on the instance
                        // as extension data. The matching Write appends them again, so they
                        // survive a read and write round trip.
                        source.AppendExtensionData(instance);
                        break;
                    }
                }
            }
            // An empty message, or an empty sub-item, still yields a registered, non-null
            // instance, so callers never get null back.
            if (instance == null) {
                instance = new SetGuildProperties();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }

        /// <summary>
        /// Writes the opcode enum as field 1 using a varint. The enum has only the OPCODE member
        /// here, which goes on the wire as 161.
        /// </summary>
        private static void Write(SetGuildProperties.Opcode value, ProtoBuf.ProtoWriter dest) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            // Any other enum value, such as one cast from an integer, makes the writer throw an
            // enum exception instead of writing a number.
            if (value != SetGuildProperties.Opcode.OPCODE) {
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                return;
            }
            ProtoBuf.ProtoWriter.WriteInt32(161, dest);
        }

        /// <summary>
        /// Reads one varint and maps it back to the enum. 161 gives OPCODE, while any other number,
        /// for example 160, goes to ThrowEnumException.
        /// </summary>
        private static SetGuildProperties.Opcode Read(SetGuildProperties.Opcode value, ProtoBuf.ProtoReader source) {
            SetGuildProperties.Opcode result = default(SetGuildProperties.Opcode);
            int num = source.ReadInt32();
            if (num == 161) {
                result = SetGuildProperties.Opcode.OPCODE;
            }
            else {
                source.ThrowEnumException(typeof(SetGuildProperties.Opcode), num);
            }
            return result;
        }

        /// <summary>
        /// Serializes a SetMatchmakingParams. Field 1 holds the params sub-message and is written
        /// only when params is set.
        /// </summary>
        private static void Write(SetMatchmakingParams instance, ProtoBuf.ProtoWriter dest) {
            // Only the exact type is accepted. A derived instance fails here, because this code
            // would not write the derived type's own fields.
            if (instance.GetType() != typeof(SetMatchmakingParams)) {
                TypeModel.ThrowUnexpectedSubtype(typeof(SetMatchmakingParams), instance.GetType());
            }
            MatchmakingParams matchmakingParams = instance.@params;
            // A null params omits field 1 altogether. A reader merging into an existing object
            // then keeps its previous params.
            if (matchmakingParams != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                // StartSubItem reserves the length prefix for the nested message, and EndSubItem
                // fills it in once the nested Write has finished.
                ProtoBuf.SubItemToken t = ProtoBuf.ProtoWriter.StartSubItem(matchmakingParams, dest);
                Serializer.Write(matchmakingParams, dest);
                ProtoBuf.ProtoWriter.EndSubItem(t, dest);
            }
            // Extension data kept from an earlier read is written after all known fields.
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads a SetMatchmakingParams in the same way as the other message readers. Field 1 is
        /// merged as a nested MatchmakingParams, and every other field number is kept as extension
        /// data.
        /// </summary>
        private static SetMatchmakingParams Read(SetMatchmakingParams instance, ProtoBuf.ProtoReader source) {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0) {
                switch (fieldNumber) {
                    case 1: {
                        if (instance == null) {
                            instance = new SetMatchmakingParams();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // Passing the existing params lets the nested reader fill that object
                        // instead of allocating a new one.
                        MatchmakingParams matchmakingParams = instance.@params;
                        SubItemToken t = ProtoBuf.ProtoReader.StartSubItem(source);
                        MatchmakingParams matchmakingParams2 = Serializer.Read(matchmakingParams, source);
                        ProtoBuf.ProtoReader.EndSubItem(t, source);
                        MatchmakingParams matchmakingParams3 = matchmakingParams2;
                        if (matchmakingParams3 != null) {
                            instance.@params = matchmakingParams3;
                        }
                        break;
                    }
                    default: {
                        if (instance == null) {
                            instance = new SetMatchmakingParams();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        source.AppendExtensionData(instance);
                        break;
                    }
                }
            }
            if (instance == null) {
                instance = new SetMatchmakingParams();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }

        /// <summary>
        /// Opcode for SetMatchmakingParams. OPCODE is written as field 1 with the varint 5006, and
        /// any other value throws.
        /// </summary>
        private static void Write(SetMatchmakingParams.Opcode value, ProtoBuf.ProtoWriter dest) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            if (value != SetMatchmakingParams.Opcode.OPCODE) {
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                return;
            }
            ProtoBuf.ProtoWriter.WriteInt32(5006, dest);
        }

        /// <summary>
        /// Accepts only 5006 from the wire. Any other number throws an enum exception instead of
        /// returning the default value.
        /// </summary>
        private static SetMatchmakingParams.Opcode Read(SetMatchmakingParams.Opcode value, ProtoBuf.ProtoReader source) {
            SetMatchmakingParams.Opcode result = default(SetMatchmakingParams.Opcode);
            int num = source.ReadInt32();
            if (num == 5006) {
                result = SetMatchmakingParams.Opcode.OPCODE;
            }
            else {
                source.ThrowEnumException(typeof(SetMatchmakingParams.Opcode), num);
            }
            return result;
        }

        /// <summary>
        /// Serializes a SetName with a single string field. A null name writes no field 1, so the
        /// reader leaves the name untouched.
        /// </summary>
        private static void Write(SetName instance, ProtoBuf.ProtoWriter dest) {
            if (instance.GetType() != typeof(SetName)) {
                TypeModel.ThrowUnexpectedSubtype(typeof(SetName), instance.GetType());
            }
            string name = instance.name;
            if (name != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(name, dest);
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads a SetName. Field 1 is read as a string, and other fields are stored as extension
        /// data.
        /// </summary>
        private static SetName Read(SetName instance, ProtoBuf.ProtoReader source) {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0) {
                switch (fieldNumber) {
                    case 1: {
                        if (instance == null) {
                            instance = new SetName();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        string text = source.ReadString();
                        // A null from ReadString does not overwrite a name that is already present
                        // on a merged instance.
                        if (text != null) {
                            instance.name = text;
                        }
                        break;
                    }
                    default: {
                        if (instance == null) {
                            instance = new SetName();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        source.AppendExtensionData(instance);
                        break;
                    }
                }
            }
            if (instance == null) {
                instance = new SetName();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }

        /// <summary>
        /// Opcode for SetName, with OPCODE mapped to 163 on the wire.
        /// </summary>
        private static void Write(SetName.Opcode value, ProtoBuf.ProtoWriter dest) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            if (value != SetName.Opcode.OPCODE) {
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                return;
            }
            ProtoBuf.ProtoWriter.WriteInt32(163, dest);
        }

        /// <summary>
        /// Only 163 maps to OPCODE. Every other number throws.
        /// </summary>
        private static SetName.Opcode Read(SetName.Opcode value, ProtoBuf.ProtoReader source) {
            SetName.Opcode result = default(SetName.Opcode);
            int num = source.ReadInt32();
            if (num == 163) {
                result = SetName.Opcode.OPCODE;
            }
            else {
                source.ThrowEnumException(typeof(SetName.Opcode), num);
            }
            return result;
        }

        /// <summary>
        /// Serializes a SetNameResult. success is written on every call, false included, so field 1
        /// is always present in the output.
        /// </summary>
        private static void Write(SetNameResult instance, ProtoBuf.ProtoWriter dest) {
            if (instance.GetType() != typeof(SetNameResult)) {
                TypeModel.ThrowUnexpectedSubtype(typeof(SetNameResult), instance.GetType());
            }
            bool success = instance.success;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(success, dest);
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads a SetNameResult. The boolean in field 1 is assigned directly, with no null check,
        /// because it is a value type.
        /// </summary>
        private static SetNameResult Read(SetNameResult instance, ProtoBuf.ProtoReader source) {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0) {
                switch (fieldNumber) {
                    case 1: {
                        if (instance == null) {
                            instance = new SetNameResult();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        bool success = source.ReadBoolean();
                        instance.success = success;
                        break;
                    }
                    default: {
                        if (instance == null) {
                            instance = new SetNameResult();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        source.AppendExtensionData(instance);
                        break;
                    }
                }
            }
            if (instance == null) {
                instance = new SetNameResult();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }

        /// <summary>
        /// Opcode for SetNameResult, with OPCODE written as 189.
        /// </summary>
        private static void Write(SetNameResult.Opcode value, ProtoBuf.ProtoWriter dest) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            if (value != SetNameResult.Opcode.OPCODE) {
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                return;
            }
            ProtoBuf.ProtoWriter.WriteInt32(189, dest);
        }

        /// <summary>
        /// Only 189 maps to OPCODE. Every other number throws.
        /// </summary>
        private static SetNameResult.Opcode Read(SetNameResult.Opcode value, ProtoBuf.ProtoReader source) {
            SetNameResult.Opcode result = default(SetNameResult.Opcode);
            int num = source.ReadInt32();
            if (num == 189) {
                result = SetNameResult.Opcode.OPCODE;
            }
            else {
                source.ThrowEnumException(typeof(SetNameResult.Opcode), num);
            }
            return result;
        }

        /// <summary>
        /// Serializes SetOpenDatabaseConnections. open_connections is written on every call as an
        /// unsigned varint, so even 0 emits a header and a one-byte value.
        /// </summary>
        private static void Write(SetOpenDatabaseConnections instance, ProtoBuf.ProtoWriter dest) {
            if (instance.GetType() != typeof(SetOpenDatabaseConnections)) {
                TypeModel.ThrowUnexpectedSubtype(typeof(SetOpenDatabaseConnections), instance.GetType());
            }
            uint open_connections = instance.open_connections;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(open_connections, dest);
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads SetOpenDatabaseConnections. When field 1 appears more than once, each read
        /// overwrites the last, so the final value wins.
        /// </summary>
        private static SetOpenDatabaseConnections Read(SetOpenDatabaseConnections instance, ProtoBuf.ProtoReader source) {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0) {
                switch (fieldNumber) {
                    case 1: {
                        if (instance == null) {
                            instance = new SetOpenDatabaseConnections();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        uint open_connections = source.ReadUInt32();
                        instance.open_connections = open_connections;
                        break;
                    }
                    default: {
                        if (instance == null) {
                            instance = new SetOpenDatabaseConnections();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        source.AppendExtensionData(instance);
                        break;
                    }
                }
            }
            if (instance == null) {
                instance = new SetOpenDatabaseConnections();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }

        /// <summary>
        /// Opcode for SetOpenDatabaseConnections, with OPCODE written as 5001.
        /// </summary>
        private static void Write(SetOpenDatabaseConnections.Opcode value, ProtoBuf.ProtoWriter dest) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            if (value != SetOpenDatabaseConnections.Opcode.OPCODE) {
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                return;
            }
            ProtoBuf.ProtoWriter.WriteInt32(5001, dest);
        }

        /// <summary>
        /// Only 5001 maps to OPCODE. Any other value throws.
        /// </summary>
        private static SetOpenDatabaseConnections.Opcode Read(SetOpenDatabaseConnections.Opcode value, ProtoBuf.ProtoReader source) {
            SetOpenDatabaseConnections.Opcode result = default(SetOpenDatabaseConnections.Opcode);
            int num = source.ReadInt32();
            if (num == 5001) {
                result = SetOpenDatabaseConnections.Opcode.OPCODE;
            }
            else {
                source.ThrowEnumException(typeof(SetOpenDatabaseConnections.Opcode), num);
            }
            return result;
        }

        /// <summary>
        /// Serializes a ShareItem. shop_index (field 1) and item_index (field 2) are always
        /// written, while Group (field 3) depends on its Specified flag.
        /// </summary>
        private static void Write(ShareItem instance, ProtoBuf.ProtoWriter dest) {
            if (instance.GetType() != typeof(ShareItem)) {
                TypeModel.ThrowUnexpectedSubtype(typeof(ShareItem), instance.GetType());
            }
            uint shop_index = instance.shop_index;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(shop_index, dest);
            uint item_index = instance.item_index;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(item_index, dest);
            // GroupSpecified decides whether field 3 is present. A Group of 0 with the flag set is
            // still written, while a nonzero Group with the flag cleared is dropped.
            if (instance.GroupSpecified) {
                ulong group = instance.Group;
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt64(group, dest);
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads a ShareItem. Each case ends with continue rather than break, which in this loop
        /// has the same effect: the next field header is read.
        /// </summary>
        private static ShareItem Read(ShareItem instance, ProtoBuf.ProtoReader source) {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0) {
                switch (fieldNumber) {
                    case 1:
                        if (instance == null) {
                            instance = new ShareItem();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.shop_index = source.ReadUInt32();
                        continue;
                    case 2:
                        if (instance == null) {
                            instance = new ShareItem();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.item_index = source.ReadUInt32();
                        continue;
                    case 3:
                        if (instance == null) {
                            instance = new ShareItem();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.Group = source.ReadUInt64();
                        // Setting the flag after reading field 3 makes a later Write emit Group
                        // again, so an object that has been read then written keeps the field.
                        instance.GroupSpecified = true;
                        continue;
                    default:
                        if (instance == null) {
                            instance = new ShareItem();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        source.AppendExtensionData(instance);
                        continue;
                }
            }
            if (instance == null) {
                instance = new ShareItem();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }

        /// <summary>
        /// Opcode for ShareItem, with OPCODE written as 113.
        /// </summary>
        private static void Write(ShareItem.Opcode value, ProtoBuf.ProtoWriter dest) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            if (value != ShareItem.Opcode.OPCODE) {
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                return;
            }
            ProtoBuf.ProtoWriter.WriteInt32(113, dest);
        }

        /// <summary>
        /// Only 113 maps to OPCODE. Any other value throws.
        /// </summary>
        private static ShareItem.Opcode Read(ShareItem.Opcode value, ProtoBuf.ProtoReader source) {
            ShareItem.Opcode result = default(ShareItem.Opcode);
            int num = source.ReadInt32();
            if (num == 113) {
                result = ShareItem.Opcode.OPCODE;
            }
            else {
                source.ThrowEnumException(typeof(ShareItem.Opcode), num);
            }
            return result;
        }

        /// <summary>
        /// Serializes a ShipDeath in field order 1 to 5. ship_id and orientation are always
        /// written. source_player and weapon_type_id depend on their Specified flags, and position
        /// is written only when it is non-null.
        /// </summary>
        private static void Write(ShipDeath instance, ProtoBuf.ProtoWriter dest) {
            if (instance.GetType() != typeof(ShipDeath)) {
                TypeModel.ThrowUnexpectedSubtype(typeof(ShipDeath), instance.GetType());
            }
            uint ship_id = instance.ship_id;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(ship_id, dest);
            // Field 2 appears only when source_playerSpecified is true, so a reader can tell an
            // absent value apart from an explicit 0.
            if (instance.source_playerSpecified) {
                uint source_player = instance.source_player;
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(source_player, dest);
            }
            // Field 3 follows the same rule as field 2, using weapon_type_idSpecified.
            if (instance.weapon_type_idSpecified) {
                uint weapon_type_id = instance.weapon_type_id;
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(weapon_type_id, dest);
            }
            Vector3 position = instance.position;
            // position is a nested Vector3 message, wrapped in a length-prefixed sub-item. When it
            // is null, field 4 is skipped.
            if (position != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                ProtoBuf.SubItemToken t = ProtoBuf.ProtoWriter.StartSubItem(position, dest);
                Serializer.Write(position, dest);
                ProtoBuf.ProtoWriter.EndSubItem(t, dest);
            }
            float orientation = instance.orientation;
            // orientation uses Fixed32, four raw bytes of a float, rather than a varint. The
            // reader must therefore use ReadSingle on this field.
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(orientation, dest);
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads a ShipDeath. Optional fields set their Specified flags when they appear, and
        /// position is merged as a nested Vector3.
        /// </summary>
        private static ShipDeath Read(ShipDeath instance, ProtoBuf.ProtoReader source) {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0) {
                switch (fieldNumber) {
                    case 1:
                        if (instance == null) {
                            instance = new ShipDeath();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.ship_id = source.ReadUInt32();
                        continue;
                    case 2:
                        if (instance == null) {
                            instance = new ShipDeath();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.source_player = source.ReadUInt32();
                        // Marks source_player as present, so a later Write puts field 2 back.
                        instance.source_playerSpecified = true;
                        continue;
                    case 3:
                        if (instance == null) {
                            instance = new ShipDeath();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.weapon_type_id = source.ReadUInt32();
                        // Marks weapon_type_id as present, so a later Write puts field 3 back.
                        instance.weapon_type_idSpecified = true;
                        continue;
                    case 4: {
                        if (instance == null) {
                            instance = new ShipDeath();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // The existing position is handed to the nested read to be merged into.
                        // The result replaces it only when the result is non-null.
                        Vector3 position = instance.position;
                        SubItemToken t = ProtoBuf.ProtoReader.StartSubItem(source);
                        Vector3 vector = Serializer.Read(position, source);
                        ProtoBuf.ProtoReader.EndSubItem(t, source);
                        Vector3 vector2 = vector;
                        if (vector2 != null) {
                            instance.position = vector2;
                        }
                        continue;
                    }
                    case 5:
                        if (instance == null) {
                            instance = new ShipDeath();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // Reads the four-byte float written with Fixed32 in the matching Write.
                        instance.orientation = source.ReadSingle();
                        continue;
                    default:
                        if (instance == null) {
                            instance = new ShipDeath();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        source.AppendExtensionData(instance);
                        continue;
                }
            }
            if (instance == null) {
                instance = new ShipDeath();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }

        /// <summary>
        /// Opcode for ShipDeath, with OPCODE written as 50.
        /// </summary>
        private static void Write(ShipDeath.Opcode value, ProtoBuf.ProtoWriter dest) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            if (value != ShipDeath.Opcode.OPCODE) {
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                return;
            }
            ProtoBuf.ProtoWriter.WriteInt32(50, dest);
        }

        /// <summary>
        /// Only 50 maps to OPCODE. Any other value throws.
        /// </summary>
        private static ShipDeath.Opcode Read(ShipDeath.Opcode value, ProtoBuf.ProtoReader source) {
            ShipDeath.Opcode result = default(ShipDeath.Opcode);
            int num = source.ReadInt32();
            if (num == 50) {
                result = ShipDeath.Opcode.OPCODE;
            }
            else {
                source.ThrowEnumException(typeof(ShipDeath.Opcode), num);
            }
            return result;
        }

        /// <summary>
        /// ShipPhysUpdate has no known fields here. Apart from the subtype check, writing only
        /// re-emits stored extension data.
        /// </summary>
        private static void Write(ShipPhysUpdate instance, ProtoBuf.ProtoWriter dest) {
            if (instance.GetType() != typeof(ShipPhysUpdate)) {
                TypeModel.ThrowUnexpectedSubtype(typeof(ShipPhysUpdate), instance.GetType());
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// With no known fields there is no switch. Every field header, whatever its number, is
        /// stored as extension data on an instance created on first need.
        /// </summary>
        private static ShipPhysUpdate Read(ShipPhysUpdate instance, ProtoBuf.ProtoReader source) {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0) {
                if (instance == null) {
                    instance = new ShipPhysUpdate();
                    ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                source.AppendExtensionData(instance);
            }
            if (instance == null) {
                instance = new ShipPhysUpdate();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }

        /// <summary>
        /// Encoding enum for ShipPhysUpdate. Its single member TYPE is written as field 1 with the
        /// varint 1, and any other value throws.
        /// </summary>
        private static void Write(ShipPhysUpdate.Encoding value, ProtoBuf.ProtoWriter dest) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            if (value != ShipPhysUpdate.Encoding.TYPE) {
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                return;
            }
            ProtoBuf.ProtoWriter.WriteInt32(1, dest);
        }

        /// <summary>
        /// Only 1 maps to TYPE. Any other number throws.
        /// </summary>
        private static ShipPhysUpdate.Encoding Read(ShipPhysUpdate.Encoding value, ProtoBuf.ProtoReader source) {
            ShipPhysUpdate.Encoding result = default(ShipPhysUpdate.Encoding);
            int num = source.ReadInt32();
            if (num == 1) {
                result = ShipPhysUpdate.Encoding.TYPE;
            }
            else {
                source.ThrowEnumException(typeof(ShipPhysUpdate.Encoding), num);
            }
            return result;
        }

        /// <summary>
        /// Opcode for ShipPhysUpdate, with OPCODE written as 179.
        /// </summary>
        private static void Write(ShipPhysUpdate.Opcode value, ProtoBuf.ProtoWriter dest) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            if (value != ShipPhysUpdate.Opcode.OPCODE) {
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                return;
            }
            ProtoBuf.ProtoWriter.WriteInt32(179, dest);
        }

        /// <summary>
        /// Only 179 maps to OPCODE. Any other value throws.
        /// </summary>
        private static ShipPhysUpdate.Opcode Read(ShipPhysUpdate.Opcode value, ProtoBuf.ProtoReader source) {
            ShipPhysUpdate.Opcode result = default(ShipPhysUpdate.Opcode);
            int num = source.ReadInt32();
            if (num == 179) {
                result = ShipPhysUpdate.Opcode.OPCODE;
            }
            else {
                source.ThrowEnumException(typeof(ShipPhysUpdate.Opcode), num);
            }
            return result;
        }

        /// <summary>
        /// Serializes ShipStatsData with all six fields written on every call. id and hp are
        /// unsigned varints, while speed, agility and both turret velocities are four-byte Fixed32
        /// floats.
        /// </summary>
        private static void Write(ShipStatsData instance, ProtoBuf.ProtoWriter dest) {
            if (instance.GetType() != typeof(ShipStatsData)) {
                TypeModel.ThrowUnexpectedSubtype(typeof(ShipStatsData), instance.GetType());
            }
            uint id = instance.id;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(id, dest);
            float speed = instance.speed;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(speed, dest);
            float agility = instance.agility;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(agility, dest);
            uint hp = instance.hp;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(hp, dest);
            float turret_angular_velocity = instance.turret_angular_velocity;
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(turret_angular_velocity, dest);
            float max_turret_angular_velocity = instance.max_turret_angular_velocity;
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(max_turret_angular_velocity, dest);
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads ShipStatsData. The wire type expected in each case matches the Write: ReadUInt32
        /// for fields 1 and 4, and ReadSingle for fields 2, 3, 5 and 6.
        /// </summary>
        private static ShipStatsData Read(ShipStatsData instance, ProtoBuf.ProtoReader source) {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0) {
                switch (fieldNumber) {
                    case 1:
                        if (instance == null) {
                            instance = new ShipStatsData();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.id = source.ReadUInt32();
                        continue;
                    case 2:
                        if (instance == null) {
                            instance = new ShipStatsData();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.speed = source.ReadSingle();
                        continue;
                    case 3:
                        if (instance == null) {
                            instance = new ShipStatsData();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.agility = source.ReadSingle();
                        continue;
                    case 4:
                        if (instance == null) {
                            instance = new ShipStatsData();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.hp = source.ReadUInt32();
                        continue;
                    case 5:
                        if (instance == null) {
                            instance = new ShipStatsData();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.turret_angular_velocity = source.ReadSingle();
                        continue;
                    case 6:
                        if (instance == null) {
                            instance = new ShipStatsData();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.max_turret_angular_velocity = source.ReadSingle();
                        continue;
                    default:
                        if (instance == null) {
                            instance = new ShipStatsData();
                            ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        source.AppendExtensionData(instance);
                        continue;
                }
            }
            if (instance == null) {
                instance = new ShipStatsData();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }

        /// <summary>
        /// Opcode for ShipStatsData, with OPCODE written as 41.
        /// </summary>
        private static void Write(ShipStatsData.Opcode value, ProtoBuf.ProtoWriter dest) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            if (value != ShipStatsData.Opcode.OPCODE) {
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                return;
            }
            ProtoBuf.ProtoWriter.WriteInt32(41, dest);
        }

        /// <summary>
        /// Only 41 maps to OPCODE. Any other value throws.
        /// </summary>
        private static ShipStatsData.Opcode Read(ShipStatsData.Opcode value, ProtoBuf.ProtoReader source) {
            ShipStatsData.Opcode result = default(ShipStatsData.Opcode);
            int num = source.ReadInt32();
            if (num == 41) {
                result = ShipStatsData.Opcode.OPCODE;
            }
            else {
                source.ThrowEnumException(typeof(ShipStatsData.Opcode), num);
            }
            return result;
        }

        /// <summary>
        /// Serializes a Shop. id, expiration_time, seen and free_shop_available are always written
        /// as varints. The items list is written as a repeated field 2 between them.
        /// </summary>
        private static void Write(Shop instance, ProtoBuf.ProtoWriter dest) {
            if (instance.GetType() != typeof(Shop)) {
                TypeModel.ThrowUnexpectedSubtype(typeof(Shop), instance.GetType());
            }
            uint id = instance.id;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(id, dest);
            System.Collections.Generic.List<ShopItem> items = instance.items;
            // A null items list and an empty one produce the same bytes, since neither writes any
            // field 2 entry.
            if (items != null) {
                // Each item gets its own field 2 header and its own length-prefixed sub-item, so
                // three items produce three separate field 2 entries in list order.
                foreach (ShopItem shopItem in items) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                    ProtoBuf.SubItemToken t = ProtoBuf.ProtoWriter.StartSubItem(shopItem, dest);
                    Serializer.Write(shopItem, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(t, dest);
                }
            }
            uint expiration_time = instance.expiration_time;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteUInt32(expiration_time, dest);
            // Booleans go out as varints, one byte each with value 0 or 1, and both flags are
            // written even when false.
            bool seen = instance.seen;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(seen, dest);
            bool free_shop_available = instance.free_shop_available;
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(free_shop_available, dest);
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
    }
}
