using System;
using System.Net;
using UnityEngine;
using Xunit;

// The login: guest registration and login through LoginUIModel and NetMgr against the game server
// stand-in, which keeps its accounts for its run, the name panel's check, and the saved account read back
// at the next start; the login screen's sign-ins (a wrong password refused, a first Facebook or Twitter
// sign-in registered under the sign-in's name); and "contact us" (SendMailUI) posted to the stand-in's
// web service.
public class LoginTests : IDisposable
{
	private readonly GameServer server = new GameServer(0);
	private int loadedUid;

	public LoginTests()
	{
		Camp.Scene();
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
		UIMgr.HideAllUI();
		PlayerProfile.ClearAccountData();
		// the boot scene's TutorialMgr and screens go with their handlers on the models' events
		Camp.Leave(loadedUid);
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

	// A guest account registered, as the first-login panel's "play now" does once connected.
	private static void RegisterGuest()
	{
		bool registered = false;
		Action onRegister = () => registered = true;
		LoginUIModel.Event_RegisterSucceed += onRegister;
		LoginUIModel.ActionAfterConnectedType = ActionAfterConnected.RegistGuestAccount;
		GameMgr.Instance.ConnectGameServer();
		Connected(LoginUIModel.RegisterGuestAccount);
		Online.Pump(() => registered);
		LoginUIModel.Event_RegisterSucceed -= onRegister;
	}

	[Fact]
	public void GuestRegisteredGetsAUserIdAndTheSavedAccountLogsStraightInAtTheNextStart()
	{
		RegisterGuest();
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

	[Fact]
	public void WrongPasswordIsRefusedAndTheFirstLoginPanelComesBack()
	{
		LoginUI ui = (LoginUI)UIMgr.ShowUI("LoginUI", LoginType.Idle);
		RegisterGuest();
		string account = LoginUIModel.UserAccount.account;
		Assert.NotEmpty(LoginUIModel.UserAccount.password);

		// back from the name panel to the first-login panel, and its account login
		ui.guestEnterGamePanel.backBtn.onClick.Invoke();
		ui.firstloginPanel.loginBtn.onClick.Invoke();
		ui.inputAccountPanel.accountField.text = account;
		ui.inputAccountPanel.passwordField.text = "wrong1";
		ui.inputAccountPanel.loginBtn.onClick.Invoke();
		Connected(LoginUIModel.GuestAccountLogin);
		Online.Pump(() => ui.firstloginPanel.gameObject.activeSelf);
		Assert.Equal(L10NMgr.GetText(20400012), CommonObjectMgr.ThirdLevelTip.text.text);
		Assert.Equal(0, loadedUid);
	}

	// A first sign-in with a platform from the first-login panel: registered, named as the sign-in.
	private void FirstSignIn(Func<FirstLoginUI, UnityEngine.UI.Button> button, string name)
	{
		LoginUI ui = (LoginUI)UIMgr.ShowUI("LoginUI", LoginType.Idle);
		ui.ShowFirstLoginPanel();
		button(ui.firstloginPanel).onClick.Invoke();
		Connected(LoginUIModel.RegisterThridpartyAccount);
		Online.Pump(() => loadedUid != 0);
		Assert.True(LoginUIModel.IsFirstLogin);
		Assert.Equal(name, PlayerModel.Data.UserName);
		Assert.Equal(name, PlayerProfile.LoadGuestAccountData().UserName);
	}

	[Fact]
	public void FirstFacebookSignInRegistersUnderTheSignInsName()
	{
		FirstSignIn(panel => panel.facebookOrQQBtn, "LocalFacebook");
	}

	[Fact]
	public void FirstTwitterSignInRegistersUnderTheSignInsName()
	{
		FirstSignIn(panel => panel.twitterOrWechatBtn, "LocalTwitter");
	}

	[Fact]
	public void ContactUsIsReceivedByTheWebService()
	{
		using (new Online(80906))
		{
			GameServer web = new GameServer(0);
			web.StartWebService(8001);
			// GameMgr.Awake's trust of any certificate.
			ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, errors) => true;
			GameMgr.Instance.GameServerHost = "127.0.0.1";
			try
			{
				SendMailUICtrl ui = (SendMailUICtrl)UIMgr.ShowUI("SendMailUI");
				ui.mailTitleInput.text = "Stuck";
				ui.mailContentInput.text = "The egg will not hatch.";
				ui.submitButton.onClick.Invoke();
				Assert.Equal(L10NMgr.GetText(27800072), CommonObjectMgr.ThirdLevelTip.text.text);
				Assert.False(UIMgr.IsOpen("SendMailUI"));
			}
			finally
			{
				ServicePointManager.ServerCertificateValidationCallback = null;
				web.Stop();
			}
		}
	}
}
