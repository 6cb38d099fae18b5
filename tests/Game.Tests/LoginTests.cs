using System;
using UnityEngine;
using Xunit;

// The login: guest registration and login through LoginUIModel and NetMgr against the game server
// stand-in, the name panel's check, and the saved account read back at the next start.
public class LoginTests : IDisposable
{
	private readonly GameServer server = new GameServer(0);
	private int loadedUid;

	public LoginTests()
	{
		EngineLoop.Reset();
		PlayerProfile.ClearAccountData();
		if (NetMgr.OnReceiveData == null)
			NetAPI.Init();
		NetMgr.Init();
		// GameMgr as the login reaches it (its server); the test plays its part once connected.
		GameObject go = new GameObject("GameMgr");
		go.SetActive(false);
		GameMgr.Instance = go.AddComponent<GameMgr>();
		GameMgr.Instance.GameServerHost = "127.0.0.1";
		GameMgr.Instance.GameServerPort = server.Start();
		LoginUIModel.Event_StartLoadGameData += OnStartLoadGameData;
	}

	public void Dispose()
	{
		LoginUIModel.Event_StartLoadGameData -= OnStartLoadGameData;
		NetMgr.CloseConnect("test over");
		NetMgr.Init();
		server.Stop();
		PlayerProfile.ClearAccountData();
		EngineLoop.Reset();
	}

	private void OnStartLoadGameData(int uid)
	{
		loadedUid = uid;
	}

	private static void Connected(Action then)
	{
		bool connected = false;
		Action onConnect = () => connected = true;
		NetMgr.Event_CompleteConnect += onConnect;
		Online.Pump(() => connected);
		NetMgr.Event_CompleteConnect -= onConnect;
		then();
	}

	[Fact]
	public void GuestRegisteredGetsAUserIdAndTheSavedAccountLogsStraightInAtTheNextStart()
	{
		bool registered = false;
		Action onRegister = () => registered = true;
		LoginUIModel.Event_RegisterSucceed += onRegister;
		LoginUIModel.ActionAfterConnectedType = ActionAfterConnected.RegistGuestAccount;
		GameMgr.Instance.ConnectGameServer();
		Connected(LoginUIModel.RegisterGuestAccount);
		Online.Pump(() => registered);
		LoginUIModel.Event_RegisterSucceed -= onRegister;
		int uid = LoginUIModel.UserAccount.userID;
		Assert.NotEqual(0, uid);
		Assert.True(LoginUIModel.IsFirstLogin);
		LoginUIModel.UserAccount.UserName = "Tom";
		LoginUIModel.StartLoadGameData();
		Assert.Equal(uid, loadedUid);

		loadedUid = 0;
		LoginUIModel.UserAccount = null;
		LoginUIModel.IsFirstLogin = false;
		LoginUIModel.Initialize();
		Assert.Equal("Tom", LoginUIModel.UserAccount.UserName);
		Assert.Equal(ActionAfterConnected.GuestAccountLogin, LoginUIModel.ActionAfterConnectedType);
		Connected(LoginUIModel.GuestAccountLogin);
		Online.Pump(() => loadedUid != 0);
		Assert.Equal(uid, loadedUid);
		Assert.False(LoginUIModel.IsFirstLogin);
	}

	[Fact]
	public void NamePanelRefusesABlankNameAndTakesARealOne()
	{
		LoginUIModel.SetUserAccount("guest1", "pw", GameProto.Platform_type.GuestAndriod);
		LoginUIModel.UserAccount.userID = 7;
		GuestEnterGamePanel panel = UnityEngine.Object.Instantiate(Resources.Load<GameObject>("GuestEnterGamePanel")).GetComponent<GuestEnterGamePanel>();
		panel.ShowUI(null);
		foreach (string blank in new[] { "", "   " })
		{
			panel.inputName.text = blank;
			panel.startBtn.onClick.Invoke();
			Assert.Equal(0, loadedUid);
		}
		panel.inputName.text = "Tom";
		panel.startBtn.onClick.Invoke();
		Assert.Equal(7, loadedUid);
		Assert.Equal("Tom", PlayerProfile.LoadGuestAccountData().UserName);
	}
}
