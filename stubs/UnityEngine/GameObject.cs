// Stand-in for UnityEngine.GameObject: a named node with a Transform, components, active state, layer and tag.
// Placeholder objects (made by Resources for prefabs that have no file) answer lookups of missing parts with
// blank placeholders; see Placeholders.cs.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal Transform m_Transform;
        internal readonly List<Component> m_Components = new List<Component>();
        internal bool m_ActiveSelf = true;
        internal bool m_IsAsset;
        internal bool m_IsPlaceholder;
        internal int m_PlaceholderDepth;
        string m_Tag = "Untagged";

        public int layer { get; set; }

        public string tag
        {
            get { return m_Tag; }
            // Any string is accepted and null becomes "Untagged", unlike Unity, which throws when
            // the tag is not defined in the project's tag list.
            set { m_Tag = value ?? "Untagged"; }
        }

        public GameObject() : this("New Game Object") { }

        public GameObject(string name) : this(name, false, false) { }

        internal GameObject(string name, bool asset, bool rect)
        {
            m_Name = name ?? "";
            m_IsAsset = asset;
            Transform t = rect ? new RectTransform() : new Transform();
            t.m_GameObject = this;
            m_Transform = t;
            m_Components.Add(t);
            if (!asset) EngineLoop.RegisterObject(this);
        }

        public Transform transform { get { return m_Transform; } }

        public GameObject gameObject { get { return this; } }

        public bool activeSelf { get { return m_ActiveSelf; } }

        public bool activeInHierarchy
        {
            get
            {
                if (m_Destroyed) return false;
                for (Transform t = m_Transform; t != null; t = t.m_Parent)
                    if (!t.m_GameObject.m_ActiveSelf) return false;
                return true;
            }
        }

        public void SetActive(bool value)
        {
            if (m_Destroyed || m_ActiveSelf == value) return;
            m_ActiveSelf = value;
            EngineLoop.Reconcile(this);
        }

        public bool CompareTag(string tag) { return m_Tag == tag; }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type componentType)
        {
            if (componentType == typeof(Transform)) return null;
            if (componentType == typeof(RectTransform))
                return m_Transform as RectTransform ?? m_Transform.ReplaceWithRect();
            if (UsesRectTransform(componentType) && !(m_Transform is RectTransform)) m_Transform.ReplaceWithRect();
            var c = (Component)Activator.CreateInstance(componentType, true);
            c.m_GameObject = this;
            m_Components.Add(c);
            if (m_IsPlaceholder) Placeholders.Fill(c);
            c.OnAddedInternal();
            if (c is MonoBehaviour mb) EngineLoop.Reconcile(mb);
            return c;
        }

        // Components of the UI (and TMP) live on RectTransforms, as in Unity.
        static bool UsesRectTransform(Type t)
        {
            for (Type b = t; b != null && b != typeof(object); b = b.BaseType)
            {
                string n = b.Namespace ?? "";
                if (n == "UnityEngine.UI" || n == "TMPro") return true;
                if (b == typeof(Canvas) || b == typeof(CanvasGroup)) return true;
            }
            return false;
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

        public Component GetComponent(Type type)
        {
            foreach (Component c in m_Components)
                if (!c.m_Destroyed && type.IsInstanceOfType(c)) return c;
            // On a placeholder object a failed lookup adds and returns a blank component of the
            // asked type, where Unity would return null; GetComponentInChildren below does the
            // same.
            if (m_IsPlaceholder && !m_Destroyed) return Placeholders.AddMissing(this, type);
            return null;
        }

        public T[] GetComponents<T>()
        {
            var list = new List<T>();
            foreach (Component c in m_Components) if (!c.m_Destroyed && c is T t) list.Add(t);
            return list.ToArray();
        }

        public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }

        public T GetComponentInChildren<T>(bool includeInactive)
        {
            return (T)(object)GetComponentInChildren(typeof(T), includeInactive);
        }

        public Component GetComponentInChildren(Type type, bool includeInactive)
        {
            Component found = FindInChildren(type, includeInactive);
            if (found == null && m_IsPlaceholder && !m_Destroyed) return Placeholders.AddMissing(this, type);
            return found;
        }

        Component FindInChildren(Type type, bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy) return null;
            foreach (Component c in m_Components)
                if (!c.m_Destroyed && type.IsInstanceOfType(c)) return c;
            foreach (Transform child in m_Transform.m_Children.ToArray())
            {
                Component c = child.m_GameObject.FindInChildren(type, includeInactive);
                if (c != null) return c;
            }
            return null;
        }

        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            var list = new List<T>();
            GetComponentsInChildren(includeInactive, list);
            return list.ToArray();
        }

        public void GetComponentsInChildren<T>(bool includeInactive, List<T> result)
        {
            result.Clear();
            CollectInChildren(includeInactive, result);
        }

        void CollectInChildren<T>(bool includeInactive, List<T> result)
        {
            if (!includeInactive && !activeInHierarchy) return;
            foreach (Component c in m_Components) if (!c.m_Destroyed && c is T t) result.Add(t);
            foreach (Transform child in m_Transform.m_Children.ToArray())
                child.m_GameObject.CollectInChildren(includeInactive, result);
        }

        public T GetComponentInParent<T>() { return GetComponentInParent<T>(false); }

        public T GetComponentInParent<T>(bool includeInactive)
        {
            for (Transform t = m_Transform; t != null; t = t.m_Parent)
            {
                GameObject go = t.m_GameObject;
                if (!includeInactive && !go.activeInHierarchy) continue;
                foreach (Component c in go.m_Components) if (!c.m_Destroyed && c is T found) return found;
            }
            return default(T);
        }

        // Finds an active scene object by name, or by path from a root ("Canvas/Panel").
        public static GameObject Find(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            string[] parts = name.TrimStart('/').Split('/');
            foreach (GameObject go in EngineLoop.SceneObjects())
            {
                if (!go.activeInHierarchy || go.m_Name != parts[parts.Length - 1]) continue;
                Transform t = go.m_Transform;
                bool ok = true;
                for (int i = parts.Length - 2; i >= 0 && ok; i--)
                {
                    t = t.m_Parent;
                    ok = t != null && t.m_GameObject.m_Name == parts[i];
                }
                if (ok && (!name.StartsWith("/") || t.m_Parent == null)) return go;
            }
            return null;
        }

    }
}
