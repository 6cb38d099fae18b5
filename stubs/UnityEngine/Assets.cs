// Stand-in for Unity's asset types: ScriptableObject (data assets; Awake/OnEnable on creation), TextAsset,
// and blank art: Sprite, Material (keeps the floats set on it), Font, AudioClip.
using System;
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject { return (T)CreateInstance(typeof(T)); }

        public static ScriptableObject CreateInstance(Type type)
        {
            var so = (ScriptableObject)Cloner.NewInstance(type);
            so.Wake();
            return so;
        }

        internal void Wake()
        {
            EngineLoop.Call(this, "Awake");
            EngineLoop.Call(this, "OnEnable");
        }
    }

    public class TextAsset : Object
    {
        readonly byte[] m_Bytes;

        public TextAsset() : this("") { }
        public TextAsset(string text) { m_Bytes = Encoding.UTF8.GetBytes(text ?? ""); }
        internal TextAsset(byte[] bytes) { m_Bytes = bytes; }

        public string text
        {
            get
            {
                int skip = m_Bytes.Length >= 3 && m_Bytes[0] == 0xEF && m_Bytes[1] == 0xBB && m_Bytes[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(m_Bytes, skip, m_Bytes.Length - skip);
            }
        }

        public override string ToString() { return text; }
    }

    public class Sprite : Object
    {
        /// <summary>
        /// Every sprite here has this fixed 100 by 100 rect, a centred pivot and 100 pixels per
        /// unit. In Unity these come from the texture and its import settings.
        /// </summary>
        public Rect rect { get; internal set; } = new Rect(0f, 0f, 100f, 100f);
        public Vector2 pivot { get; internal set; } = new Vector2(50f, 50f);
        public float pixelsPerUnit { get; internal set; } = 100f;
    }

    public class Material : Object
    {
        readonly Dictionary<string, float> m_Values = new Dictionary<string, float>();

        public Material() { }
        public Material(Material source)
        {
            m_Name = source.m_Name;
            foreach (var kv in source.m_Values) m_Values[kv.Key] = kv.Value;
        }

        public void SetFloat(string name, float value) { m_Values[name] = value; }
    }

    public class Font : Object { }

    public class AudioClip : Object
    {
        public float length { get; internal set; }
    }
}
