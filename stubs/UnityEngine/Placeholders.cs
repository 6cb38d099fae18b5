// Part of the Unity stand-in (not Unity API): blank placeholders for the prefabs and art that exist only in the
// Unity project. A placeholder prefab carries its script; the script's serialized references are filled with
// blank objects named after the fields (depth-limited), each in a blank group of the same name, so that a
// field object's parent is its own group, not the screen. A field of one of the game's scripts takes that
// script from the object itself or its parents when one is there (a part's reference to the script that holds
// it, as a guide reply's editor); any other component field gets a new field object of its own. A panel script
// that shows and hides itself (ShowUI and HideUI) is one per prefab, at its top level beside the other panels
// (the fields of its type share it), and starts inactive, as it waits hidden in a prefab. Arrays and lists
// of objects or [Serializable] classes get ArrayLength items, or as many as <Resources>/PrefabListLengths.json
// gives for "Script.field" (the prefabs' fixed slot lists that the code pairs with data, filled even when the
// script starts them empty); of an abstract script type, one item of each of
// its concrete subclasses in name order. Lookups on a placeholder (Find by path, GetChild, GetComponent of a
// missing concrete type) answer with new blank placeholders, so the scripts run. A part's field of a sub-panel
// type (Init, OnShow, OnHide) that the prefab's own script holds in one field is that field's object.
// A script's field of its own type is left empty, not filled with the script itself (a monster's target).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Placeholders
    {
        internal const int MaxDepth = 4;
        internal const int ArrayLength = 10;

        static readonly Dictionary<string, Type> s_ScriptTypes = new Dictionary<string, Type>();
        static Dictionary<string, int> s_Lengths;

        static int Length(FieldInfo f)
        {
            return Listed(f, out int n) ? n : ArrayLength;
        }

        static bool Listed(FieldInfo f, out int n)
        {
            if (s_Lengths == null)
            {
                string file = System.IO.Path.Combine(EngineLoop.ResourcesPath, "PrefabListLengths.json");
                s_Lengths = System.IO.File.Exists(file)
                    ? System.Text.Json.JsonSerializer.Deserialize<Dictionary<string, int>>(System.IO.File.ReadAllText(file))
                    : new Dictionary<string, int>();
            }
            return s_Lengths.TryGetValue(f.DeclaringType.Name + "." + f.Name, out n);
        }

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

        // A script a lookup asks for gets its fields filled at any depth (its field objects' scripts keep the limit).
        [ThreadStatic] static bool s_Asked;

        internal static Component AddMissing(GameObject go, Type type)
        {
            Type t = Concrete(type);
            if (t == null) return null;
            s_Asked = true;
            try { return go.AddComponent(t); }
            finally { s_Asked = false; }
        }

        internal static void Fill(Component c)
        {
            bool asked = s_Asked;
            s_Asked = false;
            if (c.m_GameObject.m_PlaceholderDepth >= MaxDepth && !asked) return;
            FillFields(c, c.m_GameObject, 0);
        }

        static void FillFields(object target, GameObject go, int nest)
        {
            foreach (FieldInfo f in Cloner.SerializedFields(target.GetType()))
            {
                if (f.DeclaringType.Assembly == typeof(Object).Assembly) continue;
                object v = f.GetValue(target);
                if (v == null || (v is Object o && !o) || (v is IList l && l.Count == 0 && Listed(f, out _)))
                {
                    v = Make(f.FieldType, f.Name, go, nest, Length(f));
                    if (v != null && v != target) f.SetValue(target, v);
                }
            }
        }

        static object Make(Type ft, string name, GameObject go, int nest, int length = ArrayLength)
        {
            if (ft == typeof(string)) return "";
            if (ft == typeof(GameObject)) return FieldObject(go, name);
            if (ft == typeof(Transform) || ft == typeof(RectTransform)) return FieldObject(go, name).m_Transform;
            if (typeof(Component).IsAssignableFrom(ft))
            {
                for (Transform p = go.m_Transform; p != null && ft.Assembly != typeof(Object).Assembly; p = p.m_Parent)
                    foreach (Component c in p.m_GameObject.m_Components)
                        if (ft.IsInstanceOfType(c) && !c.m_Destroyed) return c;
                Type t = Concrete(ft);
                if (t == null) return null;
                Component screens = ScreensOwn(go, ft);
                if (screens != null) return screens;
                bool panel = t.GetMember("ShowUI").Length > 0 && t.GetMember("HideUI").Length > 0;
                if (panel)
                {
                    while (go.m_Transform.m_Parent != null && go.m_Transform.m_Parent.m_GameObject.m_IsPlaceholder)
                        go = go.m_Transform.m_Parent.m_GameObject;
                    Component shared = Find(go, t);
                    if (shared != null) return shared;
                }
                GameObject fo = FieldObject(go, name);
                fo.m_ActiveSelf = !panel;
                return fo.AddComponent(t);
            }
            if (typeof(Object).IsAssignableFrom(ft)) return Blank(ft, name);
            if (ft == typeof(AnimationCurve)) return AnimationCurve.Linear(0f, 0f, 1f, 1f);
            if (typeof(Events.UnityEventBase).IsAssignableFrom(ft)) return Cloner.NewInstance(ft);
            bool isList = ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>);
            if (ft.IsArray || isList)
            {
                Type e = ft.IsArray ? ft.GetElementType() : ft.GetGenericArguments()[0];
                List<Type> kinds = new List<Type>();
                if (e.IsAbstract && typeof(MonoBehaviour).IsAssignableFrom(e) && e.Assembly != typeof(Object).Assembly)
                    kinds = Subclasses(e);
                else if (typeof(Object).IsAssignableFrom(e) || (e.IsClass && e != typeof(string) && Cloner.IsSerializable(e, 1)))
                    for (int i = 0; i < length; i++) kinds.Add(e);
                IList items = ft.IsArray ? Array.CreateInstance(e, kinds.Count) : (IList)Activator.CreateInstance(ft);
                for (int i = 0; i < kinds.Count; i++)
                {
                    object v = Make(kinds[i], name + i, go, nest);
                    if (ft.IsArray) items[i] = v; else items.Add(v);
                }
                return items;
            }
            if (nest < MaxDepth && ft.IsClass && !ft.IsAbstract)
            {
                object obj = Cloner.NewInstance(ft);
                FillFields(obj, go, nest + 1);
                return obj;
            }
            return null;
        }

        // A part's reference to a sub-panel (Init, OnShow, OnHide) of the type that its screen's script holds in one
        // field of its own is the screen's (the league screen's details and member panels, which its lists open and
        // refresh; the screen inits them).
        static Component ScreensOwn(GameObject go, Type ft)
        {
            GameObject top = go;
            while (top.m_Transform.m_Parent != null && top.m_Transform.m_Parent.m_GameObject.m_IsPlaceholder)
                top = top.m_Transform.m_Parent.m_GameObject;
            if (top == go || ft.GetMethod("Init") == null || ft.GetMethod("OnShow") == null || ft.GetMethod("OnHide") == null) return null;
            foreach (Component c in top.m_Components)
            {
                FieldInfo[] own = Array.FindAll(Cloner.SerializedFields(c.GetType()), f => f.FieldType == ft);
                if (own.Length != 1) continue;
                if (!(own[0].GetValue(c) is Component v) || !v)
                {
                    v = (Component)Make(ft, own[0].Name, top, 0);
                    own[0].SetValue(c, v);
                }
                return v;
            }
            return null;
        }

        static Component Find(GameObject go, Type t)
        {
            foreach (Component c in go.m_Components)
                if (t.IsInstanceOfType(c) && !c.m_Destroyed) return c;
            foreach (Transform child in go.m_Transform.m_Children)
            {
                Component c = Find(child.m_GameObject, t);
                if (c != null) return c;
            }
            return null;
        }

        // A blank object for a field, alone in a blank group of the same name inside the placeholder.
        static GameObject FieldObject(GameObject go, string name)
        {
            GameObject group = AddChild(go, name);
            group.m_PlaceholderDepth = go.m_PlaceholderDepth;
            return AddChild(group, name);
        }

        // The concrete script classes deriving from an abstract one, in name order.
        static List<Type> Subclasses(Type baseType)
        {
            var found = new List<Type>();
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                string an = a.GetName().Name;
                if (a.IsDynamic || an.StartsWith("System") || an.StartsWith("Microsoft") || an == "netstandard") continue;
                Type[] types;
                try { types = a.GetTypes(); }
                catch (ReflectionTypeLoadException e) { types = e.Types; }
                foreach (Type t in types)
                    if (t != null && baseType.IsAssignableFrom(t) && !t.IsAbstract && !t.ContainsGenericParameters) found.Add(t);
            }
            found.Sort((x, y) => string.CompareOrdinal(x.Name, y.Name));
            return found;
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
