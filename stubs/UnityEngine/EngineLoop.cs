// Not Unity API: the driver of the Unity stand-in. It plays the part of the
// engine's player loop: Frame() moves Time by a fixed step and runs, in Unity's order, pending Start calls,
// Update, coroutines, OnFrame, LateUpdate, end-of-frame coroutines and deferred Destroy.
// It also keeps the scene's objects and feeds Input.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineLoop
    {
        public static float FrameStep = 1f / 30f;

        // Raised once a frame after Update and coroutines (for libraries that tick).
        public static event Action OnFrame;

        // Set by Quit() and Application.Quit(): the program should stop its loop.
        public static bool QuitRequested { get; private set; }

        internal static bool s_InFrame, s_InEndOfFrame;
        static bool s_QuitSent;

        static readonly List<GameObject> s_Objects = new List<GameObject>();
        static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
        static readonly List<MonoBehaviour> s_PendingStart = new List<MonoBehaviour>();
        static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        static readonly List<KeyValuePair<Object, float>> s_Destroys = new List<KeyValuePair<Object, float>>();
        static readonly Dictionary<(Type, string, int), MethodInfo> s_Methods = new Dictionary<(Type, string, int), MethodInfo>();
        static string s_ResourcesPath;

        // ---- the frame ----

        public static void Frame()
        {
            s_InFrame = true;
            try
            {
                Time.Advance(FrameStep);
                Input.BeginFrame();
                RunStarts();
                // No FixedUpdate is ever sent here; Unity calls it from its physics step before
                // Update.
                foreach (MonoBehaviour mb in s_Behaviours.ToArray())
                    if (mb.m_Started && mb.m_OnEnabled && !mb.m_Destroyed) Call(mb, "Update");
                RunCoroutines(false);
                try { OnFrame?.Invoke(); }
                catch (Exception e) { Debug.LogException(e); }
                foreach (MonoBehaviour mb in s_Behaviours.ToArray())
                    if (mb.m_Started && mb.m_OnEnabled && !mb.m_Destroyed) Call(mb, "LateUpdate");
                s_InEndOfFrame = true;
                RunCoroutines(true);
                s_InEndOfFrame = false;
                ProcessDestroys();
                s_Objects.RemoveAll(o => o.m_Destroyed);
                s_Behaviours.RemoveAll(b => b.m_Destroyed);
            }
            finally
            {
                s_InFrame = false;
                s_InEndOfFrame = false;
            }
        }

        public static void Run(float seconds)
        {
            int frames = Mathf.Max(1, Mathf.CeilToInt(seconds / FrameStep - 1e-4f));
            for (int i = 0; i < frames; i++) Frame();
        }

        // Destroys every object and brings time, input and loaded resources back to the start (for tests).
        public static void Reset()
        {
            foreach (GameObject go in s_Objects.ToArray())
                if (!go.m_Destroyed && go.m_Transform.m_Parent == null) DestroyNow(go);
            s_Objects.Clear();
            s_Behaviours.Clear();
            s_PendingStart.Clear();
            s_Coroutines.Clear();
            s_Destroys.Clear();
            s_QuitSent = false;
            QuitRequested = false;
            Time.Reset();
            Input.Reset();
            Resources.ClearCache();
            PlayerPrefs.Unload();
        }

        // OnApplicationQuit to every behaviour (once).
        public static void Quit()
        {
            QuitRequested = true;
            if (s_QuitSent) return;
            s_QuitSent = true;
            foreach (MonoBehaviour mb in s_Behaviours.ToArray())
                if (!mb.m_Destroyed) Call(mb, "OnApplicationQuit");
        }

        public static void Pause(bool paused)
        {
            foreach (MonoBehaviour mb in s_Behaviours.ToArray())
                if (!mb.m_Destroyed) Call(mb, "OnApplicationPause", paused);
        }

        // The folder Resources.Load reads.
        public static string ResourcesPath
        {
            get { return s_ResourcesPath ??= FindResourcesPath(); }
            set { s_ResourcesPath = value; }
        }

        static string FindResourcesPath()
        {
            string env = Environment.GetEnvironmentVariable("GAME_RESOURCES_DIR");
            if (!string.IsNullOrEmpty(env)) return Path.GetFullPath(env);
            foreach (string start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
            {
                for (DirectoryInfo d = new DirectoryInfo(start); d != null; d = d.Parent)
                {
                    string p = Path.Combine(d.FullName, "001_GameProto", "Resources");
                    if (Directory.Exists(p)) return p;
                }
            }
            return Path.Combine(Directory.GetCurrentDirectory(), "001_GameProto", "Resources");
        }

        // ---- input feeding (applied at the start of the next frame) ----

        public static void SetMouse(Vector2 screenPos, bool buttonDown) { Input.Feed(screenPos, buttonDown); }

        public static void PressKey(KeyCode key) { Input.FeedKey(key); }

        // ---- scene objects ----

        internal static void RegisterObject(GameObject go) { s_Objects.Add(go); }

        internal static List<GameObject> SceneObjects()
        {
            return s_Objects.FindAll(o => !o.m_Destroyed);
        }

        internal static IEnumerable<Object> FindObjects(Type type, bool includeInactive)
        {
            foreach (GameObject go in SceneObjects())
            {
                if (!includeInactive && !go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) { yield return go; continue; }
                foreach (Component c in go.m_Components.ToArray())
                    if (!c.m_Destroyed && type.IsInstanceOfType(c)) yield return c;
            }
        }

        // ---- lifecycle ----

        // Brings the scripts of go and its children in line with their active/enabled state.
        internal static void Reconcile(GameObject go)
        {
            if (go == null || go.m_IsAsset || go.m_Destroyed) return;
            foreach (Component c in go.m_Components.ToArray())
                if (c is MonoBehaviour mb) Reconcile(mb);
            foreach (Transform child in go.m_Transform.m_Children.ToArray())
                Reconcile(child.m_GameObject);
        }

        internal static void Reconcile(MonoBehaviour mb)
        {
            GameObject go = mb.m_GameObject;
            if (mb.m_Destroyed || go == null || go.m_IsAsset) return;
            if (!mb.m_Awoken && go.activeInHierarchy)
            {
                mb.m_Awoken = true;
                s_Behaviours.Add(mb);
                Call(mb, "Awake");
                if (mb.m_Destroyed) return;
            }
            bool active = go.activeInHierarchy;
            bool should = mb.m_Awoken && active && mb.m_Enabled;
            if (should && !mb.m_OnEnabled)
            {
                mb.m_OnEnabled = true;
                if (!mb.m_StartQueued) { mb.m_StartQueued = true; s_PendingStart.Add(mb); }
                Call(mb, "OnEnable");
            }
            else if (!should && mb.m_OnEnabled)
            {
                mb.m_OnEnabled = false;
                Call(mb, "OnDisable");
            }
            if (!active && mb.m_Coroutines.Count > 0) mb.StopAllCoroutines();
        }

        static void RunStarts()
        {
            for (int pass = 0; pass < 100 && s_PendingStart.Count > 0; pass++)
            {
                bool ran = false;
                foreach (MonoBehaviour mb in s_PendingStart.ToArray())
                {
                    if (mb.m_Destroyed) { s_PendingStart.Remove(mb); continue; }
                    if (!mb.m_OnEnabled) continue;
                    s_PendingStart.Remove(mb);
                    mb.m_Started = true;
                    ran = true;
                    object r = Call(mb, "Start");
                    if (r is IEnumerator routine && mb.isActiveAndEnabled) StartCoroutine(mb, routine, "Start");
                }
                if (!ran) break;
            }
        }

        internal static MethodInfo FindMethod(Type type, string name, int paramCount)
        {
            var key = (type, name, paramCount);
            if (s_Methods.TryGetValue(key, out MethodInfo found)) return found;
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type t = type; t != null && found == null; t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(flags))
                    if (m.Name == name && m.GetParameters().Length == paramCount && !m.IsGenericMethodDefinition) { found = m; break; }
            s_Methods[key] = found;
            return found;
        }

        // Calls a script message by name (any access), logging what it throws as Unity does.
        internal static object Call(object target, string name, params object[] args)
        {
            MethodInfo m = FindMethod(target.GetType(), name, args.Length);
            if (m == null) return null;
            try { return m.Invoke(target, args.Length == 0 ? null : args); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
            return null;
        }

        // ---- coroutines ----

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            if (owner.m_Destroyed || owner.m_GameObject == null || !owner.m_GameObject.activeInHierarchy || owner.m_GameObject.m_IsAsset)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var c = new Coroutine(owner, routine, methodName);
            owner.m_Coroutines.Add(c);
            s_Coroutines.Add(c);
            c.Step();
            return c;
        }

        static void RunCoroutines(bool endOfFrame)
        {
            foreach (Coroutine c in s_Coroutines.ToArray())
            {
                if (c.m_Done) continue;
                if (c.m_Owner.m_Destroyed) { c.Stop(); continue; }
                if (c.Ready(endOfFrame)) c.Step();
            }
            s_Coroutines.RemoveAll(c => c.m_Done);
        }

        // ---- destroy ----

        internal static void ScheduleDestroy(Object obj, float t)
        {
            GameObject go = obj as GameObject ?? (obj as Component)?.m_GameObject;
            if (go != null && go.m_IsAsset)
            {
                Debug.LogError("Destroying assets is not permitted to avoid data loss.");
                return;
            }
            s_Destroys.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
        }

        static void ProcessDestroys()
        {
            for (int pass = 0; pass < 100; pass++)
            {
                var ready = s_Destroys.FindAll(d => Time.time >= d.Value);
                if (ready.Count == 0) return;
                s_Destroys.RemoveAll(d => Time.time >= d.Value);
                foreach (var d in ready) DestroyNow(d.Key);
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj.m_Destroyed) return;
            if (obj is GameObject go) { DestroyGameObject(go); return; }
            // Destroying a Transform here takes down its whole GameObject; Unity refuses, logs an
            // error and leaves the object alone.
            if (obj is Transform t) { DestroyGameObject(t.m_GameObject); return; }
            if (obj is Component c)
            {
                if (c is MonoBehaviour mb) EndBehaviour(mb);
                c.m_Destroyed = true;
                c.m_GameObject?.m_Components.Remove(c);
                return;
            }
            obj.m_Destroyed = true;
        }

        static void DestroyGameObject(GameObject root)
        {
            var all = new List<GameObject>();
            Collect(root, all);
            foreach (GameObject go in all)
                foreach (Component c in go.m_Components.ToArray())
                    if (c is MonoBehaviour mb && mb.m_OnEnabled && !mb.m_Destroyed)
                    {
                        mb.m_OnEnabled = false;
                        Call(mb, "OnDisable");
                    }
            foreach (GameObject go in all)
                foreach (Component c in go.m_Components.ToArray())
                    if (c is MonoBehaviour mb) EndBehaviour(mb);
            foreach (GameObject go in all)
            {
                go.m_Destroyed = true;
                foreach (Component c in go.m_Components) c.m_Destroyed = true;
            }
            Transform parent = root.m_Transform.m_Parent;
            if (parent != null) parent.m_Children.Remove(root.m_Transform);
        }

        static void Collect(GameObject go, List<GameObject> all)
        {
            if (go.m_Destroyed) return;
            all.Add(go);
            foreach (Transform child in go.m_Transform.m_Children.ToArray()) Collect(child.m_GameObject, all);
        }

        static void EndBehaviour(MonoBehaviour mb)
        {
            if (mb.m_Destroyed) return;
            if (mb.m_OnEnabled)
            {
                mb.m_OnEnabled = false;
                Call(mb, "OnDisable");
            }
            mb.StopAllCoroutines();
            if (mb.m_Awoken) Call(mb, "OnDestroy");
            mb.m_Destroyed = true;
        }
    }
}
