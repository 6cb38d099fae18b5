// Part of the Unity stand-in (not Unity API): sets an object's serialized fields from a JSON object, the form
// the data assets (ScriptableObjects) take here. Keys are field names; numbers, strings, bools, arrays (T[] and
// List<T>), objects ([Serializable] classes and structs), enums as numbers or names; a string for an engine
// object field is a Resources path.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    internal static class JsonFields
    {
        internal static void Populate(object target, string json)
        {
            using (JsonDocument doc = JsonDocument.Parse(json, new JsonDocumentOptions { AllowTrailingCommas = true, CommentHandling = JsonCommentHandling.Skip }))
                Fill(target, doc.RootElement);
        }

        static void Fill(object target, JsonElement obj)
        {
            if (obj.ValueKind != JsonValueKind.Object) return;
            foreach (FieldInfo f in DataFields(target.GetType()))
            {
                if (!TryGet(obj, f.Name, out JsonElement value)) continue;
                f.SetValue(target, Convert(value, f.FieldType));
            }
        }

        // Public and [SerializeField] instance fields (any type, so a row class missing [Serializable] still loads).
        static IEnumerable<FieldInfo> DataFields(Type type)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type t = type; t != null && t != typeof(object) && t != typeof(ScriptableObject) && t != typeof(Object); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(flags))
                    if (!f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute), false) && (f.IsPublic || f.GetCustomAttribute<SerializeField>() != null))
                        yield return f;
        }

        static bool TryGet(JsonElement obj, string name, out JsonElement value)
        {
            // When no key matches exactly, a key equal to the field name apart from letter case is
            // taken, while Unity's JsonUtility matches field names exactly.
            if (obj.TryGetProperty(name, out value)) return true;
            foreach (JsonProperty p in obj.EnumerateObject())
                if (string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase)) { value = p.Value; return true; }
            return false;
        }

        static object Convert(JsonElement v, Type t)
        {
            if (v.ValueKind == JsonValueKind.Null || v.ValueKind == JsonValueKind.Undefined)
                return t.IsValueType ? Activator.CreateInstance(t) : null;
            if (t == typeof(string)) return v.ValueKind == JsonValueKind.String ? v.GetString() : v.GetRawText();
            if (t == typeof(bool))
            {
                if (v.ValueKind == JsonValueKind.True) return true;
                if (v.ValueKind == JsonValueKind.False) return false;
                if (v.ValueKind == JsonValueKind.Number) return v.GetDouble() != 0;
                return string.Equals(v.GetString(), "true", StringComparison.OrdinalIgnoreCase) || v.GetString() == "1";
            }
            if (t.IsEnum)
            {
                if (v.ValueKind == JsonValueKind.Number) return Enum.ToObject(t, v.GetInt64());
                string s = v.GetString();
                if (long.TryParse(s, out long n)) return Enum.ToObject(t, n);
                return Enum.Parse(t, s, true);
            }
            if (t.IsPrimitive || t == typeof(decimal))
            {
                string s = v.ValueKind == JsonValueKind.Number ? v.GetRawText() : v.GetString();
                if (string.IsNullOrEmpty(s)) return Activator.CreateInstance(t);
                if (t == typeof(char)) return s[0];
                if (t == typeof(float) || t == typeof(double) || t == typeof(decimal))
                    return System.Convert.ChangeType(double.Parse(s, CultureInfo.InvariantCulture), t, CultureInfo.InvariantCulture);
                return System.Convert.ChangeType(decimal.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture), t, CultureInfo.InvariantCulture);
            }
            // An engine object field is loaded here from a Resources path string, and any other
            // value gives null, while Unity's JsonUtility writes and reads such references by
            // instance ID.
            if (typeof(Object).IsAssignableFrom(t))
                return v.ValueKind == JsonValueKind.String ? Resources.Load(v.GetString(), t) : null;
            if (t.IsArray)
            {
                Type e = t.GetElementType();
                var items = new List<object>();
                if (v.ValueKind == JsonValueKind.Array) foreach (JsonElement item in v.EnumerateArray()) items.Add(Convert(item, e));
                Array arr = Array.CreateInstance(e, items.Count);
                for (int i = 0; i < items.Count; i++) arr.SetValue(items[i], i);
                return arr;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                Type e = t.GetGenericArguments()[0];
                var list = (IList)Activator.CreateInstance(t);
                if (v.ValueKind == JsonValueKind.Array) foreach (JsonElement item in v.EnumerateArray()) list.Add(Convert(item, e));
                return list;
            }
            object obj = Cloner.NewInstance(t);
            Fill(obj, v);
            return obj;
        }
    }
}
