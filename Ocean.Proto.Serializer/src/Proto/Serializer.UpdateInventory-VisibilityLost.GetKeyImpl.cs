/*
 * Reads and writes protobuf wire data for a set of message types and for the single-member Opcode
 * enum nested in each, and maps runtime types to the integer keys the TypeModel base uses. Each
 * message Write first rejects subtypes, then emits its known fields in field-number order, then
 * appends any retained unknown fields. Each message Read loops over field headers, creates the
 * instance only when it is needed, and merges decoded values into it. Unknown field numbers are
 * kept as extension data, so reading a message and writing it again carries them along. Each
 * Opcode enum maps its only member to a fixed integer; its Write emits the field header and the
 * value, while its Read consumes only the value.
 */
using System;
using System.Collections.Generic;

namespace Ocean.Proto
{
  /// <summary>Auto-generated message type serializers</summary>
  public sealed partial class Serializer : ProtoBuf.Meta.TypeModel
  {
    /// <summary>
    /// Static and readonly, so one map is shared by the whole model and its reference cannot be
    /// replaced after type initialization; GetKeyImpl at the end turns a runtime Type into the
    /// integer key through this map.
    /// </summary>
    static readonly System.Collections.Generic.Dictionary<System.Type, int> knownTypes;

    /// <summary>
    /// Decodes one UpdateInventory, merging into instance when the caller passes one and creating
    /// it otherwise. The loop ends when ReadFieldHeader returns zero or less, which is how the
    /// reader marks the end of the current message or stream. The tail block keeps the result
    /// non-null even for an empty payload.
    /// </summary>
    private static Ocean.Proto.UpdateInventory Read(UpdateInventory instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            ProtoBuf.ProtoReader reader;
            // Field 1 carries repeated Item sub-messages; every other field number falls through
            // to the default branch.
            switch (num) {
                case 1:
                    {
                        // Building the object only when the first field arrives lets a
                        // caller-supplied instance be merged into. NoteObject registers a newly
                        // built object with the reader before any of its content is decoded.
                        UpdateInventory local = instance;
                        if ((object)local == null) {
                            UpdateInventory local1 = new UpdateInventory();
                            ProtoBuf.ProtoReader.NoteObject(local1, source);
                            instance = local = local1;
                        }
                        List<Ocean.Proto.Item> items = local.items;
                        if ((object)items == null) {
                            items = new List<Ocean.Proto.Item>();
                        }
                        // TryReadFieldHeader below consumes the next header only when it repeats
                        // this field number, so one pass through this case reads a whole run of
                        // consecutive items. For example, three back-to-back field-1 entries run
                        // the do loop three times, and a field-2 header that follows is left for
                        // the outer while loop.
                        int fieldNumber = source.FieldNumber;
                        do {
                            List<Ocean.Proto.Item> list = items;
                            reader = source;
                            // StartSubItem reads the length prefix and limits the reader to that
                            // many bytes, so the nested Read stops at the end of this Item instead
                            // of running into the next field. EndSubItem must receive the same
                            // token to restore the outer limit, so the two calls must stay paired.
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Passing null makes the nested Read build a new Item for each entry
                            // instead of merging successive entries into one object.
                            Ocean.Proto.Item item = Ocean.Proto.Serializer.Read((Ocean.Proto.Item)null, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            list.Add(item);
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                        break;
                    }
                // Any field number other than 1 is stored as extension data on the instance
                // instead of being dropped. That needs the instance to exist, so this branch
                // repeats the same lazy creation as case 1.
                default:
                {
                    UpdateInventory local2 = instance;
                    if ((object)local2 == null) {
                        UpdateInventory local3 = new UpdateInventory();
                        ProtoBuf.ProtoReader.NoteObject(local3, source);
                        instance = local2 = local3;
                    }
                    source.AppendExtensionData(local2);
                    // Here continue and break both go back to the while condition; neither one
                    // skips other work.
                    continue;
                }
            }
        }
        // Reached when the field loop ends. If no field was read at all, instance is still null,
        // so a blank object is created and registered to keep the return value non-null for empty
        // input.
        UpdateInventory local4 = instance;
        if ((object)local4 == null) {
            UpdateInventory local5 = new UpdateInventory();
            ProtoBuf.ProtoReader.NoteObject(local5, source);
            local4 = local5;
        }
        return local4;
    }

    /// <summary>
    /// Writes the enum as field 1 with varint wire type, whose header byte is (1 &lt;&lt; 3) | 0 =
    /// 0x08. OPCODE goes out as 65, which fits in one varint byte, so the whole field is 0x08 0x41.
    /// </summary>
    private static void Write(Ocean.Proto.UpdateInventory.Opcode value, ProtoBuf.ProtoWriter dest)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        switch (value) {
            case UpdateInventory.Opcode.OPCODE:
                ProtoBuf.ProtoWriter.WriteInt32(65, dest);
                break;
            default:
            {
                // A value other than OPCODE, such as an integer cast to the enum, has no wire
                // number and is reported through ThrowEnumException. The header written above is
                // already in dest by then.
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                break;
            }
        }
    }

    /// <summary>
    /// Reads only the varint value and no header, so source must already be positioned past the
    /// field header. 65 maps back to OPCODE, the inverse of the Write above.
    /// </summary>
    private static Ocean.Proto.UpdateInventory.Opcode Read(UpdateInventory.Opcode value, ProtoBuf.ProtoReader source)
    {
        int num = source.ReadInt32();
        switch (num) {
            case 65:
                return UpdateInventory.Opcode.OPCODE;
        }
        // Any other number is reported through ThrowEnumException; the return after it gives the
        // method a value on every path.
        source.ThrowEnumException(typeof(UpdateInventory.Opcode), num);
        return default(UpdateInventory.Opcode);
    }

    /// <summary>
    /// Field 1 is written as a varint every time, so a transient_id of 0 still goes out as 0x08
    /// 0x00 instead of being left out. value must be non-null, because GetType is called on it
    /// first.
    /// </summary>
    private static void Write(Ocean.Proto.UpgradeShip value, ProtoBuf.ProtoWriter dest)
    {
        // Only the exact UpgradeShip type is accepted. This writer emits only the fields listed
        // below, so a derived instance is rejected instead of having its extra members dropped
        // without notice.
        if(value.GetType() != typeof(UpgradeShip)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(UpgradeShip), value.GetType());
        uint transient_id = value.transient_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(transient_id, dest);
        // Unknown fields captured by the default branch of Read are appended after the known ones,
        // so a message that is read and then written again keeps them.
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }

    /// <summary>
    /// Uses the same merge and lazy-create loop as the other readers. Field 1 is a uint32 varint
    /// stored in transient_id, a repeat of field 1 later in the stream overwrites the earlier
    /// value, and other fields go to extension data.
    /// </summary>
    private static Ocean.Proto.UpgradeShip Read(UpgradeShip instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1:
                    {
                        UpgradeShip local = instance;
                        if ((object)local == null) {
                            UpgradeShip local1 = new UpgradeShip();
                            ProtoBuf.ProtoReader.NoteObject(local1, source);
                            instance = local = local1;
                        }
                        // ReadUInt32 decodes a varint. For example, the bytes 0xAC 0x02 give 0x2C
                        // + (0x02 << 7) = 44 + 256 = 300.
                        uint t = source.ReadUInt32();
                        local.transient_id = t;
                        break;
                    }
                default:
                {
                    UpgradeShip local2 = instance;
                    if ((object)local2 == null) {
                        UpgradeShip local3 = new UpgradeShip();
                        ProtoBuf.ProtoReader.NoteObject(local3, source);
                        instance = local2 = local3;
                    }
                    source.AppendExtensionData(local2);
                    continue;
                }
            }
        }
        UpgradeShip local4 = instance;
        if ((object)local4 == null) {
            UpgradeShip local5 = new UpgradeShip();
            ProtoBuf.ProtoReader.NoteObject(local5, source);
            local4 = local5;
        }
        return local4;
    }

    /// <summary>
    /// 108 is below 128, so it needs one varint byte and the whole field is 0x08 0x6C.
    /// </summary>
    private static void Write(Ocean.Proto.UpgradeShip.Opcode value, ProtoBuf.ProtoWriter dest)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        switch (value) {
            case UpgradeShip.Opcode.OPCODE:
                ProtoBuf.ProtoWriter.WriteInt32(108, dest);
                break;
            default:
            {
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                break;
            }
        }
    }

    /// <summary>
    /// Consumes only the value, so the header must already be read; 108 is the one number accepted,
    /// and it maps back to OPCODE.
    /// </summary>
    private static Ocean.Proto.UpgradeShip.Opcode Read(UpgradeShip.Opcode value, ProtoBuf.ProtoReader source)
    {
        int num = source.ReadInt32();
        switch (num) {
            case 108:
                return UpgradeShip.Opcode.OPCODE;
        }
        source.ThrowEnumException(typeof(UpgradeShip.Opcode), num);
        return default(UpgradeShip.Opcode);
    }

    /// <summary>
    /// code is written on field 1 as a uint64 varint every time. account_key on field 2 is written
    /// only when it is non-null, so a null key is simply absent from the output.
    /// </summary>
    private static void Write(Ocean.Proto.UseLinkCode value, ProtoBuf.ProtoWriter dest)
    {
        if(value.GetType() != typeof(UseLinkCode)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(UseLinkCode), value.GetType());
        ulong code = value.code;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt64(code, dest);
        string account_key = value.account_key;
        if(null != account_key)
        {
            // Wire type String means length-delimited: the header (2 << 3) | 2 = 0x12, then the
            // UTF-8 byte count as a varint, then the bytes themselves.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(account_key, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }

    /// <summary>
    /// Field 1 is decoded as a uint64 varint into code and field 2 as text into account_key. The
    /// fields may arrive in any order; a field that is missing leaves the instance's current value
    /// alone.
    /// </summary>
    private static Ocean.Proto.UseLinkCode Read(UseLinkCode instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1:
                    {
                        UseLinkCode local = instance;
                        if ((object)local == null) {
                            UseLinkCode local1 = new UseLinkCode();
                            ProtoBuf.ProtoReader.NoteObject(local1, source);
                            instance = local = local1;
                        }
                        ulong t = source.ReadUInt64();
                        local.code = t;
                        break;
                    }
                case 2:
                    {
                        UseLinkCode local2 = instance;
                        if ((object)local2 == null) {
                            UseLinkCode local3 = new UseLinkCode();
                            ProtoBuf.ProtoReader.NoteObject(local3, source);
                            instance = local2 = local3;
                        }
                        // The null check keeps any account_key already on a merged instance if
                        // ReadString yields null; otherwise the decoded text replaces the old
                        // value.
                        string t = source.ReadString();
                        if(null != t) local2.account_key = t;
                        break;
                    }
                default:
                {
                    UseLinkCode local4 = instance;
                    if ((object)local4 == null) {
                        UseLinkCode local5 = new UseLinkCode();
                        ProtoBuf.ProtoReader.NoteObject(local5, source);
                        instance = local4 = local5;
                    }
                    source.AppendExtensionData(local4);
                    continue;
                }
            }
        }
        UseLinkCode local6 = instance;
        if ((object)local6 == null) {
            UseLinkCode local7 = new UseLinkCode();
            ProtoBuf.ProtoReader.NoteObject(local7, source);
            local6 = local7;
        }
        return local6;
    }

    /// <summary>
    /// 227 needs two varint bytes. Its low seven bits, 0x63, with the continuation bit set give
    /// 0xE3, and 227 &gt;&gt; 7 = 1 gives 0x01, so the field is 0x08 0xE3 0x01.
    /// </summary>
    private static void Write(Ocean.Proto.UseLinkCode.Opcode value, ProtoBuf.ProtoWriter dest)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        switch (value) {
            case UseLinkCode.Opcode.OPCODE:
                ProtoBuf.ProtoWriter.WriteInt32(227, dest);
                break;
            default:
            {
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                break;
            }
        }
    }

    /// <summary>
    /// Inverse of the Write above: 227 decodes to OPCODE and any other number reaches
    /// ThrowEnumException.
    /// </summary>
    private static Ocean.Proto.UseLinkCode.Opcode Read(UseLinkCode.Opcode value, ProtoBuf.ProtoReader source)
    {
        int num = source.ReadInt32();
        switch (num) {
            case 227:
                return UseLinkCode.Opcode.OPCODE;
        }
        source.ThrowEnumException(typeof(UseLinkCode.Opcode), num);
        return default(UseLinkCode.Opcode);
    }

    /// <summary>
    /// is_available is always written, false as 0x08 0x00 and true as 0x08 0x01, so a reader always
    /// sees an explicit value and never has to infer one from absence.
    /// </summary>
    private static void Write(Ocean.Proto.UserNameAvailability value, ProtoBuf.ProtoWriter dest)
    {
        if(value.GetType() != typeof(UserNameAvailability)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(UserNameAvailability), value.GetType());
        bool is_available = value.is_available;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteBoolean(is_available, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }

    /// <summary>
    /// Field 1 is decoded with ReadBoolean into is_available. If the field is absent, the instance
    /// keeps whatever value it already held, or the value a new instance starts with.
    /// </summary>
    private static Ocean.Proto.UserNameAvailability Read(UserNameAvailability instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1:
                    {
                        UserNameAvailability local = instance;
                        if ((object)local == null) {
                            UserNameAvailability local1 = new UserNameAvailability();
                            ProtoBuf.ProtoReader.NoteObject(local1, source);
                            instance = local = local1;
                        }
                        bool t = source.ReadBoolean();
                        local.is_available = t;
                        break;
                    }
                default:
                {
                    UserNameAvailability local2 = instance;
                    if ((object)local2 == null) {
                        UserNameAvailability local3 = new UserNameAvailability();
                        ProtoBuf.ProtoReader.NoteObject(local3, source);
                        instance = local2 = local3;
                    }
                    source.AppendExtensionData(local2);
                    continue;
                }
            }
        }
        UserNameAvailability local4 = instance;
        if ((object)local4 == null) {
            UserNameAvailability local5 = new UserNameAvailability();
            ProtoBuf.ProtoReader.NoteObject(local5, source);
            local4 = local5;
        }
        return local4;
    }

    /// <summary>
    /// 190 is at least 128, so it takes two varint bytes, 0xBE 0x01, after the 0x08 header.
    /// </summary>
    private static void Write(Ocean.Proto.UserNameAvailability.Opcode value, ProtoBuf.ProtoWriter dest)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        switch (value) {
            case UserNameAvailability.Opcode.OPCODE:
                ProtoBuf.ProtoWriter.WriteInt32(190, dest);
                break;
            default:
            {
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                break;
            }
        }
    }

    /// <summary>
    /// Consumes only the varint value; 190 maps back to OPCODE and anything else is reported as an
    /// enum error.
    /// </summary>
    private static Ocean.Proto.UserNameAvailability.Opcode Read(UserNameAvailability.Opcode value, ProtoBuf.ProtoReader source)
    {
        int num = source.ReadInt32();
        switch (num) {
            case 190:
                return UserNameAvailability.Opcode.OPCODE;
        }
        source.ThrowEnumException(typeof(UserNameAvailability.Opcode), num);
        return default(UserNameAvailability.Opcode);
    }

    /// <summary>
    /// name is written on field 1 only when it is non-null. A null name leaves a message holding
    /// nothing but its extension data, which is zero bytes if there is none.
    /// </summary>
    private static void Write(Ocean.Proto.UserNameSuggestion value, ProtoBuf.ProtoWriter dest)
    {
        if(value.GetType() != typeof(UserNameSuggestion)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(UserNameSuggestion), value.GetType());
        string name = value.name;
        if(null != name)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(name, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }

    /// <summary>
    /// Each field-1 occurrence replaces name, so when the field repeats, the last one in the stream
    /// wins; unknown fields are kept as extension data.
    /// </summary>
    private static Ocean.Proto.UserNameSuggestion Read(UserNameSuggestion instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1:
                    {
                        UserNameSuggestion local = instance;
                        if ((object)local == null) {
                            UserNameSuggestion local1 = new UserNameSuggestion();
                            ProtoBuf.ProtoReader.NoteObject(local1, source);
                            instance = local = local1;
                        }
                        string t = source.ReadString();
                        if(null != t) local.name = t;
                        break;
                    }
                default:
                {
                    UserNameSuggestion local2 = instance;
                    if ((object)local2 == null) {
                        UserNameSuggestion local3 = new UserNameSuggestion();
                        ProtoBuf.ProtoReader.NoteObject(local3, source);
                        instance = local2 = local3;
                    }
                    source.AppendExtensionData(local2);
                    continue;
                }
            }
        }
        UserNameSuggestion local4 = instance;
        if ((object)local4 == null) {
            UserNameSuggestion local5 = new UserNameSuggestion();
            ProtoBuf.ProtoReader.NoteObject(local5, source);
            local4 = local5;
        }
        return local4;
    }

    /// <summary>
    /// 200 encodes as 0xC8 0x01, so the whole field is 0x08 0xC8 0x01.
    /// </summary>
    private static void Write(Ocean.Proto.UserNameSuggestion.Opcode value, ProtoBuf.ProtoWriter dest)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        switch (value) {
            case UserNameSuggestion.Opcode.OPCODE:
                ProtoBuf.ProtoWriter.WriteInt32(200, dest);
                break;
            default:
            {
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                break;
            }
        }
    }

    /// <summary>
    /// The reader must already be past the header; 200 yields OPCODE, and any other number is
    /// reported through ThrowEnumException.
    /// </summary>
    private static Ocean.Proto.UserNameSuggestion.Opcode Read(UserNameSuggestion.Opcode value, ProtoBuf.ProtoReader source)
    {
        int num = source.ReadInt32();
        switch (num) {
            case 200:
                return UserNameSuggestion.Opcode.OPCODE;
        }
        source.ThrowEnumException(typeof(UserNameSuggestion.Opcode), num);
        return default(UserNameSuggestion.Opcode);
    }

    /// <summary>
    /// Both floats use Fixed32, so each field always costs five bytes whatever its value: a
    /// one-byte header, (1 &lt;&lt; 3) | 5 = 0x0D for x and 0x15 for y, then the four-byte
    /// little-endian IEEE single. Both are written even when they are zero.
    /// </summary>
    private static void Write(Ocean.Proto.Vector2 value, ProtoBuf.ProtoWriter dest)
    {
        if(value.GetType() != typeof(Vector2)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Vector2), value.GetType());
        float x = value.x;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Fixed32, dest);
        ProtoBuf.ProtoWriter.WriteSingle(x, dest);
        float y = value.y;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, dest);
        ProtoBuf.ProtoWriter.WriteSingle(y, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }

    /// <summary>
    /// Each case assigns by field number, so x and y may arrive in either order. A message holding
    /// only field 2 sets y and leaves x at the value the instance already had.
    /// </summary>
    private static Ocean.Proto.Vector2 Read(Vector2 instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1:
                    {
                        Vector2 local = instance;
                        if ((object)local == null) {
                            Vector2 local1 = new Vector2();
                            ProtoBuf.ProtoReader.NoteObject(local1, source);
                            instance = local = local1;
                        }
                        float t = source.ReadSingle();
                        local.x = t;
                        break;
                    }
                case 2:
                    {
                        Vector2 local2 = instance;
                        if ((object)local2 == null) {
                            Vector2 local3 = new Vector2();
                            ProtoBuf.ProtoReader.NoteObject(local3, source);
                            instance = local2 = local3;
                        }
                        float t = source.ReadSingle();
                        local2.y = t;
                        break;
                    }
                default:
                {
                    Vector2 local4 = instance;
                    if ((object)local4 == null) {
                        Vector2 local5 = new Vector2();
                        ProtoBuf.ProtoReader.NoteObject(local5, source);
                        instance = local4 = local5;
                    }
                    source.AppendExtensionData(local4);
                    continue;
                }
            }
        }
        Vector2 local6 = instance;
        if ((object)local6 == null) {
            Vector2 local7 = new Vector2();
            ProtoBuf.ProtoReader.NoteObject(local7, source);
            local6 = local7;
        }
        return local6;
    }

    /// <summary>
    /// Integers go out as plain varints, not zigzag. WriteInt32 sign-extends a negative value to 64
    /// bits, so x = -1 takes ten bytes after its header, while x = 5 takes one.
    /// </summary>
    private static void Write(Ocean.Proto.Vector2i value, ProtoBuf.ProtoWriter dest)
    {
        if(value.GetType() != typeof(Vector2i)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Vector2i), value.GetType());
        int x = value.x;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(x, dest);
        int y = value.y;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(y, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }

    /// <summary>
    /// ReadInt32 decodes the plain varint and truncates it back to 32 bits, which matches the
    /// sign-extended negatives produced by the Write above.
    /// </summary>
    private static Ocean.Proto.Vector2i Read(Vector2i instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1:
                    {
                        Vector2i local = instance;
                        if ((object)local == null) {
                            Vector2i local1 = new Vector2i();
                            ProtoBuf.ProtoReader.NoteObject(local1, source);
                            instance = local = local1;
                        }
                        int t = source.ReadInt32();
                        local.x = t;
                        break;
                    }
                case 2:
                    {
                        Vector2i local2 = instance;
                        if ((object)local2 == null) {
                            Vector2i local3 = new Vector2i();
                            ProtoBuf.ProtoReader.NoteObject(local3, source);
                            instance = local2 = local3;
                        }
                        int t = source.ReadInt32();
                        local2.y = t;
                        break;
                    }
                default:
                {
                    Vector2i local4 = instance;
                    if ((object)local4 == null) {
                        Vector2i local5 = new Vector2i();
                        ProtoBuf.ProtoReader.NoteObject(local5, source);
                        instance = local4 = local5;
                    }
                    source.AppendExtensionData(local4);
                    continue;
                }
            }
        }
        Vector2i local6 = instance;
        if ((object)local6 == null) {
            Vector2i local7 = new Vector2i();
            ProtoBuf.ProtoReader.NoteObject(local7, source);
            local6 = local7;
        }
        return local6;
    }

    /// <summary>
    /// Uses the same layout as Vector2 with z added on field 3, header 0x1D. With no extension
    /// data, the message is always exactly 3 × 5 = 15 bytes.
    /// </summary>
    private static void Write(Ocean.Proto.Vector3 value, ProtoBuf.ProtoWriter dest)
    {
        if(value.GetType() != typeof(Vector3)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Vector3), value.GetType());
        float x = value.x;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Fixed32, dest);
        ProtoBuf.ProtoWriter.WriteSingle(x, dest);
        float y = value.y;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, dest);
        ProtoBuf.ProtoWriter.WriteSingle(y, dest);
        float z = value.z;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, dest);
        ProtoBuf.ProtoWriter.WriteSingle(z, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }

    /// <summary>
    /// Any subset of the three fields may be present. For example, a stream with only a field-3
    /// header sets z alone, and a fourth field number goes to extension data.
    /// </summary>
    private static Ocean.Proto.Vector3 Read(Vector3 instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1:
                    {
                        Vector3 local = instance;
                        if ((object)local == null) {
                            Vector3 local1 = new Vector3();
                            ProtoBuf.ProtoReader.NoteObject(local1, source);
                            instance = local = local1;
                        }
                        float t = source.ReadSingle();
                        local.x = t;
                        break;
                    }
                case 2:
                    {
                        Vector3 local2 = instance;
                        if ((object)local2 == null) {
                            Vector3 local3 = new Vector3();
                            ProtoBuf.ProtoReader.NoteObject(local3, source);
                            instance = local2 = local3;
                        }
                        float t = source.ReadSingle();
                        local2.y = t;
                        break;
                    }
                case 3:
                    {
                        Vector3 local4 = instance;
                        if ((object)local4 == null) {
                            Vector3 local5 = new Vector3();
                            ProtoBuf.ProtoReader.NoteObject(local5, source);
                            instance = local4 = local5;
                        }
                        float t = source.ReadSingle();
                        local4.z = t;
                        break;
                    }
                default:
                {
                    Vector3 local6 = instance;
                    if ((object)local6 == null) {
                        Vector3 local7 = new Vector3();
                        ProtoBuf.ProtoReader.NoteObject(local7, source);
                        instance = local6 = local7;
                    }
                    source.AppendExtensionData(local6);
                    continue;
                }
            }
        }
        Vector3 local8 = instance;
        if ((object)local8 == null) {
            Vector3 local9 = new Vector3();
            ProtoBuf.ProtoReader.NoteObject(local9, source);
            local8 = local9;
        }
        return local8;
    }

    /// <summary>
    /// ship_id and timestamp are always written as uint32 varints. Field 3 is written only when
    /// ship_phys_updateSpecified is true and the array is non-null; both conditions must hold.
    /// </summary>
    private static void Write(Ocean.Proto.VisibilityGained value, ProtoBuf.ProtoWriter dest)
    {
        if(value.GetType() != typeof(VisibilityGained)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VisibilityGained), value.GetType());
        uint ship_id = value.ship_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(ship_id, dest);
        uint timestamp = value.timestamp;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(timestamp, dest);
        // Because of this flag, a non-null ship_phys_update is still left out of the output when
        // it is not marked as specified.
        if(value.ship_phys_updateSpecified)
        {
            byte[] ship_phys_update = value.ship_phys_update;
            if(null != ship_phys_update)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteBytes(ship_phys_update, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }

    private static Ocean.Proto.VisibilityGained Read(VisibilityGained instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1:
                    {
                        VisibilityGained local = instance;
                        if ((object)local == null) {
                            VisibilityGained local1 = new VisibilityGained();
                            ProtoBuf.ProtoReader.NoteObject(local1, source);
                            instance = local = local1;
                        }
                        uint t = source.ReadUInt32();
                        local.ship_id = t;
                        break;
                    }
                case 2:
                    {
                        VisibilityGained local2 = instance;
                        if ((object)local2 == null) {
                            VisibilityGained local3 = new VisibilityGained();
                            ProtoBuf.ProtoReader.NoteObject(local3, source);
                            instance = local2 = local3;
                        }
                        uint t = source.ReadUInt32();
                        local2.timestamp = t;
                        break;
                    }
                case 3:
                    {
                        VisibilityGained local4 = instance;
                        if ((object)local4 == null) {
                            VisibilityGained local5 = new VisibilityGained();
                            ProtoBuf.ProtoReader.NoteObject(local5, source);
                            instance = local4 = local5;
                        }
                        // AppendBytes adds the new bytes to the end of the existing array instead
                        // of replacing it. If field 3 appears twice, or a merged instance already
                        // held bytes, the result is their concatenation; for example, 4 bytes and
                        // then 6 bytes give a 10-byte array.
                        byte[] t = ProtoBuf.ProtoReader.AppendBytes(local4.ship_phys_update, source);
                        if(null != t) local4.ship_phys_update = t;
                        // Setting the flag marks the field as present, so a later Write of this
                        // instance emits field 3 again. The flag is set here even when t was null.
                        local4.ship_phys_updateSpecified = true;
                        break;
                    }
                default:
                {
                    VisibilityGained local6 = instance;
                    if ((object)local6 == null) {
                        VisibilityGained local7 = new VisibilityGained();
                        ProtoBuf.ProtoReader.NoteObject(local7, source);
                        instance = local6 = local7;
                    }
                    source.AppendExtensionData(local6);
                    continue;
                }
            }
        }
        VisibilityGained local8 = instance;
        if ((object)local8 == null) {
            VisibilityGained local9 = new VisibilityGained();
            ProtoBuf.ProtoReader.NoteObject(local9, source);
            local8 = local9;
        }
        return local8;
    }

    /// <summary>
    /// 53 fits in one byte, so the field is 0x08 0x35.
    /// </summary>
    private static void Write(Ocean.Proto.VisibilityGained.Opcode value, ProtoBuf.ProtoWriter dest)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        switch (value) {
            case VisibilityGained.Opcode.OPCODE:
                ProtoBuf.ProtoWriter.WriteInt32(53, dest);
                break;
            default:
            {
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                break;
            }
        }
    }

    /// <summary>
    /// Expects the header to be already consumed; 53 is the only number that maps to OPCODE.
    /// </summary>
    private static Ocean.Proto.VisibilityGained.Opcode Read(VisibilityGained.Opcode value, ProtoBuf.ProtoReader source)
    {
        int num = source.ReadInt32();
        switch (num) {
            case 53:
                return VisibilityGained.Opcode.OPCODE;
        }
        source.ThrowEnumException(typeof(VisibilityGained.Opcode), num);
        return default(VisibilityGained.Opcode);
    }

    /// <summary>
    /// Has the same first two fields as VisibilityGained but no field 3; ship_id and timestamp are
    /// both always written, zero included.
    /// </summary>
    private static void Write(Ocean.Proto.VisibilityLost value, ProtoBuf.ProtoWriter dest)
    {
        if(value.GetType() != typeof(VisibilityLost)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VisibilityLost), value.GetType());
        uint ship_id = value.ship_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(ship_id, dest);
        uint timestamp = value.timestamp;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(timestamp, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }

    /// <summary>
    /// Only fields 1 and 2 have cases, so a field 3 present in the input goes to extension data
    /// instead of being decoded.
    /// </summary>
    private static Ocean.Proto.VisibilityLost Read(VisibilityLost instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1:
                    {
                        VisibilityLost local = instance;
                        if ((object)local == null) {
                            VisibilityLost local1 = new VisibilityLost();
                            ProtoBuf.ProtoReader.NoteObject(local1, source);
                            instance = local = local1;
                        }
                        uint t = source.ReadUInt32();
                        local.ship_id = t;
                        break;
                    }
                case 2:
                    {
                        VisibilityLost local2 = instance;
                        if ((object)local2 == null) {
                            VisibilityLost local3 = new VisibilityLost();
                            ProtoBuf.ProtoReader.NoteObject(local3, source);
                            instance = local2 = local3;
                        }
                        uint t = source.ReadUInt32();
                        local2.timestamp = t;
                        break;
                    }
                default:
                {
                    VisibilityLost local4 = instance;
                    if ((object)local4 == null) {
                        VisibilityLost local5 = new VisibilityLost();
                        ProtoBuf.ProtoReader.NoteObject(local5, source);
                        instance = local4 = local5;
                    }
                    source.AppendExtensionData(local4);
                    continue;
                }
            }
        }
        VisibilityLost local6 = instance;
        if ((object)local6 == null) {
            VisibilityLost local7 = new VisibilityLost();
            ProtoBuf.ProtoReader.NoteObject(local7, source);
            local6 = local7;
        }
        return local6;
    }

    /// <summary>
    /// 52 fits in one byte, so the field is 0x08 0x34.
    /// </summary>
    private static void Write(Ocean.Proto.VisibilityLost.Opcode value, ProtoBuf.ProtoWriter dest)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        switch (value) {
            case VisibilityLost.Opcode.OPCODE:
                ProtoBuf.ProtoWriter.WriteInt32(52, dest);
                break;
            default:
            {
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                break;
            }
        }
    }

    /// <summary>
    /// The caller must have read the field header; 52 maps back to OPCODE and any other number is
    /// an enum error.
    /// </summary>
    private static Ocean.Proto.VisibilityLost.Opcode Read(VisibilityLost.Opcode value, ProtoBuf.ProtoReader source)
    {
        int num = source.ReadInt32();
        switch (num) {
            case 52:
                return VisibilityLost.Opcode.OPCODE;
        }
        source.ThrowEnumException(typeof(VisibilityLost.Opcode), num);
        return default(VisibilityLost.Opcode);
    }

    /// <summary>
    /// The key comes from a single dictionary lookup with no walk up the base types, so a subclass
    /// of a registered type gets -1 unless it is registered itself. Any type that is not in
    /// knownTypes also returns -1.
    /// </summary>
    protected override int GetKeyImpl(Type type)
    {
        int key;
        return knownTypes.TryGetValue(type, out key) ? key : -1;
    }
  }
}
