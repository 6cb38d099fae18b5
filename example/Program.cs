// The start: does Unity's part for the game and no more. It makes the boot scene's objects (BootScene.cs: GameMgr
// and the scene singletons the code reaches through Instance), runs the frame loop (EngineLoop) and gives a person
// the screens in a terminal: after each command it prints the open screens (children of UIMgr's root) and
// the tips, with their texts, buttons, toggles and input fields by path, then the map's objects with the screen
// points that tap and drag take. Commands, from the keyboard or a
// piped file (end of input = quit):
//   click PATH | type PATH TEXT | select PATH OPTION | tap X Y | drag X1 Y1 X2 Y2 | hold X Y SECONDS | key NAME
//   | pause | resume | wait SECONDS | quit
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Universal.Tutorial;

static class Program
{
    const string TIP_CANVAS = "TipCanvas_ScreenSpace";
    const string GUIDE = "guide";
    static bool paused;
    static readonly List<string> tipsShown = new List<string>();
    static string printed = "";

    static void Main()
    {
        BootScene.Build();
        BootScene.AddGameMgr();
        Settle();
        Print();
        string line;
        while (!EngineLoop.QuitRequested && (line = NextLine()) != null)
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
                else if (paused && w[0] != "resume")
                    Console.WriteLine("! the app is paused: resume first");
                else if (w[0] == "pause" || w[0] == "resume")
                {
                    // The app sent to the background and brought back, as a phone does: no frames run meanwhile.
                    paused = w[0] == "pause";
                    EngineLoop.Pause(paused);
                }
                else if (w[0] == "key" && w.Length > 1)
                    EngineLoop.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), w[1], true));
                else if (w[0] == "hold" && w.Length > 3)
                    Hold(Num(w[1], w[2]), float.Parse(w[3], CultureInfo.InvariantCulture));
                else if (w[0] == "click" && w.Length > 1)
                    Click(line.Substring(6).Trim());
                else if (w[0] == "type" && w.Length > 1)
                {
                    // The text is the rest of the line as typed, spaces included.
                    int at = line.IndexOf(w[1], 5) + w[1].Length + 1;
                    Type(w[1], at < line.Length ? line.Substring(at) : "");
                }
                else if (w[0] == "select" && w.Length > 2)
                    Select(w[1], line.Substring(line.IndexOf(w[1], 7) + w[1].Length + 1));
                else if (w[0] == "tap" && w.Length > 2)
                    Pointer(Num(w[1], w[2]), Num(w[1], w[2]));
                else if (w[0] == "drag" && w.Length > 4)
                    Pointer(Num(w[1], w[2]), Num(w[3], w[4]));
                else if (w[0] == "wait" && w.Length > 1)
                    Run(float.Parse(w[1], CultureInfo.InvariantCulture));
                else
                    Console.WriteLine("commands: click PATH | type PATH TEXT | select PATH OPTION | tap X Y | drag X1 Y1 X2 Y2 | hold X Y SECONDS"
                        + " | key NAME | pause | resume | wait SECONDS | quit");
            }
            catch (Exception e)
            {
                Console.WriteLine("! " + e.Message);
            }
            if (!paused)
                Settle();
            Print();
        }
        EngineLoop.Quit();
        EngineLoop.Frame();
    }

    // ---- the frame loop ----

    // Frames, at about four times real speed so that the network keeps up, until the screens have not changed
    // for 0.4 s of real time (at most 4 s) and no request waits for its reply or the link being made (at most 15 s).
    // A countdown's ticking is no change; a tip shown meanwhile is kept for the printout, as is a screen that opens
    // and closes meanwhile (MainAndChapterSwichUI, the passage between the camp and a chapter).
    static void Settle()
    {
        tipsShown.Clear();
        string last = Steady(Snapshot());
        Stopwatch total = Stopwatch.StartNew(), still = Stopwatch.StartNew();
        while (!EngineLoop.QuitRequested)
        {
            bool waiting = NetMgr.WaitingReplies > 0 || NetMgr.GetClientState() == SocketState.Connecting;
            if ((still.ElapsedMilliseconds >= 400 && !waiting) || total.ElapsedMilliseconds >= (waiting ? 15000 : 4000))
                break;
            Run(5 * EngineLoop.FrameStep);
            string now = Snapshot();
            foreach (string item in now.Split('\n'))
                if ((item.StartsWith("  " + TIP_CANVAS) || Came(item, printed)) && !tipsShown.Contains(item))
                    tipsShown.Add(item);
            now = Steady(now);
            if (now != last)
                still.Restart();
            last = now;
        }
    }

    // An item of a screen (not the guide's, not a tip's) that the printout given does not hold (the last one: the
    // screen opened since).
    static bool Came(string item, string printout)
    {
        string path = Regex.Replace(item, @"^  (\[\w+\] )?", "");
        int slash = path.IndexOf('/');
        return item.StartsWith("  ") && slash > 0 && !path.StartsWith(GUIDE + "/") && !path.StartsWith(TIP_CANVAS)
            && !printout.Contains("=== " + path.Substring(0, slash) + " ===\n");
    }

    // The printout with the times a countdown shows (12:34, 01:02:03, 1d 01:02:03) blanked.
    static string Steady(string snapshot)
    {
        return Regex.Replace(snapshot, @"\d+(:\d\d)+", "#");
    }

    static Task<string> pending;

    // The next command. While the person thinks, the game runs on at real speed, as on a phone (its
    // heartbeat keeps the link); a paused app runs no frames. A piped line is there at once.
    static string NextLine()
    {
        pending = pending ?? Task.Run(() => Console.ReadLine());
        // A tenth of a second without a line: its three frames.
        while (!pending.Wait(100) && !EngineLoop.QuitRequested)
            for (int i = 0; i < 3 && !paused; i++)
                EngineLoop.Frame();
        string line = pending.IsCompleted ? pending.Result : null;
        pending = null;
        return line;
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

    // An option of a dropdown, by its number or its text, picked as from the dropdown's list.
    static void Select(string path, string option)
    {
        Dropdown dropdown = Get<Dropdown>(Resolve(path));
        if (dropdown == null || !dropdown.IsActive() || !dropdown.IsInteractable())
            throw new Exception("no dropdown at " + path);
        int index = dropdown.options.FindIndex(o => o.text == option);
        if (index < 0 && (!int.TryParse(option, out index) || index < 0 || index >= dropdown.options.Count))
            throw new Exception("no option " + option + " in " + path);
        dropdown.value = index;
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

    // A press held still at a point for some seconds, then released (a long press).
    static void Hold(Vector2 at, float seconds)
    {
        EngineLoop.SetMouse(at, true);
        Run(seconds);
        EngineLoop.SetMouse(at, false);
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
        // The debug menu, a canvas of its own at the scene's root (kept with DebugEnabled), with the device console.
        GameObject debug = GameObject.Find(BootScene.DEBUG_UI);
        if (debug != null && debug.activeInHierarchy)
        {
            items.Add(new KeyValuePair<string, GameObject>(BootScene.DEBUG_UI, debug));
            Walk(debug.transform, BootScene.DEBUG_UI + "/", items);
        }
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
            if (!go.activeInHierarchy || OffScreen(go))
                continue;
            items.Add(new KeyValuePair<string, GameObject>(path, go));
            if (Get<InputField>(go) == null && Get<Dropdown>(go) == null)
                Walk(go.transform, path + "/", items);
        }
    }

    // The device console waits above the screen (its mask at its hidden position) until it is opened.
    static bool OffScreen(GameObject go)
    {
        DeviceConsoleUICtrl console = Get<DeviceConsoleUICtrl>(go);
        return console != null && console.consoleMask.anchoredPosition == (Vector2)console.ConsoleMask_HidePos;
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
        Dropdown dropdown = Get<Dropdown>(go);
        if (dropdown != null)
        {
            List<string> options = dropdown.options.ConvertAll(o => o.text);
            return "[dropdown] " + path + " = \"" + dropdown.captionText.text + "\" (" + string.Join(" | ", options) + ")"
                + (dropdown.IsInteractable() ? "" : " (disabled)");
        }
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
            if (item.Value.transform.parent == null || item.Value.transform.parent == UIMgr.Root || item.Value.transform.parent.name == TIP_CANVAS)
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
        string snapshot = printed = Snapshot();
        Console.Write(snapshot);
        // The tips that came and went while the screens settled.
        List<string> gone = tipsShown.FindAll(item => !snapshot.Contains(item + "\n") && (item.StartsWith("  " + TIP_CANVAS) || Came(item, snapshot)));
        if (gone.Count > 0)
            Console.Write("=== tips shown ===\n" + string.Join("\n", gone) + "\n");
        if (paused)
            Console.WriteLine("=== paused (resume brings the app back) ===");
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

