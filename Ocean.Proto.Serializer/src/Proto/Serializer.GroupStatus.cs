/*
 * Reads and writes GroupStatus messages and their two enums with protobuf-net's ProtoWriter and
 * ProtoReader. Write emits fields 1 to 3 in order: the status code goes through WriteStatusCode,
 * and the properties sub-message is written by another Write overload inside a sub-item token.
 * Unknown fields are kept on read and written back on write. The enum reads reject numbers outside
 * the accepted set, and _617 and _618 adapt them to an object-based signature.
 */
using ProtoBuf;
using ProtoBuf.Meta;

namespace Ocean.Proto
{
    public sealed partial class Serializer
    {
        /// <summary>
        /// GroupStatus (keys 616 to 618): group is fixed 64-bit, code is a varint, properties an
        /// optional sub-message.
        /// </summary>
        private static void Write(GroupStatus instance, ProtoWriter dest)
        {
            // A type derived from GroupStatus throws here rather than being written as its base.
            if (instance.GetType() != typeof(GroupStatus))
                TypeModel.ThrowUnexpectedSubtype(typeof(GroupStatus), instance.GetType());
            ProtoWriter.WriteFieldHeader(1, WireType.Fixed64, dest);
            ProtoWriter.WriteUInt64(instance.Group, dest);
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            // WriteStatusCode writes no header of its own, so the value lands under the field 2
            // header just written, unlike the Write overload below that adds a field 1 header.
            WriteStatusCode(instance.code, dest);
            // A null properties leaves out field 3 entirely.
            if (instance.properties != null)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                // The start and end tokens bracket the nested message so that its length prefix
                // can be written.
                SubItemToken token = ProtoWriter.StartSubItem(instance.properties, dest);
                Write(instance.properties, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            // Fields that Read could not match were kept as extension data by its default case and
            // are written back here, so they survive a round trip.
            ProtoWriter.AppendExtensionData(instance, dest);
        }

        private static GroupStatus Read(GroupStatus instance, ProtoReader source)
        {
            int field;
            // When no instance is passed in, a new one is created and registered with the reader.
            if (instance == null) ProtoReader.NoteObject(instance = new GroupStatus(), source);
            // ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the
            // loop.
            while ((field = source.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        instance.Group = source.ReadUInt64();
                        break;
                    case 2:
                        instance.code = Read(instance.code, source);
                        break;
                    case 3:
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        instance.properties = Read(instance.properties, source);
                        ProtoReader.EndSubItem(token, source);
                        break;
                    default:
                        source.AppendExtensionData(instance);
                        break;
                }
            }
            return instance;
        }

        private static void Write(GroupStatus.Opcode x, ProtoWriter dest)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            switch (x)
            {
                case GroupStatus.Opcode.OPCODE:
                    ProtoWriter.WriteInt32(119, dest);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(dest, x);
                    break;
            }
        }

        private static GroupStatus.Opcode Read(GroupStatus.Opcode x, ProtoReader source)
        {
            int num = source.ReadInt32();
            // Only 119 is accepted, and it always maps to OPCODE.
            if (num != 119) source.ThrowEnumException(typeof(GroupStatus.Opcode), num);
            return GroupStatus.Opcode.OPCODE;
        }

        private static void Write(GroupStatus.StatusCode x, ProtoWriter dest)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            WriteStatusCode(x, dest);
        }

        private static void WriteStatusCode(GroupStatus.StatusCode x, ProtoWriter dest)
        {
            switch (x)
            {
                case GroupStatus.StatusCode.CREATED:
                case GroupStatus.StatusCode.JOINED:
                case GroupStatus.StatusCode.LEFT:
                case GroupStatus.StatusCode.KICKED:
                    // The four accepted codes are written as their own integer values, and any
                    // other value throws.
                    ProtoWriter.WriteInt32((int)x, dest);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(dest, x);
                    break;
            }
        }

        private static GroupStatus.StatusCode Read(GroupStatus.StatusCode x, ProtoReader source)
        {
            int num = source.ReadInt32();
            // This accepts every integer from CREATED to KICKED inclusive. For example, one above
            // KICKED throws.
            if (num < (int)GroupStatus.StatusCode.CREATED || num > (int)GroupStatus.StatusCode.KICKED)
                source.ThrowEnumException(typeof(GroupStatus.StatusCode), num);
            return (GroupStatus.StatusCode)num;
        }

        /// <summary>
        /// A null value is replaced by the enum's default before the typed read.
        /// </summary>
        internal static object _617(object value, ProtoReader reader) => Read(value == null ? default(GroupStatus.Opcode) : (GroupStatus.Opcode)value, reader);
        internal static object _618(object value, ProtoReader reader) => Read(value == null ? default(GroupStatus.StatusCode) : (GroupStatus.StatusCode)value, reader);
    }
}
