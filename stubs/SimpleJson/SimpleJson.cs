// Stand-in for the SimpleJson library (namespace SimpleJson): JSON text to and from objects, JsonObject and
// JsonArray. The parsing and writing are handed on to System.Text.Json.
using System;
using System.Collections.Generic;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace SimpleJson
{
    /// <summary>A JSON object: values are string, long, double, bool, null, JsonObject or JsonArray.</summary>
    public class JsonObject : Dictionary<string, object>
    {
        public override string ToString()
        {
            return SimpleJson.SerializeObject(this);
        }
    }

    /// <summary>A JSON array, holding the same kinds of values as JsonObject.</summary>
    public class JsonArray : List<object>
    {
        public override string ToString()
        {
            return SimpleJson.SerializeObject(this);
        }
    }

    public static class SimpleJson
    {
        static readonly JsonSerializerOptions options = new JsonSerializerOptions
        {
            IncludeFields = true,
            Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping,
            NumberHandling = JsonNumberHandling.AllowNamedFloatingPointLiterals,
            TypeInfoResolver = new DefaultJsonTypeInfoResolver { Modifiers = { FieldsOnlyForEngineTypes } },
        };

        // Engine value types (Vector3, Color…) are written as their fields; their computed properties
        // (normalized, magnitude…) would recurse without end.
        static void FieldsOnlyForEngineTypes(JsonTypeInfo info)
        {
            if (info.Kind != JsonTypeInfoKind.Object || info.Type.Namespace == null || !info.Type.Namespace.StartsWith("UnityEngine"))
                return;
            for (int i = info.Properties.Count - 1; i >= 0; i--)
            {
                if (!(info.Properties[i].AttributeProvider is System.Reflection.FieldInfo))
                    info.Properties.RemoveAt(i);
            }
        }

        public static string SerializeObject(object json)
        {
            return JsonSerializer.Serialize(json, json == null ? typeof(object) : json.GetType(), options);
        }

        public static T DeserializeObject<T>(string json)
        {
            Type type = typeof(T);
            if (type == typeof(object) || type == typeof(JsonObject) || type == typeof(JsonArray))
            {
                // Malformed JSON text makes JsonDocument.Parse throw JsonException in this stub,
                // where SimpleJson's own parser throws a SerializationException ("Invalid JSON
                // string"), so a handler written for one exception type does not catch the other.
                using (JsonDocument doc = JsonDocument.Parse(json))
                {
                    return (T)ToValue(doc.RootElement);
                }
            }
            return JsonSerializer.Deserialize<T>(json, options);
        }

        static object ToValue(JsonElement e)
        {
            switch (e.ValueKind)
            {
                case JsonValueKind.Object:
                    JsonObject obj = new JsonObject();
                    foreach (JsonProperty p in e.EnumerateObject())
                        obj[p.Name] = ToValue(p.Value);
                    return obj;
                case JsonValueKind.Array:
                    JsonArray arr = new JsonArray();
                    foreach (JsonElement item in e.EnumerateArray())
                        arr.Add(ToValue(item));
                    return arr;
                case JsonValueKind.String:
                    return e.GetString();
                case JsonValueKind.Number:
                    long l;
                    if (e.TryGetInt64(out l))
                        return l;
                    return e.GetDouble();
                case JsonValueKind.True:
                    return true;
                case JsonValueKind.False:
                    return false;
                default:
                    return null;
            }
        }
    }
}
