// Stand-in for Unity's renderers (Renderer, SpriteRenderer, MeshRenderer, MaterialPropertyBlock), LayerMask
// (NameToLayer): they hold the values the scripts set; nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
        public string sortingLayerName { get; set; } = "Default";
        public int sortingOrder { get; set; }

        MaterialPropertyBlock m_Block;

        public void GetPropertyBlock(MaterialPropertyBlock properties) { properties.CopyFrom(m_Block); }

        public void SetPropertyBlock(MaterialPropertyBlock properties)
        {
            m_Block = new MaterialPropertyBlock();
            m_Block.CopyFrom(properties);
        }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
    }

    public class MeshRenderer : Renderer { }

    public sealed class MaterialPropertyBlock
    {
        readonly Dictionary<string, object> m_Values = new Dictionary<string, object>();

        internal void CopyFrom(MaterialPropertyBlock other)
        {
            m_Values.Clear();
            if (other != null) foreach (var kv in other.m_Values) m_Values[kv.Key] = kv.Value;
        }

        public void SetColor(string name, Color value) { m_Values[name] = value; }
    }

    public struct LayerMask
    {
        static readonly List<string> s_Names = new List<string>
        {
            "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI"
        };

        // Names other than Unity's built-in ones get the next free user layer (8 and up) on first use.
        public static int NameToLayer(string layerName)
        {
            if (string.IsNullOrEmpty(layerName)) return -1;
            int i = s_Names.IndexOf(layerName);
            if (i >= 0) return i;
            while (s_Names.Count < 8) s_Names.Add("");
            if (s_Names.Count >= 32) return -1;
            // Unity never adds a layer here: its NameToLayer gives -1 for any name not defined in
            // the project's layer settings.
            s_Names.Add(layerName);
            return s_Names.Count - 1;
        }
    }
}
