// Stand-in for the Facebook C# SDK, which is not served here: its JSON answer types.
using System.Collections;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Facebook
{
    /// <summary>
    /// A JSON object of an answer: read by key or as a dynamic member (a missing member is null);
    /// its values are strings, numbers, booleans, JsonObject and JsonArray.
    /// </summary>
    public class JsonObject : DynamicObject, IDictionary<string, object>
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
            _values.TryGetValue(binder.Name, out result);
            return true;
        }

        public override bool TrySetMember(SetMemberBinder binder, object value)
        {
            _values[binder.Name] = value;
            return true;
        }

        public override bool TryGetIndex(GetIndexBinder binder, object[] indexes, out object result)
        {
            _values.TryGetValue(indexes[0]?.ToString() ?? string.Empty, out result);
            return true;
        }

        public override IEnumerable<string> GetDynamicMemberNames() => _values.Keys;

        internal static object ToValue(JToken token)
        {
            switch (token.Type)
            {
                case JTokenType.Object:
                    var result = new JsonObject();
                    foreach (var property in ((JObject)token).Properties())
                        result[property.Name] = ToValue(property.Value);
                    return result;
                case JTokenType.Array:
                    return new JsonArray(token.Select(ToValue));
                case JTokenType.Null:
                    return null;
                default:
                    return ((JValue)token).Value;
            }
        }

        public object this[string key]
        {
            get { object value; _values.TryGetValue(key, out value); return value; }
            set { _values[key] = value; }
        }

        public ICollection<string> Keys => _values.Keys;
        public ICollection<object> Values => _values.Values;
        public int Count => _values.Count;
        public bool IsReadOnly => false;
        public void Add(string key, object value) => _values.Add(key, value);
        public void Add(KeyValuePair<string, object> item) => _values.Add(item.Key, item.Value);
        public void Clear() => _values.Clear();
        public bool Contains(KeyValuePair<string, object> item) => ((IDictionary<string, object>)_values).Contains(item);
        public bool ContainsKey(string key) => _values.ContainsKey(key);
        public void CopyTo(KeyValuePair<string, object>[] array, int arrayIndex) => ((IDictionary<string, object>)_values).CopyTo(array, arrayIndex);
        public IEnumerator<KeyValuePair<string, object>> GetEnumerator() => _values.GetEnumerator();
        public bool Remove(string key) => _values.Remove(key);
        public bool Remove(KeyValuePair<string, object> item) => ((IDictionary<string, object>)_values).Remove(item);
        public bool TryGetValue(string key, out object value) => _values.TryGetValue(key, out value);
        IEnumerator IEnumerable.GetEnumerator() => _values.GetEnumerator();
    }

    /// <summary>A JSON array of an answer.</summary>
    public class JsonArray : List<object>
    {
        public JsonArray()
        {
        }

        public JsonArray(IEnumerable<object> items) : base(items)
        {
        }
    }

    /// <summary>An error the Graph API answers.</summary>
    public class FacebookApiException : System.Exception
    {
        public FacebookApiException(string message) : base(message)
        {
        }
    }

    /// <summary>A file sent with a post ("source").</summary>
    public class FacebookMediaStream : System.IDisposable
    {
        public string ContentType { get; set; }
        public string FileName { get; set; }
        public System.IO.Stream Value { get; private set; }

        public FacebookMediaStream SetValue(System.IO.Stream value)
        {
            Value = value;
            return this;
        }

        public void Dispose()
        {
            Value?.Dispose();
        }
    }
}
