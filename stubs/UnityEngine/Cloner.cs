// Part of the Unity stand-in (not Unity API): what Object.Instantiate does. It copies a GameObject tree
// with its components and their serialized fields (public fields and [SerializeField] ones, of the types
// Unity serializes); references to objects inside the copied tree point at the copies. UnityEvents come
// out without the listeners added at run time (AddListener), as Unity copies only persistent ones.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Cloner
    {
        static readonly Dictionary<Type, FieldInfo[]> s_Fields = new Dictionary<Type, FieldInfo[]>();

        internal static Object Clone(Object original, Transform parent, bool worldStays, Vector3? position, Quaternion? rotation)
        {
            if (Object.IsDead(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject srcRoot = original as GameObject ?? (original as Component)?.m_GameObject;
            if (srcRoot == null)
            {
                Object copy = original.CloneAsset();
                return copy;
            }
            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            var pairs = new List<KeyValuePair<Component, Component>>();
            GameObject root = CloneTree(srcRoot, map, pairs);
            root.m_Name = srcRoot.m_Name + "(Clone)";
            foreach (var p in pairs) CopySerializedFields(p.Key, p.Value, map);
            Wake(root);
            if (parent != null) root.m_Transform.SetParent(parent, worldStays);
            if (position.HasValue) root.m_Transform.position = position.Value;
            if (rotation.HasValue) root.m_Transform.rotation = rotation.Value;
            EngineLoop.Reconcile(root);
            return map[original];
        }

        // Builds the copy as a dormant (asset-like) tree, so no script wakes before its fields are set.
        static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map, List<KeyValuePair<Component, Component>> pairs)
        {
            Transform st = src.m_Transform;
            var go = new GameObject(src.m_Name, true, st is RectTransform);
            go.m_ActiveSelf = src.m_ActiveSelf;
            go.layer = src.layer;
            go.tag = src.tag;
            go.m_IsPlaceholder = src.m_IsPlaceholder;
            go.m_PlaceholderDepth = src.m_PlaceholderDepth;
            Transform t = go.m_Transform;
            t.m_LocalPosition = st.m_LocalPosition;
            t.m_LocalRotation = st.m_LocalRotation;
            t.m_LocalScale = st.m_LocalScale;
            if (st is RectTransform sr && t is RectTransform tr)
            {
                tr.m_AnchorMin = sr.m_AnchorMin;
                tr.m_AnchorMax = sr.m_AnchorMax;
                tr.m_Pivot = sr.m_Pivot;
                tr.m_SizeDelta = sr.m_SizeDelta;
            }
            map[src] = go;
            map[st] = t;
            foreach (Component c in src.m_Components)
            {
                if (c is Transform || c.m_Destroyed) continue;
                var cc = (Component)Activator.CreateInstance(c.GetType(), true);
                cc.m_GameObject = go;
                go.m_Components.Add(cc);
                if (c is Behaviour b) ((Behaviour)cc).m_Enabled = b.m_Enabled;
                map[c] = cc;
                pairs.Add(new KeyValuePair<Component, Component>(c, cc));
            }
            foreach (Transform child in st.m_Children)
            {
                if (child.m_Destroyed) continue;
                GameObject cg = CloneTree(child.m_GameObject, map, pairs);
                cg.m_Transform.m_Parent = t;
                t.m_Children.Add(cg.m_Transform);
            }
            return go;
        }

        static void Wake(GameObject go)
        {
            go.m_IsAsset = false;
            EngineLoop.RegisterObject(go);
            foreach (Transform child in go.m_Transform.m_Children) Wake(child.m_GameObject);
        }

        // The fields Unity serializes on a type: public or [SerializeField], not static, readonly or
        // [NonSerialized], of a serializable type; the engine's base classes hold none of them.
        internal static FieldInfo[] SerializedFields(Type type)
        {
            if (s_Fields.TryGetValue(type, out FieldInfo[] found)) return found;
            var list = new List<FieldInfo>();
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type t = type; t != null && !IsEngineBase(t); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(flags))
                {
                    if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false)) continue;
                    // The engine's own components keep all their state (as Unity's native ones do).
                    if (t.Assembly != typeof(Object).Assembly)
                    {
                        if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
                        if (!IsSerializable(f.FieldType, 0)) continue;
                    }
                    else if (typeof(Delegate).IsAssignableFrom(f.FieldType)) continue;
                    list.Add(f);
                }
            found = list.ToArray();
            s_Fields[type] = found;
            return found;
        }

        static bool IsEngineBase(Type t)
        {
            return t == typeof(object) || t == typeof(Object) || t == typeof(Component) || t == typeof(Behaviour)
                || t == typeof(MonoBehaviour) || t == typeof(ScriptableObject);
        }

        internal static bool IsSerializable(Type t, int nest)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal)) return true;
            if (typeof(Object).IsAssignableFrom(t)) return true;
            if (nest == 0 && t.IsArray && t.GetArrayRank() == 1) return IsSerializable(t.GetElementType(), 1);
            if (nest == 0 && t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
                return IsSerializable(t.GetGenericArguments()[0], 1);
            if (t.IsArray || t.IsGenericTypeDefinition || t.IsAbstract || t.IsInterface || typeof(Delegate).IsAssignableFrom(t)) return false;
            if (t.IsValueType && t.Namespace == "UnityEngine") return true;
            return t.IsDefined(typeof(SerializableAttribute), false) && !t.IsGenericType;
        }

        internal static void CopySerializedFields(object src, object dst, Dictionary<Object, Object> map)
        {
            CopyFields(src, dst, map, 0);
        }

        static void CopyFields(object src, object dst, Dictionary<Object, Object> map, int depth)
        {
            foreach (FieldInfo f in SerializedFields(src.GetType()))
                f.SetValue(dst, CopyValue(f.GetValue(src), map, depth));
        }

        static object CopyValue(object v, Dictionary<Object, Object> map, int depth)
        {
            switch (v)
            {
                // A null field comes back null here, while Unity's serializer hands back a fresh
                // instance for a null field whose type is a [Serializable] class.
                case null: return null;
                case Object o: return map != null && map.TryGetValue(o, out Object m) ? m : o;
                case string _: return v;
                case Events.UnityEventBase e: return Activator.CreateInstance(e.GetType(), true);
            }
            Type t = v.GetType();
            // A struct is returned as one boxed copy with all of its fields, unserialized ones
            // included, and references inside it to objects of the copied tree still point at the
            // originals; Unity copies only a struct's serialized fields and remaps such references
            // to the copies.
            if (t.IsValueType) return v;
            if (v is Array arr)
            {
                Array copy = Array.CreateInstance(t.GetElementType(), arr.Length);
                for (int i = 0; i < arr.Length; i++) copy.SetValue(CopyValue(arr.GetValue(i), map, depth), i);
                return copy;
            }
            if (v is IList list && t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                var copy = (IList)Activator.CreateInstance(t);
                foreach (object item in list) copy.Add(CopyValue(item, map, depth));
                return copy;
            }
            if (depth >= 7) return null;
            object obj = NewInstance(t);
            CopyFields(v, obj, map, depth + 1);
            return obj;
        }

        internal static object NewInstance(Type t)
        {
            try { return Activator.CreateInstance(t, true); }
            catch (MissingMethodException) { return System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(t); }
        }
    }
}
