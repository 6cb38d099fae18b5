// The boot scene as the game has it, made by the start (Program.cs) and by the tests (Camp.Scene): the camera,
// UIMgr's root, the map's input, the scene singletons the code reaches through Instance, the guide, the debug
// menu (a canvas of its own) holding the device console, which GameMgr keeps only with DebugEnabled, the log viewer,
// and last GameMgr, whose Awake starts the game.
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;

public static class BootScene
{
    public const string DEBUG_UI = "DebugUI";
    public const string DEVICE_CONSOLE = "DeviceConsoleUI";

    /// <summary>
    /// The scene's objects but GameMgr, the prefabs' values set first (PrefabValues).
    /// </summary>
    public static void Build()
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
        PrefabValues.Apply();
        // Scene objects with serialized fields: the stand-in's placeholder of each, carrying its script.
        foreach (string name in new[] { "MapMgr", "AnimMgr", "VFXMgr", "TipFlyMgr", "LeafMgr", "MapSceneMgr", "PlunderMgr",
            "PlunderFightingMgr", "PlunderInProgressModel", "BatterballMgr", "NotificationMgr", "SplashScreenAnimation" })
            Spawn(name, null);
        // The tip fly's scene values (TipFly: 600 canvas units with Distance 300 and Time 0.5 fly in 1 s).
        TipFlyMgr tipFlyMgr = UnityEngine.Object.FindObjectOfType<TipFlyMgr>();
        tipFlyMgr.distance = 300f;
        tipFlyMgr.time = 0.5f;
        tipFlyMgr.delayTime = 0.1f;
        // The scene leaves the map tip's parts empty: MapSceneMgr.Init builds them from its prefab.
        UnityEngine.Object.FindObjectOfType<MapSceneMgr>().fullSceneMask = null;
        Spawn("TutorialMgr", uiRoot.transform);
        GameObject debugUI = Spawn(DEBUG_UI, null);
        debugUI.AddComponent<Canvas>();
        // The device console is one of the debug tools: in the debug menu's canvas, it goes with it.
        Spawn(DEVICE_CONSOLE, debugUI.transform);
        GameObject reporter = new GameObject("Reporter");
        reporter.AddComponent<Reporter>();
        reporter.AddComponent<ReporterGUI>();
    }

    /// <summary>
    /// GameMgr with its scene references; its Awake starts the game.
    /// </summary>
    public static GameMgr AddGameMgr()
    {
        GameObject boot = new GameObject("GameMgr");
        boot.SetActive(false);
        GameMgr gameMgr = boot.AddComponent<GameMgr>();
        gameMgr.loadingCoverCanvas = Child(boot, "LoadingCoverCanvas");
        gameMgr.splashScreenBottomMask = Child(boot, "SplashScreenBottomMask");
        gameMgr.uidVersionTimestampText = Child(boot, "UidVersionTimestampText").AddComponent<TextMeshProUGUI>();
        gameMgr.debugUI = GameObject.Find(DEBUG_UI);
        gameMgr.logReporter = GameObject.Find("Reporter");
        boot.SetActive(true);
        return gameMgr;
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
}
