using System;
using System.IO;
using System.Threading;
using UnityEngine;
using Xunit;

/// <summary>
/// A new account playing online, set up as the program does it: the boot scene's objects and prefab values
/// (example/Program.cs), the tables bound as GameMgr.Awake binds them, NetMgr joined to the reply parser and
/// connected to the game server stand-in, a guest's login, then its game data loaded from it and the camp built.
/// </summary>
public sealed class Online : IDisposable
{
	private readonly GameServer server = new GameServer(0);
	private readonly string db;

	public Online(int uid)
	{
		EngineLoop.Reset();
		db = Path.Combine(Application.persistentDataPath, uid + ".db");
		File.Delete(db);
		Camera camera = new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
		camera.orthographic = true;
		camera.orthographicSize = ComUtil.Camera_InitSize;
		foreach (string name in new[] { "MapMgr", "AnimMgr", "VFXMgr", "TipFlyMgr", "LeafMgr", "MapSceneMgr", "PlunderMgr", "PlunderFightingMgr", "BatterballMgr" })
			UnityEngine.Object.Instantiate(Resources.Load<GameObject>(name)).name = name;
		PrefabValues.Apply();
		UnityEngine.Object.Instantiate(Resources.Load<GameObject>("TutorialMgr"), UIMgr.Root, false).name = "TutorialMgr";
		TableDataEventMgr.BindAllEvent();
		EngineLoop.Frame();
		Connect(server);
		// A guest account's login (its id is read back from its name), as LoginUIModel makes it.
		LoginUIModel.SetUserAccount("guest" + uid, "pw", GameProto.Platform_type.GuestAndriod);
		int loggedIn = 0;
		Action<int> onLogin = id => loggedIn = id;
		LoginUIModel.Event_StartLoadGameData += onLogin;
		LoginUIModel.GuestAccountLogin();
		Pump(() => loggedIn == uid);
		LoginUIModel.Event_StartLoadGameData -= onLogin;
		LocalCache.Init(uid);
		LoadGameDataMgr.dataLoadOver = false;
		LoadGameDataMgr.InitFromGameServer();
		Pump(() => LoadGameDataMgr.dataLoadOver);
		// GameMgr's part when the game data is loaded.
		LeagueModel.InitAllianceData();
		LeaderboardModel.InitDataFromServer();
		MapMgr.Instance.InitBaseCamp();
		Pump(() => true);
	}

	/// <summary>
	/// NetMgr joined to the reply parser (once, as GameMgr.Awake joins them) and connected to the server.
	/// </summary>
	public static void Connect(GameServer server)
	{
		if (NetMgr.OnReceiveData == null)
			NetAPI.Init();
		NetMgr.Init();
		bool connected = false;
		Action onConnect = () => connected = true;
		NetMgr.Event_CompleteConnect += onConnect;
		NetMgr.StartConnect("127.0.0.1", server.Start());
		Pump(() => connected);
		NetMgr.Event_CompleteConnect -= onConnect;
	}

	/// <summary>
	/// Runs the game's frames (and NetMgr, as GameMgr.Update does) until done, for at most 10 seconds.
	/// </summary>
	public static void Pump(Func<bool> done)
	{
		DateTime end = DateTime.UtcNow.AddSeconds(10);
		do
		{
			NetMgr.Update();
			EngineLoop.Frame();
			Thread.Sleep(1);
		}
		while (!done() && DateTime.UtcNow < end);
		Assert.True(done());
	}

	public void Dispose()
	{
		NetMgr.CloseConnect("test over");
		NetMgr.Init();
		server.Stop();
		LocalCache.CloseDBConnection();
		File.Delete(db);
		UIMgr.HideAllUI();
		GlobalVariable.GameState = GameState.LoginModel;
		EngineLoop.Reset();
		// The guide's overlays and the screens' handlers on static events went with the scene, as at a new start.
		Universal.Tutorial.TutorialUIModel.tutorialUIDic.Clear();
		CampScreensTests.DropHandlersOfDestroyedObjects();
	}
}
