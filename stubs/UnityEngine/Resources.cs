// Stand-in for UnityEngine.Resources: Load reads EngineLoop.ResourcesPath (001_GameProto/Resources).
// TextAsset: <path>.json/.txt/.bytes (or another extension); ScriptableObject: <path>.json mapped onto its
// serialized fields; GameObject or a component type: a placeholder prefab carrying the script of that name
// (or name + "Ctrl", or the type asked for); art (Sprite, Material, AudioClip, Font...): a blank placeholder.
// Loaded assets are kept, so a path loads the same object each time, as in Unity.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly Dictionary<(string, Type), Object> s_Cache = new Dictionary<(string, Type), Object>();

        internal static void ClearCache() { s_Cache.Clear(); }

        public static Object Load(string path) { return Load(path, typeof(Object)); }

        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }

        public static Object Load(string path, Type systemTypeInstance)
        {
            if (path == null) return null;
            path = path.Replace('\\', '/').Trim('/');
            var key = (path, systemTypeInstance);
            if (s_Cache.TryGetValue(key, out Object cached) && cached) return cached;
            Object o = LoadNew(path, systemTypeInstance);
            if (o != null) s_Cache[key] = o;
            return o;
        }

        static Object LoadNew(string path, Type type)
        {
            string name = path.Substring(path.LastIndexOf('/') + 1);
            if (type == typeof(TextAsset))
            {
                string file = FindFile(path, true);
                return file == null ? null : new TextAsset(File.ReadAllBytes(file)) { m_Name = name };
            }
            if (typeof(ScriptableObject).IsAssignableFrom(type) && type.Assembly != typeof(Resources).Assembly
                || type == typeof(ScriptableObject))
            {
                Type t = type.IsAbstract || type == typeof(ScriptableObject) ? Placeholders.FindScript(name, type) : type;
                // Unity keeps ScriptableObjects in Resources as .asset files; this stub reads only
                // a .json, .txt or .bytes file of that name.
                string file = FindFile(path, false);
                if (t == null || file == null) return null;
                var so = (ScriptableObject)Cloner.NewInstance(t);
                so.m_Name = name;
                JsonFields.Populate(so, File.ReadAllText(file));
                so.Wake();
                return so;
            }
            if (type == typeof(Object))
            {
                string file = FindFile(path, true);
                if (file != null) return new TextAsset(File.ReadAllBytes(file)) { m_Name = name };
                return Placeholders.MakePrefab(name, Placeholders.FindScript(name, typeof(MonoBehaviour)));
            }
            // Unity's Load gives null when no asset exists at the path; this stub asks for a
            // placeholder prefab instead, whether or not a file is there.
            if (type == typeof(GameObject))
                return Placeholders.MakePrefab(name, Placeholders.FindScript(name, typeof(MonoBehaviour)));
            if (typeof(Component).IsAssignableFrom(type))
            {
                Type script = Placeholders.FindScript(name, type) ?? Placeholders.Concrete(type);
                if (script == null) return null;
                GameObject go = Placeholders.MakePrefab(name, script);
                return go.GetComponent(type);
            }
            return Placeholders.Blank(type, name);
        }

        // <Resources>/<path> with .json, .txt or .bytes (anyExtension: any other too); case-insensitive.
        static string FindFile(string path, bool anyExtension)
        {
            string root = EngineLoop.ResourcesPath;
            string[] parts = path.Split('/');
            string dir = root;
            for (int i = 0; i < parts.Length - 1; i++)
            {
                dir = Match(Directory.Exists(dir) ? Directory.GetDirectories(dir) : new string[0], parts[i], null);
                if (dir == null) return null;
            }
            if (!Directory.Exists(dir)) return null;
            string[] files = Directory.GetFiles(dir);
            string last = parts[parts.Length - 1];
            foreach (string ext in new[] { ".json", ".txt", ".bytes" })
            {
                string f = Match(files, last, ext);
                if (f != null) return f;
            }
            if (!anyExtension) return null;
            foreach (string f in files)
                if (string.Equals(Path.GetFileNameWithoutExtension(f), last, StringComparison.OrdinalIgnoreCase)) return f;
            return null;
        }

        static string Match(string[] entries, string name, string ext)
        {
            string want = name + ext;
            string loose = null;
            foreach (string e in entries)
            {
                string n = Path.GetFileName(e);
                if (n == want) return e;
                if (loose == null && string.Equals(n, want, StringComparison.OrdinalIgnoreCase)) loose = e;
            }
            return loose;
        }
    }
}
