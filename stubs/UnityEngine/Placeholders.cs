// Part of the Unity stand-in (not Unity API): blank placeholders for the prefabs and art that exist only in the
// Unity project. A placeholder prefab carries its script; the script's serialized references are filled with
// blank child objects named after the fields (depth-limited); lookups on a placeholder (Find by path,
// GetChild, GetComponent of a missing concrete type) answer with new blank placeholders, so the scripts run.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Placeholders
    {
        internal const int MaxDepth = 3;
        internal const int ArrayLength = 10;

        static readonly Dictionary<string, Type> s_ScriptTypes = new Dictionary<string, Type>();

        internal static GameObject MakePrefab(string name, Type script)
        {
            var go = new GameObject(name, true, true) { m_IsPlaceholder = true };
            if (script != null) go.AddComponent(script);
            return go;
        }

        internal static GameObject AddChild(GameObject parent, string name)
        {
            var go = new GameObject(name, parent.m_IsAsset, true)
            {
                m_IsPlaceholder = true,
                m_PlaceholderDepth = parent.m_PlaceholderDepth + 1
            };
            go.m_Transform.m_Parent = parent.m_Transform;
            parent.m_Transform.m_Children.Add(go.m_Transform);
            return go;
        }

        // A concrete component type standing for the one asked (abstract UI bases get their usual kind).
        internal static Type Concrete(Type t)
        {
            if (t == typeof(UI.Graphic) || t == typeof(UI.MaskableGraphic)) return typeof(UI.Image);
            if (t == typeof(UI.Selectable)) return typeof(UI.Button);
            if (t == typeof(TMPro.TMP_Text)) return typeof(TMPro.TextMeshProUGUI);
            if (t == typeof(Collider2D)) return typeof(BoxCollider2D);
            if (t == typeof(Renderer)) return typeof(SpriteRenderer);
            if (!typeof(Component).IsAssignableFrom(t) || t.IsAbstract || t.IsInterface || t.ContainsGenericParameters) return null;
            if (t == typeof(Transform) || t == typeof(Component) || t == typeof(Behaviour) || t == typeof(MonoBehaviour)) return null;
            return t;
        }

        internal static Component AddMissing(GameObject go, Type type)
        {
            Type t = Concrete(type);
            if (t == null) return null;
            return go.AddComponent(t);
        }

        internal static void Fill(Component c)
        {
            if (c.m_GameObject.m_PlaceholderDepth >= MaxDepth) return;
            FillFields(c, c.m_GameObject, 0);
        }

        static void FillFields(object target, GameObject go, int nest)
        {
            foreach (FieldInfo f in Cloner.SerializedFields(target.GetType()))
            {
                if (f.DeclaringType.Assembly == typeof(Object).Assembly) continue;
                object v = f.GetValue(target);
                if (v == null || (v is Object o && !o))
                {
                    v = Make(f.FieldType, f.Name, go, nest);
                    if (v != null) f.SetValue(target, v);
                }
            }
        }

        static object Make(Type ft, string name, GameObject go, int nest)
        {
            if (ft == typeof(string)) return "";
            if (ft == typeof(GameObject)) return AddChild(go, name);
            if (ft == typeof(Transform) || ft == typeof(RectTransform)) return AddChild(go, name).m_Transform;
            if (typeof(Component).IsAssignableFrom(ft))
            {
                Type t = Concrete(ft);
                return t == null ? null : AddChild(go, name).AddComponent(t);
            }
            if (typeof(Object).IsAssignableFrom(ft)) return Blank(ft, name);
            if (ft == typeof(AnimationCurve)) return AnimationCurve.Linear(0f, 0f, 1f, 1f);
            if (typeof(Events.UnityEventBase).IsAssignableFrom(ft)) return Cloner.NewInstance(ft);
            if (ft.IsArray)
            {
                Type e = ft.GetElementType();
                bool fill = typeof(Object).IsAssignableFrom(e);
                Array arr = Array.CreateInstance(e, fill ? ArrayLength : 0);
                for (int i = 0; i < arr.Length; i++) arr.SetValue(Make(e, name + i, go, nest), i);
                return arr;
            }
            if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>))
            {
                Type e = ft.GetGenericArguments()[0];
                var list = (IList)Activator.CreateInstance(ft);
                if (typeof(Object).IsAssignableFrom(e))
                    for (int i = 0; i < ArrayLength; i++) list.Add(Make(e, name + i, go, nest));
                return list;
            }
            if (nest < MaxDepth && ft.IsClass && !ft.IsAbstract)
            {
                object obj = Cloner.NewInstance(ft);
                FillFields(obj, go, nest + 1);
                return obj;
            }
            return null;
        }

        // A blank asset (Sprite, Material, AudioClip, Font, ScriptableObject...) named after what asked for it.
        internal static Object Blank(Type t, string name)
        {
            if (t.IsAbstract || t == typeof(Object)) return null;
            Object o = typeof(ScriptableObject).IsAssignableFrom(t) ? ScriptableObject.CreateInstance(t) : (Object)Cloner.NewInstance(t);
            if (o == null) return null;
            o.m_Name = name;
            return o;
        }

        // The script class of that name (or name + "Ctrl") in the loaded assemblies that is a T.
        internal static Type FindScript(string name, Type baseType)
        {
            string key = name + "|" + baseType.FullName;
            if (s_ScriptTypes.TryGetValue(key, out Type found)) return found;
            foreach (string n in new[] { name, name + "Ctrl" })
            {
                foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                {
                    string an = a.GetName().Name;
                    if (an.StartsWith("System") || an.StartsWith("Microsoft") || an == "netstandard" || an == "mscorlib") continue;
                    Type[] types;
                    try { types = a.GetTypes(); }
                    catch (ReflectionTypeLoadException e) { types = e.Types; }
                    foreach (Type t in types)
                        if (t != null && t.Name == n && baseType.IsAssignableFrom(t) && !t.IsAbstract && !t.ContainsGenericParameters)
                        {
                            s_ScriptTypes[key] = t;
                            return t;
                        }
                }
            }
            s_ScriptTypes[key] = null;
            return null;
        }
    }
}
