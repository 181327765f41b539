/*
 * Round-trips every type in the serializer's private known-types table. Each message type is
 * filled with non-default values, written, read back and compared as text, and each enum member is
 * written and read on its own. Failures are collected rather than thrown, so one run lists every
 * type that breaks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Ocean.Proto;
using ProtoBuf;
using Xunit;

namespace Ocean.Tests.Protocol
{
    public class SerializerTests
    {
        static readonly Ocean.Proto.Serializer Model = new Ocean.Proto.Serializer();

        static IEnumerable<Type> KnownTypes()
        {
            // Reads the serializer's private static knownTypes dictionary by reflection; its keys
            // are the types to test, enums among them.
            var table = (IDictionary<Type, int>)typeof(Ocean.Proto.Serializer)
                .GetField("knownTypes", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            return table.Keys;
        }

        /// <summary>
        /// Only properties marked ProtoMember are filled and compared, so unmarked properties play
        /// no part on either side.
        /// </summary>
        static IEnumerable<PropertyInfo> Members(Type t) =>
            t.GetProperties().Where(p => p.GetCustomAttribute<ProtoMemberAttribute>() != null);

        // Fills every member with a value that is not its default, so a field the reader drops shows.
        static object Fill(Type t, int depth, int pick)
        {
            if (t == typeof(string)) return "s" + depth;
            if (t == typeof(byte[])) return new byte[] { 1, 2, (byte)depth };
            if (t == typeof(bool)) return true;
            if (t == typeof(float)) return 1.5f + depth;
            if (t == typeof(double)) return 2.5 + depth;
            if (t.IsEnum)
            {
                var values = Enum.GetValues(t).Cast<object>().ToList();
                // pick wraps by the member count: for a three-member enum, picks 0, 3 and 6 all
                // choose the first member, so 32 passes reach every member of any enum with up to
                // 32.
                return values[pick % values.Count];
            }
            // Other primitives, such as int or uint, get 7 plus depth, so nested levels hold
            // different numbers.
            if (t.IsPrimitive) return Convert.ChangeType(7 + depth, t);
            var o = Activator.CreateInstance(t);
            // Past depth 3 the object is left empty, which ends the recursion in types that
            // contain themselves.
            if (depth > 3) return o;
            foreach (var p in Members(t))
            {
                // A generic list property gets one filled element added to the list the
                // constructor made, so it relies on that list being there.
                if (typeof(IList).IsAssignableFrom(p.PropertyType) && p.PropertyType.IsGenericType)
                    ((IList)p.GetValue(o)).Add(Fill(p.PropertyType.GetGenericArguments()[0], depth + 1, pick));
                else if (p.CanWrite)
                    p.SetValue(o, Fill(p.PropertyType, depth + 1, pick));
            }
            return o;
        }

        static string Dump(object o)
        {
            if (o == null) return "null";
            var t = o.GetType();
            if (o is byte[] b) return BitConverter.ToString(b);
            // Enums dump by number, so a value read back as a different member shows as a
            // difference.
            if (t.IsEnum) return t.Name + ":" + Convert.ToInt64(o);
            if (o is string || t.IsPrimitive) return o.ToString();
            if (o is IList l) return "[" + string.Join(",", l.Cast<object>().Select(Dump)) + "]";
            var sb = new StringBuilder("{");
            // Members are written with their names in property order, so two dumps match only when
            // every marked member came back equal.
            foreach (var p in Members(t)) sb.Append(p.Name).Append('=').Append(Dump(p.GetValue(o))).Append(';');
            return sb.Append('}').ToString();
        }

        static object RoundTrip(object value, Type type)
        {
            var ms = new MemoryStream();
            Model.Serialize(ms, value);
            // The stream is rewound after writing, otherwise the reader would start at its end.
            ms.Position = 0;
            return Model.Deserialize(ms, null, type);
        }

        [Fact]
        public void EveryMessageInTheTableSurvivesARoundTrip()
        {
            var failures = new List<string>();
            foreach (var t in KnownTypes().Where(t => !t.IsEnum))
            {
                // Each pass puts another member into every enum field, so inline enum switches meet them all.
                for (int pick = 0; pick < 32; pick++)
                {
                    try
                    {
                        var value = Fill(t, 0, pick);
                        var back = RoundTrip(value, t);
                        // Comparing Dump strings checks member values instead of object
                        // references.
                        if (Dump(value) != Dump(back)) failures.Add(t.FullName + ": " + Dump(value) + " != " + Dump(back));
                    }
                    catch (Exception e) { failures.Add(t.FullName + " pass " + pick + ": " + e.Message); }
                }
            }
            Assert.True(failures.Count == 0, string.Join("\n", failures));
        }

        [Fact]
        public void EveryEnumMemberInTheTableSurvivesARoundTrip()
        {
            var failures = new List<string>();
            foreach (var t in KnownTypes().Where(t => t.IsEnum))
                foreach (var v in Enum.GetValues(t))
                {
                    try
                    {
                        var back = RoundTrip(v, t);
                        // Compared as Int64, so the check holds whatever underlying integer type
                        // the enum uses.
                        if (Convert.ToInt64(back) != Convert.ToInt64(v)) failures.Add(t.FullName + "." + v + " came back as " + back);
                    }
                    catch (Exception e) { failures.Add(t.FullName + "." + v + ": " + e.Message); }
                }
            Assert.True(failures.Count == 0, string.Join("\n", failures));
        }
    }
}
