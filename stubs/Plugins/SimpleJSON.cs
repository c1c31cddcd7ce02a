// Stand-in for the SimpleJSON plug-in (JSONNode, JSONClass), backed by Newtonsoft.Json.
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SimpleJSON
{
    public class JSONNode
    {
        protected JToken token;

        protected JSONNode(JToken token) { this.token = token; }

        public static JSONNode Parse(string aJSON)
        {
            using (JsonTextReader reader = new JsonTextReader(new StringReader(aJSON)) { DateParseHandling = DateParseHandling.None })
                return new JSONNode(JToken.ReadFrom(reader));
        }

        public JSONNode this[string aKey]
        {
            get { return new JSONNode(token is JObject obj ? obj[aKey] : null); }
            // Setting a key throws unless the node is an object; SimpleJSON's base node ignores
            // such a set.
            set { ((JObject)token)[aKey] = value == null ? JValue.CreateNull() : value.token; }
        }

        public string Value
        {
            get
            {
                JValue v = token as JValue;
                if (v == null) return "";
                return v.Type == JTokenType.String ? (string)v : v.ToString(Formatting.None);
            }
        }

        public static implicit operator JSONNode(string s) { return new JSONNode(new JValue(s)); }

        public override string ToString()
        {
            return token == null ? "" : token.ToString(Formatting.None);
        }
    }

    public class JSONClass : JSONNode
    {
        public JSONClass() : base(new JObject()) { }

        public void Add(string aKey, JSONNode aItem)
        {
            this[aKey] = aItem;
        }
    }
}
