// The start: does Unity's part for the game and no more. It makes the boot scene's objects (GameMgr and the
// scene singletons the code reaches through Instance), runs the frame loop (EngineLoop) and gives a person
// the screens in a terminal: after each command it prints the open screens (children of UIMgr's root) and
// the tips, with their texts, buttons, toggles and input fields by path, then the map's objects with the screen
// points that tap and drag take. Commands, from the keyboard or a
// piped file (end of input = quit):
//   click PATH | type PATH TEXT | tap X Y | drag X1 Y1 X2 Y2 | wait SECONDS | quit
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Text;
using System.Threading;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Universal.Tutorial;

static class Program
{
    const string TIP_CANVAS = "TipCanvas_ScreenSpace";
    const string GUIDE = "guide";

    static void Main()
    {
        BuildBootScene();
        Settle();
        Print();
        string line;
        while (!EngineLoop.QuitRequested && (line = Console.ReadLine()) != null)
        {
            line = line.TrimStart();
            string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (w.Length == 0 || w[0].StartsWith("#"))
                continue;
            if (Console.IsInputRedirected)
                Console.WriteLine("> " + line);
            try
            {
                if (w[0] == "quit")
                    break;
                else if (w[0] == "click" && w.Length > 1)
                    Click(line.Substring(6).Trim());
                else if (w[0] == "type" && w.Length > 1)
                {
                    // The text is the rest of the line as typed, spaces included.
                    int at = line.IndexOf(w[1], 5) + w[1].Length + 1;
                    Type(w[1], at < line.Length ? line.Substring(at) : "");
                }
                else if (w[0] == "tap" && w.Length > 2)
                    Pointer(Num(w[1], w[2]), Num(w[1], w[2]));
                else if (w[0] == "drag" && w.Length > 4)
                    Pointer(Num(w[1], w[2]), Num(w[3], w[4]));
                else if (w[0] == "wait" && w.Length > 1)
                    Run(float.Parse(w[1], CultureInfo.InvariantCulture));
                else
                    Console.WriteLine("commands: click PATH | type PATH TEXT | tap X Y | drag X1 Y1 X2 Y2 | wait SECONDS | quit");
            }
            catch (Exception e)
            {
                Console.WriteLine("! " + e.Message);
            }
            Settle();
            Print();
        }
        EngineLoop.Quit();
        EngineLoop.Frame();
    }

    // ---- the boot scene ----

    static void BuildBootScene()
    {
        GameObject camera = new GameObject("Main Camera");
        camera.tag = "MainCamera";
        Camera cam = camera.AddComponent<Camera>();
        cam.orthographic = true;
        // The map camera's size at the start, as the game sets it back (ComUtil.Camera_InitSize).
        cam.orthographicSize = ComUtil.Camera_InitSize;
        GameObject uiRoot = new GameObject(UIMgr.UI_Root_Name);
        uiRoot.AddComponent<Canvas>();
        new GameObject("EventSystem").AddComponent<EventSystem>();
        // The map's input, on the scene as MapMgr expects it (the camera gesture takes Camera.main).
        new GameObject("CameraGestureMgr").AddComponent<CameraGestureMgr>();
        new GameObject("FingerMgr").AddComponent<FingerMgr>();
        new GameObject("ClickObjectMgr").AddComponent<ClickObjectMgr>();
        new GameObject("DragObjectMgr").AddComponent<DragObjectMgr>();
        // Scene objects with serialized fields: the stand-in's placeholder of each, carrying its script.
        foreach (string name in new[] { "MapMgr", "AnimMgr", "VFXMgr", "TipFlyMgr", "LeafMgr", "MapSceneMgr", "PlunderMgr",
            "PlunderFightingMgr", "BatterballMgr", "NotificationMgr", "SplashScreenAnimation" })
            Spawn(name, null);
        // The tip fly's scene values (TipFly: 600 canvas units with Distance 300 and Time 0.5 fly in 1 s).
        TipFlyMgr tipFlyMgr = UnityEngine.Object.FindObjectOfType<TipFlyMgr>();
        tipFlyMgr.distance = 300f;
        tipFlyMgr.time = 0.5f;
        tipFlyMgr.delayTime = 0.1f;
        // The scene leaves the map tip's parts empty: MapSceneMgr.Init builds them from its prefab.
        UnityEngine.Object.FindObjectOfType<MapSceneMgr>().fullSceneMask = null;
        PrefabValues.Apply();
        Spawn("TutorialMgr", uiRoot.transform);
        GameObject debugUI = Spawn("DebugUI", null);
        GameObject reporter = new GameObject("Reporter");
        reporter.AddComponent<Reporter>();
        reporter.AddComponent<ReporterGUI>();

        GameObject boot = new GameObject("GameMgr");
        boot.SetActive(false);
        GameMgr gameMgr = boot.AddComponent<GameMgr>();
        gameMgr.loadingCoverCanvas = Child(boot, "LoadingCoverCanvas");
        gameMgr.splashScreenBottomMask = Child(boot, "SplashScreenBottomMask");
        gameMgr.uidVersionTimestampText = Child(boot, "UidVersionTimestampText").AddComponent<TextMeshProUGUI>();
        gameMgr.debugUI = debugUI;
        gameMgr.logReporter = reporter;
        boot.SetActive(true);
    }

    static GameObject Spawn(string name, Transform parent)
    {
        GameObject go = UnityEngine.Object.Instantiate(Resources.Load<GameObject>(name), parent, false);
        go.name = name;
        return go;
    }

    static GameObject Child(GameObject parent, string name)
    {
        GameObject go = new GameObject(name);
        go.transform.SetParent(parent.transform, false);
        return go;
    }

    // ---- the frame loop ----

    // Frames, at about four times real speed so that the network keeps up, until the screens have not
    // changed for 0.4 s of real time (at most 4 s).
    static void Settle()
    {
        string last = Snapshot();
        Stopwatch total = Stopwatch.StartNew(), still = Stopwatch.StartNew();
        while (still.ElapsedMilliseconds < 400 && total.ElapsedMilliseconds < 4000 && !EngineLoop.QuitRequested)
        {
            Run(5 * EngineLoop.FrameStep);
            string now = Snapshot();
            if (now != last)
                still.Restart();
            last = now;
        }
    }

    static void Run(float seconds)
    {
        for (float t = 0; t < seconds - 1e-4f && !EngineLoop.QuitRequested; t += EngineLoop.FrameStep)
        {
            EngineLoop.Frame();
            Thread.Sleep((int)(EngineLoop.FrameStep * 250));
        }
    }

    // ---- commands ----

    static void Click(string path)
    {
        GameObject go = Resolve(path);
        PointerEventData data = new PointerEventData(EventSystem.current) { button = PointerEventData.InputButton.Left, pointerPress = go };
        ExecuteEvents.Execute(go, data, ExecuteEvents.pointerDownHandler);
        ExecuteEvents.Execute(go, data, ExecuteEvents.pointerUpHandler);
        if (!ExecuteEvents.Execute(go, data, ExecuteEvents.pointerClickHandler))
            Console.WriteLine("! nothing to click at " + path);
    }

    static void Type(string path, string text)
    {
        InputField field = Get<InputField>(Resolve(path));
        if (field == null || !field.IsActive() || !field.IsInteractable())
            throw new Exception("no input field at " + path);
        field.text = text;
        field.onEndEdit.Invoke(field.text);
    }

    static Vector2 Num(string x, string y)
    {
        return new Vector2(float.Parse(x, CultureInfo.InvariantCulture), float.Parse(y, CultureInfo.InvariantCulture));
    }

    // A press at from, moved in steps to to, released there (a tap when both are the same).
    static void Pointer(Vector2 from, Vector2 to)
    {
        EngineLoop.SetMouse(from, true);
        EngineLoop.Frame();
        for (int i = 1; i <= 10 && from != to; i++)
        {
            EngineLoop.SetMouse(Vector2.Lerp(from, to, i / 10f), true);
            EngineLoop.Frame();
        }
        EngineLoop.SetMouse(to, false);
        EngineLoop.Frame();
    }

    // ---- the printout ----

    static List<KeyValuePair<string, GameObject>> Items()
    {
        var items = new List<KeyValuePair<string, GameObject>>();
        Walk(UIMgr.Root, "", items);
        GameObject tips = GameObject.Find(TIP_CANVAS);
        if (tips != null)
            Walk(tips.transform, TIP_CANVAS + "/", items);
        // The guide's overlay (one a section), which waits in a pool, not under UIMgr's root.
        foreach (var guide in TutorialUIModel.tutorialUIDic.Values)
            if (guide.gameObject.activeInHierarchy)
            {
                items.Add(new KeyValuePair<string, GameObject>(GUIDE, guide.gameObject));
                Walk(guide.transform, GUIDE + "/", items);
            }
        return items;
    }

    // Active children by path; a name repeated among siblings gets [n].
    static void Walk(Transform parent, string prefix, List<KeyValuePair<string, GameObject>> items)
    {
        var seen = new Dictionary<string, int>();
        for (int i = 0; i < parent.childCount; i++)
        {
            GameObject go = parent.GetChild(i).gameObject;
            int n;
            seen[go.name] = n = seen.TryGetValue(go.name, out n) ? n + 1 : 1;
            string path = prefix + go.name + (n > 1 ? "[" + n + "]" : "");
            // A blank group holding only one object of its name (as the stand-in's placeholders make) is that object.
            if (go.GetComponents<Component>().Length == 1 && go.transform.childCount == 1 && go.transform.GetChild(0).name == go.name)
                go = go.transform.GetChild(0).gameObject;
            if (!go.activeInHierarchy)
                continue;
            items.Add(new KeyValuePair<string, GameObject>(path, go));
            if (Get<InputField>(go) == null)
                Walk(go.transform, path + "/", items);
        }
    }

    static GameObject Resolve(string path)
    {
        foreach (var item in Items())
            if (item.Key == path)
                return item.Value;
        throw new Exception("no active object at " + path);
    }

    // A component of the object, without the placeholder's answer of a blank one when there is none.
    static T Get<T>(GameObject go) where T : class
    {
        T[] found = go.GetComponents<T>();
        return found.Length > 0 ? found[0] : null;
    }

    static string Describe(string path, GameObject go)
    {
        InputField input = Get<InputField>(go);
        if (input != null)
            return "[input] " + path + " = \"" + input.text + "\"" + (input.IsInteractable() ? "" : " (disabled)");
        Toggle toggle = Get<Toggle>(go);
        if (toggle != null)
            return "[toggle] " + path + (toggle.isOn ? " on" : " off") + (toggle.IsInteractable() ? "" : " (disabled)");
        Button button = Get<Button>(go);
        if (button != null && button.enabled)
            return "[button] " + path + (button.IsInteractable() ? "" : " (disabled)");
        Text text = Get<Text>(go);
        string s = text != null && text.enabled ? text.text : null;
        TMP_Text tmp = Get<TMP_Text>(go);
        if (tmp != null && tmp.enabled)
            s = tmp.text;
        return string.IsNullOrEmpty(s) ? null : path + ": \"" + s.Replace("\n", "\\n") + "\"";
    }

    static string Snapshot()
    {
        StringBuilder sb = new StringBuilder();
        foreach (var item in Items())
        {
            if (item.Value.transform.parent == UIMgr.Root || item.Value.transform.parent.name == TIP_CANVAS)
                sb.Append("=== ").Append(item.Key).Append(" ===\n");
            if (item.Key == GUIDE)
                sb.Append(Guide(item.Value.GetComponent<TutorialUIDataEditor>()));
            string d = Describe(item.Key, item.Value);
            if (d != null)
                sb.Append("  ").Append(d).Append('\n');
        }
        return sb.ToString();
    }

    // The guide's step (its texts print with the overlay's items).
    static string Guide(TutorialUIDataEditor guide)
    {
        return "=== guide: " + guide.intervalId + " step " + guide.tutorialId + " (" + guide.tutorialType + ") ===\n";
    }

    static void Print()
    {
        Console.Write(Snapshot());
        PrintMap();
        Console.WriteLine("---");
    }

    // The map's objects, which no screen lists: table id, name, cell and the screen point that tap and drag take.
    static void PrintMap()
    {
        if (MapMgr.Instance == null || MapMgr.Instance.MapGrids == null || GlobalVariable.GameState == GameState.LoginModel)
            return;
        Camera cam = CameraGestureMgr.Instance.gameCamera;
        Console.WriteLine("=== map (" + GlobalVariable.GameState + ", screen " + Screen.width + "x" + Screen.height + ") ===");
        foreach (var pair in MapMgr.entityMapObjectDic)
            foreach (MapObject obj in pair.Value)
            {
                Vector3 at = cam.WorldToScreenPoint(obj.transform.position);
                // A fighter's health bar (its blood text), while it has one.
                HPSlider[] hp = obj.GetComponentsInChildren<HPSlider>();
                Console.WriteLine("  " + obj.Id + " " + L10NMgr.GetText(obj.BasicData.name) + " cell " + MapMgr.Instance.GetPointByWorldPos(obj.transform.position)
                    + " at " + at.x.ToString("0", CultureInfo.InvariantCulture) + " " + at.y.ToString("0", CultureInfo.InvariantCulture)
                    + (hp.Length > 0 ? " health bar " + hp[0].bloodText.text : ""));
            }
        // A sealed high-end area's dragon power bar, where a tap opens its unlock.
        foreach (MapUnlcokCache area in MapMgr.highEndAreaDic.Values)
            if (!area.isUnlock)
            {
                Vector3 at = cam.WorldToScreenPoint(area.slider.transform.position);
                Console.WriteLine("  high-end area " + area.data.id + " (dragon power " + area.data.dragonPower + ") cell " + MapMgr.Instance.GetPointByWorldPos(area.slider.transform.position)
                    + " at " + at.x.ToString("0", CultureInfo.InvariantCulture) + " " + at.y.ToString("0", CultureInfo.InvariantCulture));
            }
    }
}

