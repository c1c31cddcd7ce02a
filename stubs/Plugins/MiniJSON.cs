// Stand-in for the MiniJSON plug-in (jsonDecode/jsonEncode with Hashtable, ArrayList and double), backed by Newtonsoft.Json.
using System;
using System.Collections;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MiniJSON
{
    public class MiniJSON
    {
        public static object jsonDecode(string json)
        {
            if (json == null) return null;
            try
            {
                using (JsonTextReader reader = new JsonTextReader(new StringReader(json)) { DateParseHandling = DateParseHandling.None })
                {
                    JToken token = JToken.ReadFrom(reader);
                    return reader.Read() ? null : ToObject(token);
                }
            }
            catch (JsonException)
            {
                return null;
            }
        }

        public static string jsonEncode(object json)
        {
            return ToToken(json).ToString(Formatting.None);
        }

        static object ToObject(JToken token)
        {
            switch (token.Type)
            {
                case JTokenType.Object:
                    Hashtable table = new Hashtable();
                    foreach (JProperty p in ((JObject)token).Properties()) table[p.Name] = ToObject(p.Value);
                    return table;
                case JTokenType.Array:
                    ArrayList list = new ArrayList();
                    foreach (JToken item in (JArray)token) list.Add(ToObject(item));
                    return list;
                case JTokenType.Integer:
                case JTokenType.Float:
                    return (double)token;
                case JTokenType.Boolean:
                    return (bool)token;
                case JTokenType.Null:
                    return null;
                default:
                    return token.ToString();
            }
        }

        static JToken ToToken(object value)
        {
            if (value == null) return JValue.CreateNull();
            if (value is string || value is bool) return new JValue(value);
            if (value is IDictionary dict)
            {
                JObject obj = new JObject();
                foreach (DictionaryEntry e in dict) obj[e.Key.ToString()] = ToToken(e.Value);
                return obj;
            }
            if (value is IList list)
            {
                JArray array = new JArray();
                foreach (object item in list) array.Add(ToToken(item));
                return array;
            }
            if (value is double || value is float || value is decimal)
            {
                double d = Convert.ToDouble(value);
                return d == Math.Floor(d) && Math.Abs(d) < 1e15 ? new JValue((long)d) : new JValue(d);
            }
            if (value.GetType().IsPrimitive && !(value is char)) return new JValue(value);
            // Any other value is written here as its ToString() text, whereas MiniJSON's
            // jsonEncode returns null for a value it cannot serialize.
            return new JValue(value.ToString());
        }
    }
}
