/*
 * Drives the app from launch to play: it sets up runtime settings and event handlers, loads local
 * resources, asks a control service whether this build may enter, downloads assets, then connects,
 * logs in and loads game data. Control moves through event callbacks: ResMgr init, then
 * RequestGameControl and its callback, then VerifyGameAssets, the download-finish handler,
 * ConnectGameServer, the timestamp callback and finally the data load. Static flags
 * (IsGameControlPassed, IsGameAssetsReady) and the chosen host and port are shared between these
 * steps. Disconnects are handled by LoginUIModel.StatusWhenDisconnected, which each stage sets
 * before the next may fail.
 */
using DG.Tweening;
using System;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;
using TMPro;
using UnityEngine;

public class GameMgr : MonoBehaviour
{
	public const int REVIEW_SERVER_INDEX = 0;

	public const int OFFICIAL_SERVER_INDEX = 1;

	/// <summary>
	/// Index 1 is the host for the control request in publish builds. Index 0 serves TestFlight
	/// builds and is also the fixed game host when the app version meets the "review_num"
	/// threshold.
	/// </summary>
	public static string[] GAME_SERVER_LIST = new string[6]
	{
		"review.game-host.example",
		"official.game-host.example",
		"192.168.196.50",
		"192.168.196.37",
		"192.168.196.33",
		"192.168.196.34"
	};

	public static string GAME_CONTROL_SERVICE = ":8001/control?packId=\"{0}\"";

	/// <summary>
	/// Publish builds pick index 1 or 2, or dataServerIndex when debug is enabled; TestFlight
	/// builds pick index 1.
	/// </summary>
	private static string[] ASSET_SERVER_LIST = new string[5]
	{
		"https://192.168.196.28/park-of-monster/",
		"https://review.game-host.example/park-of-monster/",
		"https://www.game-host.example/park-of-monster/",
		"http://192.168.196.48:8041/park-of-monster/",
		"https://192.168.196.189/park-of-monster/"
	};

	private const string VERSION_PATERN = "\\d+(\\.\\d+){2}";

	private static char[] SEPERATE_CHAR = new char[1]
	{
		'.'
	};

	public static GameMgr Instance;

	public GameObject loadingCoverCanvas;

	public GameObject splashScreenBottomMask;

	public TextMeshProUGUI uidVersionTimestampText;

	public GameObject debugUI;

	public GameObject logReporter;

	private string gameServerHost;

	private int gameServerPort;

	/// <summary>
	/// Read only in publish builds with debug enabled, as an index into ASSET_SERVER_LIST; the
	/// default 3 selects the fourth entry.
	/// </summary>
	public static int dataServerIndex = 3;

	private static ThirdpartyPayState thirdpartyPayState = ThirdpartyPayState.Close;

	private static bool monthCardOpen = false;

	/// <summary>
	/// Holds "0" until a control response carries an "index" key.
	/// </summary>
	private static string tunnelID = "0";

	/// <summary>
	/// Compared every 32 frames in Update; ConnectGameServer resets it so a change seen before
	/// connecting does not drop the new connection.
	/// </summary>
	private static NetworkReachability previousNetworkReachability;

	/// <summary>
	/// Lets the first control request skip the UI reset that later retries perform.
	/// </summary>
	private static bool firstTimeRequestGameControl = true;

	public static ThirdpartyPayState ThirdpartyPayState
	{
		get
		{
			return thirdpartyPayState;
		}
	}

	public static bool MonthCardOpen
	{
		get
		{
			return monthCardOpen;
		}
	}

	public string GameServerHost
	{
		get
		{
			return gameServerHost;
		}
		set
		{
			gameServerHost = value;
		}
	}

	public int GameServerPort
	{
		get
		{
			return gameServerPort;
		}
		set
		{
			gameServerPort = value;
		}
	}

	public static string TunnelID
	{
		get
		{
			return tunnelID;
		}
		set
		{
			tunnelID = value;
		}
	}

	/// <summary>
	/// Reads the stored index and falls back to 0 when none was saved.
	/// </summary>
	public static int GameServerIndex
	{
		get
		{
			return PlayerPrefs.GetInt("gameServerIndex", 0);
		}
	}

	public static bool IsGameAssetsReady
	{
		get;
		set;
	}

	public static bool IsGameControlPassed
	{
		get;
		set;
	}

	public static bool IsReviewVersion
	{
		get;
		set;
	}

	public static event Action Event_GameResReady;

	/// <summary>
	/// All handlers are subscribed here, before ResMgr.Init runs in Start, so the local-resource
	/// events that start the login flow always find a listener.
	/// </summary>
	private void Awake()
	{
		// -1 is Unity's SleepTimeout.NeverSleep, which keeps the screen on.
		Screen.sleepTimeout = -1;
		// Combines TrustAllCertificate with any existing callback instead of replacing it.
		ServicePointManager.ServerCertificateValidationCallback = (RemoteCertificateValidationCallback)Delegate.Combine(ServicePointManager.ServerCertificateValidationCallback, new RemoteCertificateValidationCallback(TrustAllCertificate));
		Application.runInBackground = true;
		Application.targetFrameRate = 30;
		Instance = this;
		TableDataEventMgr.BindAllEvent();
		TaskModel.BindEvent();
		UserInforModel.BindEvent();
		LeagueModel.BindEvent();
		ConstValueMgr.BindEvent();
		L10NMgr.SetGameLanguageType();
		ResMgr.Event_LocalResInitFinish += ResMgrLocalResInitFinish;
		ResMgr.Event_LocalResInitFailed += ResMgrLocalResInitFailed;
		ResUpdateMgr.Event_DownloadFinish += VerifyGameAssetsFininshCallback;
		NetMgr.Event_CompleteConnect += GameServerConnected;
		LoginUIModel.Event_StartLoadGameData += RequestGameData;
		LoginUIModel.Event_GetAccountData += GetAccountDataHandler;
		LoadGameDataMgr.Event_LoadGameDataOver += LoadGameDataOver;
		NetMgr.OnDisconnected += NetMgrOnDisconnected;
		NetAPI.Init();
		NetMgr.Init();
		GlobalVariable.GameState = GameState.LoginModel;
		loadingCoverCanvas.SetActive(true);
		splashScreenBottomMask.SetActive(true);
		FaceBookMgr.Init();
		TwitterMgr.Init();
		// Shows "0" in place of a user id until GetAccountDataHandler rewrites the text after
		// login.
		uidVersionTimestampText.text = $"0_{U3DToPlatform.GetAppVersionNumber()}({GameConfig.BuildTimestamp})";
		if (!GameConfig.DebugEnabled)
		{
			UnityEngine.Object.Destroy(debugUI);
		}
		if (!GameConfig.LogEnabled)
		{
			UnityEngine.Object.Destroy(logReporter);
		}
	}

	private void Start()
	{
		GlobalVariable.DEVICE_LANGUAGE = U3DToPlatform.GetDeviceLanguage();
		// Raises Event_LocalResInitFinish or Event_LocalResInitFailed, which starts the whole
		// login chain.
		ResMgr.Init();
		if (GameConfig.LogEnabled || GameConfig.DebugEnabled)
		{
			// The handler turns every logged exception into an error dialog, so it is attached
			// only in log or debug builds.
			Application.logMessageReceivedThreaded += TryCatchException;
		}
	}

	private void Update()
	{
		NetMgr.Update();
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			if (UIMgr.IsOpen("QuitGameUI"))
			{
				UIMgr.HideUI("QuitGameUI");
			}
			else
			{
				UIMgr.ShowUI("QuitGameUI");
			}
		}
		// Masking with 0x1F is true once every 32 frames, about once a second at the 30 fps
		// target; when reachability has changed, for example from Wi-Fi to a carrier network, the
		// connection is closed and the disconnect handler takes over.
		if ((Time.frameCount & 0x1F) == 0 && previousNetworkReachability != Application.internetReachability)
		{
			previousNetworkReachability = Application.internetReachability;
			NetMgr.CloseConnect("网络连接方式改变");
		}
	}

	/// <summary>
	/// Saves the cache only when pausing, not when resuming.
	/// </summary>
	private void OnApplicationPause(bool pause)
	{
		if (pause)
		{
			LocalCache.SaveAllData();
		}
	}

	private void OnApplicationQuit()
	{
		// Any exception from the cleanup steps is swallowed so the finally block still closes the
		// database and the connection.
		try
		{
			MapMgr.ClearPurificationList();
			PlunderInProgressModel.RefreshDataOnDropped();
			LocalCache.SaveAllData();
			PlunderBattleCombatRecordModel.PlunderHistoryAbnormalDataAttackList.Clear();
		}
		catch (Exception)
		{
		}
		finally
		{
			LocalCache.CloseDBConnection();
			NetMgr.CloseConnect("退出游戏");
		}
	}

	private void OnLoginUIShow()
	{
		splashScreenBottomMask.SetActive(true);
		loadingCoverCanvas.SetActive(true);
	}

	private void OnLoginUIHide()
	{
		splashScreenBottomMask.SetActive(false);
		loadingCoverCanvas.SetActive(false);
	}

	/// <summary>
	/// Runs after local resources load. It shows the login UI, shows the startup comics when the
	/// stored version differs from the app version (including first run), then requests game
	/// control.
	/// </summary>
	private void ResMgrLocalResInitFinish()
	{
		UIBase uIViewCtrl = UIMgr.ShowUI("LoginUI", LoginType.Idle);
		// While the comics UI is open, VerifyGameAssets does nothing.
		if (!PlayerProfile.LoadVersionCache().Equals(U3DToPlatform.GetAppVersionNumber()))
		{
			PlayerProfile.SaveVersionCache(U3DToPlatform.GetAppVersionNumber());
			UIMgr.ShowUI("StartupComicsUI");
		}
		uIViewCtrl.Event_Show += OnLoginUIShow;
		uIViewCtrl.Event_Hide += OnLoginUIHide;
		RequestGameControl();
	}

	private void ResMgrLocalResInitFailed(string failedReason)
	{
	}

	/// <summary>
	/// Entry point for both the first check and every retry button in the error dialogs. It resets
	/// the pass flags and game state before choosing where to ask.
	/// </summary>
	public void RequestGameControl()
	{
		// Retries return to the login UI, reusing it when it is already open instead of stacking
		// another.
		if (!firstTimeRequestGameControl)
		{
			if (UIMgr.IsOpen("LoginUI"))
			{
				UIMgr.BackwardToUI("LoginUI");
			}
			else
			{
				UIMgr.HideAllUI();
				UIMgr.ShowUI("LoginUI", LoginType.Idle);
			}
		}
		firstTimeRequestGameControl = false;
		IsGameControlPassed = false;
		IsReviewVersion = false;
		GlobalVariable.GameState = GameState.LoginModel;
		string url2 = string.Empty;
		// Publish builds ask the control server at index 1 and TestFlight builds ask index 0.
		// Other builds take host, port and asset URL from GameConfig and skip the remote check.
		if (GameConfig.IsPublish)
		{
			url2 = "https://" + GAME_SERVER_LIST[1] + string.Format(GAME_CONTROL_SERVICE, Application.identifier);
		}
		else if (GameConfig.isTestFlight)
		{
			url2 = "https://" + GAME_SERVER_LIST[0] + string.Format(GAME_CONTROL_SERVICE, Application.identifier);
		}
		else
		{
			IsGameControlPassed = true;
			IsReviewVersion = true;
			GameServerHost = GameConfig.GameServerHost;
			GameServerPort = GameConfig.GameServerPort;
			VerifyGameAssets();
			return;
		}
		// The callback may run off the main thread, so all UI work in it goes through ThreadUtil.
		WebServiceUtil.HttpWebRequestAsync(url2, RequestGameControlCallback);
	}

	/// <summary>
	/// A successful reply with "status" true always sets the flag, even when it leads to an
	/// announcement or an update prompt. Only a failed request or a false status shows the generic
	/// retry dialog.
	/// </summary>
	private void RequestGameControlCallback(bool isSucceed, string result)
	{
		bool flag = false;
		if (isSucceed)
		{
			var jsonObject = SimpleJson.SimpleJson.DeserializeObject<SimpleJson.JsonObject>(result);
			bool flag2 = (bool)jsonObject["status"];
			if (flag2)
			{
				// "connect_addr" holds a JSON string nested in the reply, so it is parsed a second
				// time.
				var jsonObject2 = SimpleJson.SimpleJson.DeserializeObject<SimpleJson.JsonObject>(jsonObject["connect_addr"].ToString());
				thirdpartyPayState = (ThirdpartyPayState)int.Parse(jsonObject["third_pay_status"].ToString());
				monthCardOpen = (bool)jsonObject["monthly_card_status"];
				if (jsonObject.ContainsKey("index"))
				{
					tunnelID = jsonObject["index"].ToString();
				}
				ParseGameServerInfo(jsonObject2);
				// When "control_status" is true, play is blocked behind the announcement, whose
				// button repeats the request.
				bool flag3 = (bool)jsonObject["control_status"];
				if (flag3)
				{
					ThreadUtil.QueueActionToMainThread(delegate
					{
						ShowAnnouncement(jsonObject);
					});
				}
				else
				{
					string appVersionNumber = U3DToPlatform.GetAppVersionNumber();
					string text = jsonObject["limit_num"].ToString();
					string text2 = jsonObject["review_num"].ToString();
					// Both checks pass when the app version is at least the threshold. The
					// "review_num" threshold is tested first and overrides the host parsed above
					// with GAME_SERVER_LIST[0] on port 7001. Example: app 1.4.0 with "review_num"
					// 1.5.0 and "limit_num" 1.3.0 passes only the second check and keeps the
					// parsed server. Below both thresholds, the user is offered the store link.
					if (IdentifyVersion(appVersionNumber, text2))
					{
						IsGameControlPassed = true;
						IsReviewVersion = true;
						GameServerHost = GAME_SERVER_LIST[0];
						GameServerPort = 7001;
						ThreadUtil.QueueActionToMainThread(VerifyGameAssets);
					}
					else if (IdentifyVersion(appVersionNumber, text))
					{
						IsGameControlPassed = true;
						ThreadUtil.QueueActionToMainThread(VerifyGameAssets);
					}
					else
					{
						ThreadUtil.QueueActionToMainThread(delegate
						{
							string store_url = jsonObject["update_url"].ToString();
							InformUI informUI = (InformUI)UIMgr.ShowUI("InformUI");
							informUI.SetDetail(L10NMgr.GetText(30500001), L10NMgr.GetText(30500002), L10NMgr.GetText(30500003), delegate
							{
								Application.OpenURL(store_url);
							});
						});
					}
				}
				flag = true;
			}
		}
		if (!flag)
		{
			ThreadUtil.QueueActionToMainThread(delegate
			{
				InformUI informUI = (InformUI)UIMgr.ShowUI("InformUI");
				informUI.SetDetail("VersionControl", "Fetch game control info failed:\n" + result, RequestGameControl);
			});
		}
	}

	/// <summary>
	/// Starts the asset download only when control has passed, and records the first-load analytics
	/// step at most once, using the stored 0→1 marker.
	/// </summary>
	public void VerifyGameAssets()
	{
		if (IsGameControlPassed && !UIMgr.IsOpen("StartupComicsUI"))
		{
			if (PlayerProfile.LoadFristLoadInterface() == 0)
			{
				TDGAModel.UserDefineEvent(SelfEvent.FRIST_LOAD_INTERFACE, string.Empty);
				PlayerProfile.SaveFristLoadInterface(1);
			}
			// The base URL given to ResUpdateMgr decides where assets come from.
			// ResUpdateMgr.Event_DownloadFinish later calls VerifyGameAssetsFininshCallback.
			if (GameConfig.IsPublish)
			{
				if (IsReviewVersion)
				{
					ResUpdateMgr.Init(ASSET_SERVER_LIST[1]);
				}
				else if (GameConfig.DebugEnabled)
				{
					ResUpdateMgr.Init(ASSET_SERVER_LIST[dataServerIndex]);
				}
				else
				{
					ResUpdateMgr.Init(ASSET_SERVER_LIST[2]);
				}
			}
			else if (GameConfig.isTestFlight)
			{
				ResUpdateMgr.Init(ASSET_SERVER_LIST[1]);
			}
			else
			{
				ResUpdateMgr.Init(GameConfig.AssetServerUrl);
			}
		}
	}

	/// <summary>
	/// Moves the stored marker from 1 to 2 so the end-of-load event is sent once. It then reloads
	/// resources and atlases with the downloaded files before marking assets ready and notifying
	/// listeners.
	/// </summary>
	private void VerifyGameAssetsFininshCallback()
	{
		if (PlayerProfile.LoadFristLoadInterface() == 1)
		{
			TDGAModel.UserDefineEvent(SelfEvent.FIRST_END_LOAD_INTERFACE, string.Empty);
			PlayerProfile.SaveFristLoadInterface(2);
		}
		LoginUIModel.ChangeLoadingSliderTextType(LoadingSliderTextType.Logining);
		ResMgr.ReInit();
		UGUISpriteAtlasMgr.ReloadSpriteAtlasIni();
		IsGameAssetsReady = true;
		if (GameMgr.Event_GameResReady != null)
		{
			GameMgr.Event_GameResReady();
		}
		LoginUIModel.Initialize();
	}

	/// <summary>
	/// Sets the disconnect status to BeforeConnect so that a failed connection attempt shows
	/// ReConnectUI. The host and port come from the control reply or from GameConfig.
	/// </summary>
	public void ConnectGameServer()
	{
		UIMgr.DestoryUI("ChapterSelectUI");
		previousNetworkReachability = Application.internetReachability;
		LoadGameDataMgr.dataLoadOver = false;
		LoginUIModel.StatusWhenDisconnected = DisconnectStatus.BeforeConnect;
		NetMgr.StartConnect(GameServerHost, GameServerPort);
	}

	/// <summary>
	/// Connecting is followed by a time sync. Only after it does the login action run.
	/// </summary>
	private void GameServerConnected()
	{
		TimerMgr.RequestTimeStamp(RequestTimestampCallback);
	}

	/// <summary>
	/// Performs whichever register or login action LoginUIModel queued. If none of the four types
	/// matches, nothing further happens.
	/// </summary>
	private void RequestTimestampCallback()
	{
		LoginUIModel.StatusWhenDisconnected = DisconnectStatus.Login;
		if (LoginUIModel.ActionAfterConnectedType == ActionAfterConnected.RegistGuestAccount)
		{
			LoginUIModel.RegisterGuestAccount();
		}
		else if (LoginUIModel.ActionAfterConnectedType == ActionAfterConnected.RegistThirdpartyAccount)
		{
			LoginUIModel.RegisterThridpartyAccount();
		}
		else if (LoginUIModel.ActionAfterConnectedType == ActionAfterConnected.GuestAccountLogin)
		{
			LoginUIModel.GuestAccountLogin();
		}
		else if (LoginUIModel.ActionAfterConnectedType == ActionAfterConnected.ThirdpartyAccountLogin)
		{
			LoginUIModel.ThirdpartyAccountLogin();
		}
	}

	/// <summary>
	/// LocalCache must be opened for the account's user id before either loader runs.
	/// </summary>
	private void RequestGameData(int uid)
	{
		LocalCache.Init(LoginUIModel.UserAccount.userID);
		if (NetMgr.shouldLoadDataFromLocal)
		{
			LoadGameDataMgr.InitFromLocalCache();
		}
		else
		{
			LoadGameDataMgr.InitFromGameServer();
		}
	}

	/// <summary>
	/// Replaces the "0" placeholder from Awake with the logged-in user id.
	/// </summary>
	private void GetAccountDataHandler(AccountData accountData)
	{
		uidVersionTimestampText.text = $"{accountData.userID}_{U3DToPlatform.GetAppVersionNumber()}({GameConfig.BuildTimestamp})";
	}

	/// <summary>
	/// Marks normal play, so later disconnects save data and offer reconnection.
	/// </summary>
	private void LoadGameDataOver()
	{
		LeagueModel.InitAllianceData();
		LeaderboardModel.InitDataFromServer();
		LoginUIModel.StatusWhenDisconnected = DisconnectStatus.NormalPlayGaming;
	}

	/// <summary>
	/// Common cleanup runs first. The branch is then chosen by the status that the last stage
	/// recorded, and timers are always cleared at the end.
	/// </summary>
	private void NetMgrOnDisconnected()
	{
		VFXMgr.Clear();
		SoundMgr.StopAllSound();
		TipFlyMgr.ClearAllTipFly();
		CommonObjectMgr.ClearTip();
		TutorialMgr.Instance.RestInitValue();
		PlunderInProgressModel.RefreshDataOnDropped();
		MapSceneMgr.CloseFullSceneMask();
		if (LoginUIModel.StatusWhenDisconnected == DisconnectStatus.BeforeConnect)
		{
			UIMgr.ShowUI("ReConnectUI");
		}
		else if (LoginUIModel.StatusWhenDisconnected == DisconnectStatus.NormalPlayGaming)
		{
			DOTween.KillAll(false);
			LocalCache.SaveAllData();
			UIMgr.ShowUI("ReConnectUI");
		}
		else if (LoginUIModel.StatusWhenDisconnected == DisconnectStatus.SignOut)
		{
			LocalCache.SaveAllData();
			MapMgr.ClearBaseCampOrPlunderData();
		}
		else if (LoginUIModel.StatusWhenDisconnected == DisconnectStatus.AccountAlreadyInGame)
		{
			// Avoids opening a second NetErrorUI when one is already current.
			if (UIMgr.CurrentUI.Name != "NetErrorUI")
			{
				NetErrorUICtrl netErrorUICtrl = (NetErrorUICtrl)UIMgr.ShowUI("NetErrorUI");
				netErrorUICtrl.SetDetail(string.Empty, L10NMgr.GetText(20400013), RequestGameControl);
			}
		}
		else if (LoginUIModel.StatusWhenDisconnected == DisconnectStatus.ErrorFlow)
		{
			LocalCache.SaveAllData();
			DOTween.KillAll(false);
			NetErrorUICtrl netErrorUICtrl2 = (NetErrorUICtrl)UIMgr.ShowUI("NetErrorUI");
			netErrorUICtrl2.SetDetail(L10NMgr.GetText(30700001), L10NMgr.GetText(30700002) + "\n" + L10NMgr.GetText(30700003) + "\n Server skip some client message cause wrong flow value", RequestGameControl);
		}
		else if (LoginUIModel.StatusWhenDisconnected == DisconnectStatus.Rollback)
		{
			DOTween.KillAll(false);
			NetErrorUICtrl netErrorUICtrl3 = (NetErrorUICtrl)UIMgr.ShowUI("NetErrorUI");
			// The Rollback path retries through RollBack rather than RequestGameControl directly,
			// so map data and queued messages are dropped first.
			netErrorUICtrl3.SetDetail(L10NMgr.GetText(30700001), L10NMgr.GetText(30700002) + "\n" + L10NMgr.GetText(30700003) + "\n" + NetAPI.ErrorText, RollBack);
		}
		TimerMgr.ClearAllTimer();
	}

	/// <summary>
	/// Clears map data and pending messages, then restarts from the control request.
	/// </summary>
	private void RollBack()
	{
		MapMgr.ClearBaseCampOrPlunderData();
		NetMgr.ClearAllMessages();
		RequestGameControl();
	}

	private void GetAllianceID(uint id)
	{
		// The cast is unchecked by default, so a uint id above int.MaxValue becomes negative.
		PlayerModel.Data.LeagueId = (int)id;
		LeagueModel.InitAllianceData();
	}

	/// <summary>
	/// Uses "Cn_announce" for the Chinese language setting and "En_announce" otherwise. Confirming
	/// repeats the control request.
	/// </summary>
	private void ShowAnnouncement(SimpleJson.JsonObject status)
	{
		string detail = null;
		if (L10NMgr.GetGameLanguageType() == LanguageTypeEnum.Chinese)
		{
			detail = status["Cn_announce"].ToString();
		}
		else
		{
			detail = status["En_announce"].ToString();
		}
		InformUI informUI = (InformUI)UIMgr.ShowUI("InformUI");
		informUI.SetDetail(L10NMgr.GetText(20000029), detail, RequestGameControl);
	}

	/// <summary>
	/// Returns true when currentVersion is at least compareVersion. Example: 1.2.3 against 1.2.0
	/// has equal major and minor parts and a patch that is not lower, so the result is true. Null
	/// or empty input, or input with no three-part pattern, gives false.
	/// </summary>
	private bool IdentifyVersion(string currentVersion, string compareVersion)
	{
		if (string.IsNullOrEmpty(currentVersion) || string.IsNullOrEmpty(compareVersion))
		{
			return false;
		}
		if (!Regex.IsMatch(currentVersion, "\\d+(\\.\\d+){2}"))
		{
			return false;
		}
		if (!Regex.IsMatch(compareVersion, "\\d+(\\.\\d+){2}"))
		{
			return false;
		}
		string[] array = currentVersion.Split(SEPERATE_CHAR, StringSplitOptions.RemoveEmptyEntries);
		string[] array2 = compareVersion.Split(SEPERATE_CHAR, StringSplitOptions.RemoveEmptyEntries);
		if (array.Length != array2.Length)
		{
			return false;
		}
		if (int.Parse(array[0]) > int.Parse(array2[0]))
		{
			return true;
		}
		if (int.Parse(array[0]) < int.Parse(array2[0]))
		{
			return false;
		}
		if (int.Parse(array[1]) > int.Parse(array2[1]))
		{
			return true;
		}
		if (int.Parse(array[1]) < int.Parse(array2[1]))
		{
			return false;
		}
		// Equal versions reach this point and pass, because only a lower patch fails.
		if (int.Parse(array[2]) < int.Parse(array2[2]))
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Turns a JSON-like list of "host:port" strings into one randomly chosen server. Example:
	/// ["hostA:7001","hostB:7002"] is stripped to hostA:7001,hostB:7002, then split, then one entry
	/// is chosen.
	/// </summary>
	private void ParseGameServerInfo(SimpleJson.JsonObject json)
	{
		string text = json["addr"].ToString();
		text = text.Replace("[", string.Empty);
		text = text.Replace("]", string.Empty);
		text = text.Replace("\\", string.Empty);
		text = text.Replace("\"", string.Empty);
		string[] array = text.Split(new char[1]
		{
			','
		}, StringSplitOptions.RemoveEmptyEntries);
		// The upper bound of the int overload is exclusive, so every entry can be chosen.
		int num = UnityEngine.Random.Range(0, array.Length);
		string[] array2 = array[num].Split(new char[1]
		{
			':'
		}, StringSplitOptions.RemoveEmptyEntries);
		GameServerHost = array2[0];
		GameServerPort = Convert.ToInt32(array2[1]);
	}

	private void TryCatchException(string condition, string stackTrace, LogType type)
	{
		if (type == LogType.Exception)
		{
			// The lazy match drops each parenthesised group that has no nested parentheses, such
			// as argument lists, to shorten the dialog text.
			stackTrace = Regex.Replace(stackTrace, "\\([^\\(\\)]+?\\)", string.Empty);
			NetErrorUICtrl netErrorUICtrl = (NetErrorUICtrl)UIMgr.ShowUI("NetErrorUI");
			netErrorUICtrl.SetDetail("Runtime exception", condition + "\n" + stackTrace, null);
		}
	}

	/// <summary>
	/// Accepts a certificate when there are no policy errors. In non-publish builds it accepts any
	/// certificate.
	/// </summary>
	private bool TrustAllCertificate(object sender, X509Certificate certificate, X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
	{
		return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None || !GameConfig.IsPublish;
	}
}
