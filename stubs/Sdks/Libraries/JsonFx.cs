// Stand-in for the JsonFx JSON reader/writer bundled with the A* Pathfinding Project: the work is
// handed to Newtonsoft.Json. Public fields and properties keep the names they are written with.
using System;
using System.Text;
using Newtonsoft.Json;

namespace Pathfinding.Serialization.JsonFx
{
    public class JsonReader
    {
        private readonly string m_input;

        public JsonReader(string input)
        {
            if (input == null) throw new ArgumentNullException("input");
            m_input = input;
        }

        public object Deserialize(Type type)
        {
            return JsonConvert.DeserializeObject(m_input, type, JsonWriter.Settings);
        }
    }

    public class JsonWriter
    {
        internal static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            Formatting = Formatting.None,
            Culture = System.Globalization.CultureInfo.InvariantCulture
        };

        private readonly StringBuilder m_output;

        public JsonWriter(StringBuilder output)
        {
            if (output == null) throw new ArgumentNullException("output");
            m_output = output;
        }

        public void Write(object value)
        {
            m_output.Append(JsonConvert.SerializeObject(value, Settings));
        }
    }
}
