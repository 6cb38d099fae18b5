// Stand-in for UnityEngine.PlayerPrefs: int and string values by key, kept in PlayerPrefs.json under
// Application.persistentDataPath (written on each change and on Save).
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static Dictionary<string, object> s_Values;

        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); } }

        static Dictionary<string, object> Values
        {
            get
            {
                if (s_Values != null) return s_Values;
                s_Values = new Dictionary<string, object>();
                string file = FilePath;
                if (!File.Exists(file)) return s_Values;
                using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(file)))
                    foreach (JsonProperty p in doc.RootElement.EnumerateObject())
                    {
                        // Each value is stored as [type, value]: "i" int, "s" string.
                        JsonElement[] pair = new List<JsonElement>(p.Value.EnumerateArray()).ToArray();
                        string kind = pair[0].GetString();
                        if (kind == "i") s_Values[p.Name] = pair[1].GetInt32();
                        else s_Values[p.Name] = pair[1].GetString();
                    }
                return s_Values;
            }
        }

        internal static void Unload() { s_Values = null; }

        public static void SetInt(string key, int value) { Values[key] = value; Save(); }
        public static void SetString(string key, string value) { Values[key] = value ?? ""; Save(); }

        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue) { return Values.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
        public static string GetString(string key) { return GetString(key, ""); }
        public static string GetString(string key, string defaultValue) { return Values.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }

        public static bool HasKey(string key) { return Values.ContainsKey(key); }

        public static void Save()
        {
            using (var stream = new MemoryStream())
            {
                using (var w = new Utf8JsonWriter(stream, new JsonWriterOptions { Indented = true }))
                {
                    w.WriteStartObject();
                    foreach (var kv in Values)
                    {
                        w.WriteStartArray(kv.Key);
                        if (kv.Value is int i) { w.WriteStringValue("i"); w.WriteNumberValue(i); }
                        else { w.WriteStringValue("s"); w.WriteStringValue((string)kv.Value); }
                        w.WriteEndArray();
                    }
                    w.WriteEndObject();
                }
                File.WriteAllBytes(FilePath, stream.ToArray());
            }
        }
    }
}
