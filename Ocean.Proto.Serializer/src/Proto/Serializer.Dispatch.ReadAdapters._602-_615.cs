/*
 * Adapts boxed values to typed Read overloads, so a caller holding only an object and a
 * ProtoBuf.ProtoReader can deserialize six Opcode types. Each method unboxes a non-null value, or
 * uses that type's default when given null, then returns the overload's result as object.
 */
namespace Ocean.Proto
{
    public sealed partial class Serializer : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// A non-null value of any other type makes the cast throw InvalidCastException before Read
        /// is reached.
        /// </summary>
        internal static object _602(object value, ProtoBuf.ProtoReader reader)
        {
            if (value != null)
            {
                return Read((UpgradeShip.Opcode)value, reader);
            }
            // For null input, Read receives default(UpgradeShip.Opcode) instead, so the overload
            // always gets a typed argument.
            return Read(default(UpgradeShip.Opcode), reader);
        }

        internal static object _604(object value, ProtoBuf.ProtoReader reader)
        {
            if (value != null)
            {
                return Read((UseLinkCode.Opcode)value, reader);
            }
            return Read(default(UseLinkCode.Opcode), reader);
        }

        internal static object _606(object value, ProtoBuf.ProtoReader reader)
        {
            if (value != null)
            {
                return Read((UserNameAvailability.Opcode)value, reader);
            }
            return Read(default(UserNameAvailability.Opcode), reader);
        }

        internal static object _608(object value, ProtoBuf.ProtoReader reader)
        {
            if (value != null)
            {
                return Read((UserNameSuggestion.Opcode)value, reader);
            }
            return Read(default(UserNameSuggestion.Opcode), reader);
        }

        internal static object _613(object value, ProtoBuf.ProtoReader reader)
        {
            if (value != null)
            {
                return Read((VisibilityGained.Opcode)value, reader);
            }
            return Read(default(VisibilityGained.Opcode), reader);
        }

        /// <summary>
        /// The numeric suffixes skip values such as 610, so these names do not form a contiguous
        /// range.
        /// </summary>
        internal static object _615(object value, ProtoBuf.ProtoReader reader)
        {
            if (value != null)
            {
                return Read((VisibilityLost.Opcode)value, reader);
            }
            return Read(default(VisibilityLost.Opcode), reader);
        }
    }
}
