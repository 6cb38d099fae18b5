using System;
using System.Reflection;
using System.Threading;
using UnityEngine;
using Xunit;

/// <summary>
/// A new account playing online, set up as the program does it: the boot scene (Camp.Scene: example/BootScene.cs),
/// NetMgr joined to the reply parser and connected to the game server stand-in, a guest's login, then its game data loaded from it and the camp built.
/// </summary>
public sealed class Online : IDisposable
{
	private readonly GameServer server = new GameServer(0);
	private readonly int uid;

	public Online(int uid)
	{
		this.uid = uid;
		Camp.Scene();
		// As at a start: no guide overlay yet, the guide's rows loaded at the login (not a test's own).
		Universal.Tutorial.TutorialUIModel.tutorialUIDic.Clear();
		Universal.Tutorial.TutorialModel.TutorialDataList.Clear();
		Universal.Tutorial.TutorialModel.TutorialIndexStartDict.Clear();
		Universal.Tutorial.TutorialModel.TutorialIndexEndDict.Clear();
		// GameMgr's part when the assets are checked (ResUpdateMgr.Event_DownloadFinish): the league's tables.
		typeof(LeagueModel).GetMethod("InitializeTableData", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
		Connect(server);
		// A guest account's login (its id is read back from its name), as LoginUIModel makes it.
		LoginUIModel.SetUserAccount("guest" + uid, "pw", GameProto.Platform_type.GuestAndriod);
		int loggedIn = 0;
		Action<int> onLogin = id => loggedIn = id;
		LoginUIModel.Event_StartLoadGameData += onLogin;
		LoginUIModel.GuestAccountLogin();
		Pump(() => loggedIn == uid);
		LoginUIModel.Event_StartLoadGameData -= onLogin;
		Camp.NewCache(uid);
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
		UIMgr.HideAllUI();
		// The guide's overlays went with the scene, as at a new start.
		Universal.Tutorial.TutorialUIModel.tutorialUIDic.Clear();
		Camp.Leave(uid);
	}
}
