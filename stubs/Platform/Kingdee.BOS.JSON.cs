// Stand-in for the platform's Kingdee.BOS.JSON types: real JSON through Newtonsoft.Json, with only the members that src/ calls.
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Kingdee.BOS.JSON
{
    public class JSONArray : List<object> { }

    /// <summary>A JSON object: Add, Put (add or replace), the indexer (throws for a missing key) and ToJSONString.</summary>
    public class JSONObject : Dictionary<string, object>
    {
        public void Put(string key, object value)
        {
            this[key] = value;
        }

        public string ToJSONString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }

    public class KDObjectConverter
    {
        /// <summary>Parses the JSON text; an empty text gives null. Strings are kept as written, never turned into dates.</summary>
        public static T DeserializeObject<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json, new JsonSerializerSettings { DateParseHandling = DateParseHandling.None });
        }
    }
}
