/*
 * Loads all game model data at startup, either from the game server or from the local cache, then
 * signals completion. InitFromGameServer sends a game-info request, and its reply handler stores
 * Login_data and runs LoadServerGameData; InitFromLocalCache runs LoadCacheGameData directly. Each
 * path fills the models in a fixed order and loads LeafMgr's wind data from cache. It then runs
 * LoadExtraGameData for shared setup and requests, and finally LoadGameDataOver sets dataLoadOver
 * and raises Event_LoadGameDataOver.
 */
using GameProto;
using Google.Protobuf;
using UnityEngine;
using System;
using Universal.Tutorial;

/// <summary>
/// 本类用于管理游戏主界面的初始化加载
/// </summary>
public static class LoadGameDataMgr
{
	/// <summary>
	/// Raised at the end of each completed load, after dataLoadOver is set.
	/// </summary>
	public static Action Event_LoadGameDataOver;
	public static Action<int, int> Event_LoadGameDataProgress = null;
	public static LoadModeEnum loadMode;
	public static int schedule;

	/// <summary>
	/// Filled only by the server reply, so LoadServerGameData must run after GetLoginDataCallBack.
	/// </summary>
	private static Login_data loginData;
	private static Callback mg;

	public static bool dataLoadOver;
	public static void InitFromGameServer()
	{
		var accountData = LoginUIModel.UserAccount;
		loadMode = LoadModeEnum.Server;
		// The request has no body; the reply arrives later in GetLoginDataCallBack.
		NetMgr.Send(NetAPIDef.eCTS_GAMESER_GET_GAME_INFO, null, GetLoginDataCallBack);
	}


	public static void InitFromLocalCache()
	{
		loadMode = LoadModeEnum.Cache;
		LoadCacheGameData();
	}

	public static void GetLoginDataCallBack(int msgID,IMessage response,bool isSucceed)
	{
		// A null reply (one that could not be read) does not reach LoadServerGameData. isSucceed is
		// not checked: NetAPI leaves it unset for a login data reply.
		if (response == null)
		{
			return;
		}
		loadMode = LoadModeEnum.Server;
		// The reply must be a Login_data message.
		loginData = (Login_data)response;
		LoadServerGameData();
	}
  	public static void LoadCacheGameData()
	{
		PlayerModel.LoadGameDataFromCache();
        HandbookModel.LoadGameDataFromCache();
		MapMgr.LoadGameDataFromLocalCache();
		ShopUIModel.InitAllShopDataFromCache();
        PlunderUIModel.LoadPlunderFromLocalCache();
        PlunderBattleCombatRecordModel.LoadPlunderBattleCombatFromLocalCache();
		DailyTransactionModel.InitDailyTransactionDataFromCache();
		TaskModel.LoadGameDataFromCache();
		TrophyBallMgr.InitDataFromCache();
		ChestModel.InitDataFromCache();
		ChapterModel.LoadGameDataFromLocalCache();
		BatterballMgr.InitFromCache();
		DailyTreasureChestModel.InitializeLocalCacheData();
		UserInforModel.LoadGameDataFromCache();
		// The cached tutorial string is logged and applied; a null or empty value means no saved
		// progress, so every tutorial is skipped.
		var str = Universal.Tutorial.TutorialModel.LoadCacheData();
        Universal.Tutorial.TutorialModel.TutorialLog(PlayerModel.Data.UserID+"cacheValue:"+str);

		Universal.Tutorial.TutorialModel.InitTutorialData(str);
		if(str == null || str == "")
		{
			Universal.Tutorial.TutorialModel.SkipAllTutorial();
		}
		// Needs LeafMgr.Instance to have been set by Awake before this load runs.
		LeafMgr.Instance.InitLeafDataFromCache();
		LoadExtraGameData();
		LoadGameDataOver();
	}

	public static void LoadServerGameData()
	{
		//Player
		PlayerModel.LoadGameDataFromServer((int)loginData.GameData.LimitMoney,(int)loginData.GameData.LimitStone,loginData.PlayerData,loginData.EssentialData,loginData.GameData.ApData, loginData.GameData.CampData.Star);
        HandbookModel.LoadGameDataFromServer(loginData.GameData.SignData);
		MapMgr.LoadDataFromServer(loginData.GameData);
		PlunderUIModel.LoadDataFromServer(loginData.ArmyData);
        PlunderBattleCombatRecordModel.LoadDataFromServer(loginData.GameData.AttackData);
        // The server path also applies the data sent on every update: the plunder prompt and the
        // trophy count.
        LoadServerEveryUpdateGameData(loginData);
		ShopUIModel.InitAllShopDataFromServer(loginData.GameData.ShopData);
        TrophyBallMgr.InitDataFromServer(loginData.GameData.CampData.Floating);
		// Batterball and daily transaction data come from the local cache even on the server path.
		BatterballMgr.InitFromCache();
		ChapterModel.LoadDataFromServer(loginData.GameData.ChapterData);
		DailyTransactionModel.InitDailyTransactionDataFromCache();
		DailyTreasureChestModel.InitializeLoadServerData(loginData.GameData.TreasureData);
		TaskModel.LoadGameDataFromServer(loginData.GameData.CampData.TaskData);
		UserInforModel.LoadGameDataFromServer(loginData.GameData.AvatarData);
    Universal.Tutorial.TutorialModel.InitTutorialData(loginData.GameData.TutorialData);
		LeafMgr.Instance.InitLeafDataFromCache();
		LoadExtraGameData();
		LoadGameDataOver();
	}


	private static void LoadExtraGameData()
	{
		SettingModel.LoadGameDataFromLocaCache();
		TutorialUIModel.Init();
		ChatUIModel.InitData();
		VIPModel.RegistrationEvent ();
		PlunderUIModel.LoadCacheRewardData();
		PlunderInProgressModel.InitData();
		PlunderArenaUIModel.InitDataFormServer();
		ActivityTaskUIModel.Init();
		AnnouncementsAndMailUIModel.LoadDataFromServer();
		CheckActivityModel.Requset_CheckActivityData();
		FriendModel.Request_RefreshFriendList();
		VIPModel.InitDataFromServer();
        // The first-tutorial-over analytics event is reported once: the saved flag becomes 1, and
        // later loads skip the report.
        if(TutorialModel.CheckPlunderTutorialOver())
        {
            int value = PlayerProfile.LoadFristTutorialOver();
            if(value == 0)
            {
                TDGAModel.UserDefineEvent(SelfEvent.FRIST_TUTORIAL_OVER, string.Empty);
                PlayerProfile.SaveFristTutorialOver(1);
            }
        }
	}
	private static void LoadGameDataOver()
	{
		// The flag is set before the event so handlers already see the load as finished.
		dataLoadOver = true;
		if (Event_LoadGameDataOver != null)
		{
			Event_LoadGameDataOver();
		}
	}

	public static void LoadServerEveryUpdateGameData(Login_data data)
	{
		PlunderInitialPromptUIModel.LoadDataFromServer(data.PlunderData);

		// The trophy count is updated only when EssentialData is present.
		if(data.EssentialData != null)
		{
			PlayerModel.UpdateTrophyMount((int)data.EssentialData.Trophy);
		}
	}
}
