/*
 * Keeps the client's alliance state in static fields and sends the alliance requests to the
 * server. InitAllianceData resets the applied-alliance ids, rebuilds the trophy thresholds and
 * loads the language and sort choices from the player profile. It then fetches either the player's
 * own alliance or a recommendation list, and opens a timer whose callback can rerun the whole
 * cycle. Each Request method sends a message whose callback checks the reply type and status,
 * updates the shared state, raises Event_RefreshLeagueUI and shows a tip for known error codes.
 * Assigning a non-null MyLeagueAllData pushes its id and language into the player data and the
 * language dictionary. The tech maps, creation cost and member limit stay empty or zero until
 * BindEvent has been called and a download has finished.
 */
using GameProto;
using Google.Protobuf;
using System;
using System.Collections.Generic;
using UnityEngine;

public static class LeagueModel
{
    /// <summary>
    /// Raised with true whenever a non-null MyLeagueAllData is assigned, and with false after a
    /// successful quit.
    /// </summary>
    public static event Action<bool> Event_LeagueState;
    public static event Action Event_RefreshLeagueUI;
    public static event Action Event_LeagueLangeTypeChange;
    /// <summary>
    /// Carries a localized success message and the alliance icon index after a successful join or
    /// create.
    /// </summary>
    public static event Action<string, int> Event_CreateLeagueSucceed;
    /// <summary>
    /// MaxMember and CreateExpend are read from the constant table in InitializeTableData and stay
    /// zero until it runs.
    /// </summary>
    public static int MaxMember { get { return maxMember; } }
    public static int CreateExpend { get { return createExpend; } }
    /// <summary>
    /// Set to true by InitMyLeagueData; only a successful quit sets it back to false.
    /// </summary>
    public static bool LeaguePlayer { get { return leaguePlayer; } }
    /// <summary>
    /// Filled by the recommendation reply and consumed three entries at a time by
    /// RequestRecommandData.
    /// </summary>
    public static List<Alliance_base_data> RecommandDataList { get { return recommandDataList; } set { recommandDataList = value; } }
    public static List<Alliance_base_data> SearchDataList { get { return searchDataList; } set { searchDataList = value; } }
    /// <summary>
    /// Keyed by the page that picks a language; loaded from and saved to the player profile as
    /// JSON.
    /// </summary>
    public static Dictionary<LanguageChoose, LanguageTypeEnum> LeagueLanguageDic { get { return leagueLanguageDic; } set { leagueLanguageDic = value; } }
    public static Dictionary<SortTag, SortType> SortDic { get { return sortDic; } set { sortDic = value; } }
    public static LeagueAllData MyLeagueAllData
    {
        get
        {
            return myLeagueAllData;
        }
        set
        {
            myLeagueAllData = value;
            // Assigning null only clears the field and raises nothing, so ExitCallback fires the
            // state and refresh events itself.
            if (value != null) InitMyLeagueData();
        }
    }
    /// <summary>
    /// Trophy thresholds indexed by the choice shown in the UI; see InitConditionValue for their
    /// layout.
    /// </summary>
    public static List<int> ConditionValue
    {
        get
        {
            return conditionValue;
        }
        set
        {
            conditionValue = value;
        }
    }
    /// <summary>
    /// Kept so InitAllianceData can close the previous timer before opening a new one.
    /// </summary>
    public static int RefreshAllianceTimer { get { return refreshAllianceTimer; } }


    /// <summary>
    /// Full refresh cycle, rerun by the timer callback and by the server push of a new alliance id.
    /// The language dictionary must be filled before RequestLeagueInfoData runs, because a player
    /// without an alliance goes on to RequestRecommandData, which indexes the RecommandLeague key.
    /// </summary>
    public static void InitAllianceData()
    {
        alreadyApplyAllianceList.Clear();
        InitConditionValue();
        SetLeagueLanguageType();
        SetSortValue();
        RequestLeagueInfoData();
        // Closing the open timer first keeps a single refresh timer alive when this runs again
        // before the old one fires.
        if (TimerMgr.IsTimerOpen(refreshAllianceTimer))
            TimerMgr.CloseOneTimer(refreshAllianceTimer);
        // The timer lasts REFRESH_TIME seconds, and its callback calls back into this method under
        // the conditions checked there.
        refreshAllianceTimer = TimerMgr.OpenOneTimerWithSecond(REFRESH_TIME, RefreshAllianceTimerFinish, null, false);
    }

    public static void RefreshAllianceTimerFinish(object value)
    {
        // Skips the refresh while the league UI is open or the game is outside the main scene;
        // when skipped, InitAllianceData is not run, so no new timer is opened from here. The
        // value argument is unused.
        if (UIMgr.IsOpen("LeagueUI") == false && GlobalVariable.GameState == GameState.MainSceneMode)
            InitAllianceData();
    }

    /// <summary> 获取玩家的社团信息 </summary>
    public static void RequestLeagueInfoData()
    {
        // A positive LeagueId means the player belongs to an alliance; zero or less falls back to
        // recommendations.
        if (PlayerModel.Data.LeagueId > 0)
        {
            // 请求玩家的社团信息
            var data = new Alliance_data_event();
            // Convert.ToUInt32 throws OverflowException for a negative int, which the check above
            // already excludes.
            data.AllianceId = Convert.ToUInt32(PlayerModel.Data.LeagueId);
            NetMgr.Send(NetAPIDef.eCTS_ALLIANCE_GET_DATA, data, LeagueInfoCallback);
        }
        else
        {
            RequestRecommandData();
        }
    }

    /// <summary> 请求推荐列表 </summary>
    public static void RequestRecommandData()
    {
        // Recommendations are paged three at a time: with more than three cached, the first three
        // are dropped and the UI redraws from the rest; otherwise the list is cleared and a new
        // batch is requested. Example: 7 cached entries leave 4 after one call, then 1, and the
        // third call sends a request.
        if (RecommandDataList.Count > 3)
        {
            for (int i = 0; i < 3; i++)
            {
                //移除前三个
                RecommandDataList.RemoveAt(0);
            }
            if (Event_RefreshLeagueUI != null) Event_RefreshLeagueUI();
        }
        else
        {
            RecommandDataList.Clear();
            var data = new Recommend_alliance_event();
            // The RecommandLeague key must already be present, as SetLeagueLanguageType fills it;
            // the enum name is sent as the language string.
            data.Language = leagueLanguageDic[LanguageChoose.RecommandLeague].ToString();
            NetMgr.Send(NetAPIDef.eCTS_ALLIANCE_RECOMMEND, data, ServerCallback_RequestRecommendList);
        }
    }

    /// <summary> 请求创建一个社团 </summary>
    public static void RequestCreateTheLeague(Alliance_base_data data)
    {
        var createData = new Create_alliance_event();
        createData.BaseData = data;
        // The gem cost is deducted locally only when the success reply arrives, in
        // ServerCallback_RequestCreateLeague.
        NetMgr.Send(NetAPIDef.eCTS_ALLIANCE_CREATE, createData, ServerCallback_RequestCreateLeague);
    }

    /// <summary> 修改社团信息 </summary>
    public static void RequestModifyLeagueInfo(Alliance_base_data baseData)
    {
        var data = new Alliance_update_event();
        data.BaseData = baseData;
        NetMgr.Send(NetAPIDef.eCTS_ALLIANCE_UPDATE, data, ServerCallback_RequestModifyLeague);
    }

    /// <summary> 请求退出社团 </summary>
    public static void RequestExitTheLeague()
    {
        var data = new Alliance_quit_event();
        // Reads MyLeagueAllData without a null check, so this is meant to be called only while
        // alliance data is loaded.
        data.AllianceId = MyLeagueAllData.baseData.AllianceId;
        NetMgr.Send(NetAPIDef.eCTS_ALLIANCE_QUIT, data, ExitCallback);
    }

    /// <summary>
    /// On success, clears membership: LeagueId becomes 0 and the data is set to null, which skips
    /// InitMyLeagueData, so Event_LeagueState is raised here with false.
    /// </summary>
    public static void ExitCallback(int msgID, IMessage message, bool isSucceed)
    {
        Game_common_response response = message as Game_common_response;
        if (response != null)
        {
            if (response.Status == Game_common_status.Success)
            {
                leaguePlayer = false;
                PlayerModel.Data.LeagueId = 0;
                MyLeagueAllData = null;
                if (Event_LeagueState != null) Event_LeagueState(leaguePlayer);
                if (Event_RefreshLeagueUI != null) Event_RefreshLeagueUI();
            }
        }
        // Status is shown only when the reply has the expected type.
        if (response != null) ShowServerResponseStatus(response.Status);
    }

    /// <summary>
    /// Updates one page's language, notifies listeners, then writes all three entries back to the
    /// profile as JSON. A chooseType outside the three known values changes nothing but still fires
    /// the event and saves.
    /// </summary>
    public static void SaveLeagueLanguageType(LanguageTypeEnum type, LanguageChoose chooseType)
    {
        if (chooseType == LanguageChoose.CreateLeague) leagueLanguageDic[LanguageChoose.CreateLeague] = type;
        else if (chooseType == LanguageChoose.ModifyLeague) leagueLanguageDic[LanguageChoose.ModifyLeague] = type;
        else if (chooseType == LanguageChoose.RecommandLeague) leagueLanguageDic[LanguageChoose.RecommandLeague] = type;
        if (Event_LeagueLangeTypeChange != null) Event_LeagueLangeTypeChange();

        SimpleJson.JsonObject _json = new SimpleJson.JsonObject();
        // Each of the three keys must be present or the indexer throws KeyNotFoundException.
        _json.Add(LanguageChoose.RecommandLeague.ToString(), leagueLanguageDic[LanguageChoose.RecommandLeague]);
        _json.Add(LanguageChoose.CreateLeague.ToString(), leagueLanguageDic[LanguageChoose.CreateLeague]);
        _json.Add(LanguageChoose.ModifyLeague.ToString(), leagueLanguageDic[LanguageChoose.ModifyLeague]);
        PlayerProfile.SaveLeagueLanguageType(_json.ToString());
    }
    /// <summary>
    /// Writes every SortTag value with its current direction; a tag with no sortDic entry makes the
    /// indexer throw.
    /// </summary>
    public static void SaveSortValue()
    {
        SortTag[] tags = (SortTag[])Enum.GetValues(typeof(SortTag));
        SimpleJson.JsonObject _json = new SimpleJson.JsonObject();
        foreach (var tag in tags)
        {
            _json.Add(tag.ToString(), sortDic[tag]);
        }
        PlayerProfile.SaveLeagueSort(_json.ToString());
    }

    /// <summary>
    /// False when no alliance data is loaded; otherwise compares the player's id with the stored
    /// leader id.
    /// </summary>
    public static bool IsLeagueMaster()
    {
        if (MyLeagueAllData == null) return false;
        if (MyLeagueAllData.baseData == null) return false;
        return PlayerModel.Data.UserID == MyLeagueAllData.baseData.LeaderId;
    }

    public static Sprite GetLeagueIcon(int index)
    {
        // -1 selects the not-in-alliance icon from a separate atlas; any other index loads
        // league_{index} from the League atlas, e.g. 3 loads league_3.
        if (index == -1)//未加入任何社团的图标
        {
            return UGUISpriteAtlasMgr.LoadSprite("not_in_league", "Leaderboard");
        }
        return UGUISpriteAtlasMgr.LoadSprite(string.Format("league_{0}", index), "League");
    }

    public static int GetNeedTrophyByIndex(int index)
    {
        // Rebuilds the thresholds lazily when the list is empty; an index outside the list throws
        // ArgumentOutOfRangeException.
        if (ConditionValue.Count == 0) InitConditionValue();
        return ConditionValue[index];
    }

    /// <summary>
    /// Reverse lookup of a threshold. An unknown value maps to 0, and because indices 0 and 1 both
    /// hold 0, IndexOf returns 0 for a value of 0 as well.
    /// </summary>
    public static int GetNeedTrophyIndexByValue(int value)
    {
        if (ConditionValue.Contains(value))
            return ConditionValue.IndexOf(value);
        return 0;
    }

    /// <summary>
    /// Indices 0 and 1 have fixed localized texts; higher ones show their threshold, e.g. a
    /// threshold of 500 at index 2 gives "&gt;500".
    /// </summary>
    public static string GetTrophyDes(int index)
    {
        switch (index)
        {
            case 0: return L10NMgr.GetText(25800001);//所有玩家
            case 1: return L10NMgr.GetText(25800002);//无奖杯限制
            default: return ">" + GetNeedTrophyByIndex(index);
        }
    }

    /// <summary>
    /// Shows a tip for the three listed error codes and ignores every other status, Success
    /// included. The join and create callbacks pass refresh false because their success path has
    /// already raised the refresh.
    /// </summary>
    public static void ShowServerResponseStatus(Game_common_status status, bool refresh = true)
    {
        switch (status)
        {
            case Game_common_status.AllianceNameExist:
                AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(25900047));//此名称已存在
                break;
            case Game_common_status.AlreadyInAlliance:
                AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(25700003));//玩家已经在一个联盟中了
                break;
            case Game_common_status.NotExist:
                AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(26400004));//联盟不存在
                break;
        }
        if (refresh)
        {
            if (Event_RefreshLeagueUI != null) Event_RefreshLeagueUI();
        }
    }

    public static bool AlreadyApplyAlliance(uint allianceID)
    {
        // Checks the ids recorded by Request_SendApply since the list was last cleared by
        // InitAllianceData or LeagueInfoCallback.
        if (alreadyApplyAllianceList != null && alreadyApplyAllianceList.Count > 0 && alreadyApplyAllianceList.Contains(allianceID))
            return true;
        return false;
    }

    public static int GetApplyUserCount()
    {
        // Zero when no alliance data or no applicant list is loaded.
        if (MyLeagueAllData != null && MyLeagueAllData.applyList != null)
            return MyLeagueAllData.applyList.Count;
        return 0;
    }

    /// <summary>
    /// Builds the threshold list: two leading zeros for the two fixed choices in GetTrophyDes, then
    /// needScore of every fifth rank row starting at row 1. Example: 12 rank rows give [0, 0, row1,
    /// row6, row11].
    /// </summary>
    static void InitConditionValue()
    {
        ConditionValue.Clear();
        ConditionValue.Add(0);
        ConditionValue.Add(0);
        List<RankData> datas = TableDataMgr.GetAllRankDatas(false);
        for (int i = 1; i < datas.Count; i = i + 5)
        {
            ConditionValue.Add(datas[i].needScore);
        }
    }

    /// <summary>
    /// Loads the per-page language choices from the profile when they were saved. Otherwise it
    /// defaults all three pages to Chinese when the game language is Chinese and to English for any
    /// other language, then saves that default.
    /// </summary>
    private static void SetLeagueLanguageType()
    {
        leagueLanguageDic.Clear();
        if (PlayerProfile.HasKey(PlayerProfile.KeyLeagueLanguageType))
        {
            SimpleJson.JsonObject nodesContainer = SimpleJson.SimpleJson.DeserializeObject<SimpleJson.JsonObject>(PlayerProfile.LoadLeagueLanguageType());
            foreach (string key in nodesContainer.Keys)
            {
                // Enum.Parse accepts a defined name or a number string and throws on anything
                // else, which aborts the rest of the loading.
                LanguageChoose choose = (LanguageChoose)Enum.Parse(typeof(LanguageChoose), key);
                LanguageTypeEnum type = (LanguageTypeEnum)Enum.Parse(typeof(LanguageTypeEnum), nodesContainer[key].ToString());
                LeagueLanguageDic.Add(choose, type);
            }
        }
        else
        {
            if (L10NMgr.gameLanguageType == LanguageTypeEnum.Chinese)
            {
                leagueLanguageDic.Add(LanguageChoose.RecommandLeague, LanguageTypeEnum.Chinese);
                leagueLanguageDic.Add(LanguageChoose.CreateLeague, LanguageTypeEnum.Chinese);
                leagueLanguageDic.Add(LanguageChoose.ModifyLeague, LanguageTypeEnum.Chinese);
            }
            else
            {
                leagueLanguageDic.Add(LanguageChoose.RecommandLeague, LanguageTypeEnum.English);
                leagueLanguageDic.Add(LanguageChoose.CreateLeague, LanguageTypeEnum.English);
                leagueLanguageDic.Add(LanguageChoose.ModifyLeague, LanguageTypeEnum.English);
            }
            SimpleJson.JsonObject _json = new SimpleJson.JsonObject();
            _json.Add(LanguageChoose.RecommandLeague.ToString(), leagueLanguageDic[LanguageChoose.RecommandLeague]);
            _json.Add(LanguageChoose.CreateLeague.ToString(), leagueLanguageDic[LanguageChoose.CreateLeague]);
            _json.Add(LanguageChoose.ModifyLeague.ToString(), leagueLanguageDic[LanguageChoose.ModifyLeague]);
            PlayerProfile.SaveLeagueLanguageType(_json.ToString());
        }
    }
    /// <summary>
    /// Same pattern as the language choices: load the saved sort directions, or default every
    /// SortTag to Descending and save that.
    /// </summary>
    private static void SetSortValue()
    {
        sortDic.Clear();
        if (PlayerProfile.HasKey(PlayerProfile.KeyLeagueSort))
        {
            SimpleJson.JsonObject nodesContainer = SimpleJson.SimpleJson.DeserializeObject<SimpleJson.JsonObject>(PlayerProfile.LoadLeagueSort());
            foreach (string key in nodesContainer.Keys)
            {
                SortTag tag = (SortTag)Enum.Parse(typeof(SortTag), key);
                SortType type = (SortType)Enum.Parse(typeof(SortType), nodesContainer[key].ToString());
                sortDic.Add(tag, type);
            }
        }
        else
        {
            SortTag[] tags = (SortTag[])Enum.GetValues(typeof(SortTag));
            SimpleJson.JsonObject _json = new SimpleJson.JsonObject();
            foreach (var tag in tags)
            {
                _json.Add(tag.ToString(), SortType.Descending);
                sortDic.Add(tag, SortType.Descending);
            }
            PlayerProfile.SaveLeagueSort(_json.ToString());
        }
    }

    /// <summary>
    /// Runs from the MyLeagueAllData setter. It copies the alliance id into PlayerModel, sets the
    /// membership flag, takes the ModifyLeague language from the alliance's stored language, zeros
    /// OfflineTime on the player's own member entry and refreshes the tech bonuses on the map.
    /// </summary>
    private static void InitMyLeagueData()
    {
        PlayerModel.Data.LeagueId = (int)MyLeagueAllData.baseData.AllianceId;
        leaguePlayer = true;
        if (Event_LeagueState != null) Event_LeagueState(leaguePlayer);
        // The alliance language string must parse as a LanguageTypeEnum; otherwise Enum.Parse
        // throws and the remaining steps are skipped.
        leagueLanguageDic[LanguageChoose.ModifyLeague] = (LanguageTypeEnum)Enum.Parse(typeof(LanguageTypeEnum), MyLeagueAllData.baseData.Language);
        foreach (var user in MyLeagueAllData.userList)
        {
            if (user.UserId == PlayerModel.Data.UserID)
                user.Essential.OfflineTime = 0UL;
        }
        MapMgr.RefreshLeagueTechIncrease();
    }

    public static void RefreshUI()
    {
        if (Event_RefreshLeagueUI != null) Event_RefreshLeagueUI();
    }

    #region - Callback -
    /// <summary>
    /// Tech rows keyed by level, one map for each tech type, filled by InitializeTableData.
    /// </summary>
    private static Dictionary<int, AllianceScienceData> attackAddonDic = new Dictionary<int, AllianceScienceData>();
    private static Dictionary<int, AllianceScienceData> hpAddonDic = new Dictionary<int, AllianceScienceData>();
    private static List<int> conditionValue = new List<int>();
    /// <summary>推荐的联盟列表</summary>
    private static List<Alliance_base_data> recommandDataList = new List<Alliance_base_data>();
    /// <summary>搜索的数据列表</summary>
    private static List<Alliance_base_data> searchDataList = new List<Alliance_base_data>();
    /// <summary>页面的语言类型</summary>
    private static Dictionary<LanguageChoose, LanguageTypeEnum> leagueLanguageDic = new Dictionary<LanguageChoose, LanguageTypeEnum>();
    /// <summary>
    /// Alliance ids the player has applied to since the list was last cleared.
    /// </summary>
    private static List<uint> alreadyApplyAllianceList = new List<uint>();
    /// <summary>
    /// Delay in seconds for the refresh timer.
    /// </summary>
    public const int REFRESH_TIME = 60;
    /// <summary>
    /// Row ids in the constant table for the member limit and the creation cost.
    /// </summary>
    public const int League_Member_Limit_ID = 301;
    public const int League_Create_Expend_ID = 302;
    private static int maxMember;
    private static int createExpend;
    private static LeagueAllData myLeagueAllData;
    private static bool leaguePlayer;
    static int refreshAllianceTimer;
    private static Dictionary<SortTag, SortType> sortDic = new Dictionary<SortTag, SortType>();

    /// <summary> 发送申请加入列表建立成功 </summary>
    public static void ServerCallback_RequestSendApply(int msgID, IMessage message, bool isSucceed)
    {
        // The tip plays before the reply type is checked, so it shows even when the reply is not a
        // Game_common_response.
        AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(26400006));//已发送申请
        Game_common_response response = message as Game_common_response;
        if (response != null) ShowServerResponseStatus(response.Status);
    }

    /// <summary> 成功加入了联赛 </summary>
    public static void ServerCallback_RequestJoinTheAlliance(int msgID, IMessage message, bool isSucceed)
    {
        // On success the reply is converted into full alliance data; the assignment runs
        // InitMyLeagueData before the UI refresh and the success event.
        Join_alliance_response response = message as Join_alliance_response;
        // A reply of another type is ignored.
        if (response != null && response.Status == Game_common_status.Success)
        {
            MyLeagueAllData = DataConvert.ConverLeagueData(response);

            if (Event_RefreshLeagueUI != null) Event_RefreshLeagueUI();
            if (Event_CreateLeagueSucceed != null)
            {
                // Wraps the alliance name in a rich-text color tag before inserting it into the
                // localized message.
                string leagueNameStr = "<color=#914477Ff>" + MyLeagueAllData.baseData.AllianceName + "</color>";
                string create_succeed_text = string.Format(L10NMgr.GetText(26700002), leagueNameStr);
                Event_CreateLeagueSucceed(create_succeed_text, (int)MyLeagueAllData.baseData.AllianceIcon);
            }
        }
        // refresh is false because the success path has already raised the UI refresh.
        if (response != null) ShowServerResponseStatus(response.Status, false);
    }

    /// <summary> 获取推荐联赛列表 </summary>
    public static void ServerCallback_RequestRecommendList(int msgID, IMessage message, bool isSucceed)
    {
        // The batch is appended rather than swapped in, since RequestRecommandData cleared the
        // list before sending. An empty or null list shows the no-alliance tip only while the
        // league UI is open.
        Recommend_alliance_response response = message as Recommend_alliance_response;
        if (response != null)
        {
            if (response.Status == Game_common_status.Success)
            {
                if (response.BaseList != null)
                {
                    if (response.BaseList.Count == 0 && UIMgr.IsOpen("LeagueUI"))
                    {
                        AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(26300009));//暂无联盟
                    }
                    foreach (var bd in response.BaseList)
                    {
                        RecommandDataList.Add(bd);
                    }
                    if (Event_RefreshLeagueUI != null) Event_RefreshLeagueUI();
                }
                else
                {
                    if (UIMgr.IsOpen("LeagueUI"))
                    {
                        AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(26300009));//暂无联盟
                    }
                }
            }
        }
        if (response != null) ShowServerResponseStatus(response.Status);
    }

    /// <summary> 请求修改社团 </summary>
    public static void ServerCallback_RequestModifyLeague(int msgID, IMessage message, bool isSucceed)
    {
        Alliance_update_response response = message as Alliance_update_response;
        if (response != null)
        {
            if (response.Status == Game_common_status.Success)
            {
                // Replaces the whole base record with the server's copy; MyLeagueAllData is read
                // without a null check, so this reply is expected only while alliance data is
                // loaded.
                MyLeagueAllData.baseData = response.BaseData;
                AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(25600007));//编辑已保存
                if (Event_RefreshLeagueUI != null) Event_RefreshLeagueUI();
            }
        }
        if (response != null) ShowServerResponseStatus(response.Status);
    }

    /// <summary> 请求创键一个社团 </summary>
    public static void ServerCallback_RequestCreateLeague(int msgID, IMessage message, bool isSucceed)
    {
        Create_alliance_response response = message as Create_alliance_response;
        if (response != null)
        {
            if (response.Status == Game_common_status.Success)
            {
                MyLeagueAllData = DataConvert.ConverLeagueData(response);
                // Deducts the creation cost from the local gem count only after the server
                // confirms success.
                PlayerModel.ChangePlayerData(PlayerDataType.CurrentGem, -CreateExpend);
                if (Event_RefreshLeagueUI != null) Event_RefreshLeagueUI();
                if (Event_CreateLeagueSucceed != null)
                {
                    string leagueNameStr = "<color=#914477Ff>" + MyLeagueAllData.baseData.AllianceName + "</color>";
                    string create_succeed_text = string.Format(L10NMgr.GetText(26700005), leagueNameStr);
                    Event_CreateLeagueSucceed(create_succeed_text, (int)MyLeagueAllData.baseData.AllianceIcon);//请求创建成功后，切换到Create页面
                }
            }
        }
        if (response != null) ShowServerResponseStatus(response.Status, false);
    }

    /// <summary> 请求获取社团消息 </summary>
    public static void LeagueInfoCallback(int msgID, IMessage message, bool isSucceed)
    {
        // Clears the applied ids on every reply, before the reply type is checked.
        alreadyApplyAllianceList.Clear();
        Alliance_data_response response = message as Alliance_data_response;
        if (response != null)
        {
            if (response.Status == Game_common_status.Success)
            {
                // The assignment runs InitMyLeagueData, which syncs LeagueId and the ModifyLeague
                // language.
                MyLeagueAllData = DataConvert.ConverLeagueData(response);
                if (Event_RefreshLeagueUI != null) Event_RefreshLeagueUI();
            }
        }
        if (response != null) ShowServerResponseStatus(response.Status);
    }
    #endregion

    #region - Event -
    /// <summary>
    /// Must be called for InitializeTableData to run after each finished resource download.
    /// </summary>
    public static void BindEvent()
    {
        ResUpdateMgr.Event_DownloadFinish += InitializeTableData;
    }

    /// <summary> 获取联赛科技增加百分比 </summary>
    public static int GetTechnologyAddon(Black_tech_type type, int level)
    {
        // Returns the table's percent for that type and level, or 0 when the level is not in the
        // table or the type is neither Attack nor Hp.
        int percent = 0;
        if (type == Black_tech_type.Attack)
        {
            if (attackAddonDic.ContainsKey(level))
                percent = attackAddonDic[level].attackIncrease;
        }
        else if (type == Black_tech_type.Hp)
        {
            if (hpAddonDic.ContainsKey(level))
                percent = hpAddonDic[level].hpIncrease;
        }
        return percent;
    }

    /// <summary> 获取联赛科技数据 </summary>
    public static AllianceScienceData GetTechnologyData(Black_tech_type type, int level)
    {
        // Same lookup as GetTechnologyAddon but returns the whole row, or null when nothing
        // matches.
        AllianceScienceData incvaluedata = null;
        if (type == Black_tech_type.Attack)
        {
            if (attackAddonDic.ContainsKey(level))
                incvaluedata = attackAddonDic[level];
        }
        else if (type == Black_tech_type.Hp)
        {
            if (hpAddonDic.ContainsKey(level))
                incvaluedata = hpAddonDic[level];
        }
        return incvaluedata;
    }

    /// <summary> 联赛科技是否已达最高等级 </summary>
    public static bool IsTechnologyMaxLevel(Black_tech_type type, int level)
    {
        // A level counts as the maximum when its row has an empty singleCost array; a level
        // missing from the table returns false.
        bool isMax = false;
        if (type == Black_tech_type.Attack)
        {
            if (attackAddonDic.ContainsKey(level) && attackAddonDic[level].singleCost.Length == 0)
                return true;
        }
        else if (type == Black_tech_type.Hp)
        {
            if (hpAddonDic.ContainsKey(level) && hpAddonDic[level].singleCost.Length == 0)
                return true;
        }
        return isMax;
    }

    public static void ServerPush_LeagueID(int msgID, IMessage message, bool isSucceed)
    {
        // Acts only when the push succeeded. The new id is stored before InitAllianceData, so
        // RequestLeagueInfoData takes the own-alliance branch when the id is positive.
        if (isSucceed)
        {
            Alliance_id_response response = message as Alliance_id_response;
            PlayerModel.Data.LeagueId = (int)response.AllianceId;
            InitAllianceData();
        }
    }

    public static void Request_JoinTheAlliance(uint id)
    {
        // Sends a direct join, unlike Request_SendApply, which only applies; both record the same
        // SelfEvent counter through TDGAModel.
        var data = new Join_alliance_event();
        data.AllianceId = id;
        TDGAModel.UserDefineEvent(SelfEvent.LEAGUE_APPLY_TOTAL_COUNT, string.Empty);
        NetMgr.Send(NetAPIDef.eCTS_ALLIANCE_JOIN, data, ServerCallback_RequestJoinTheAlliance);
    }

    public static void Request_SendApply(uint id)
    {
        var data = new Apply_alliance_event();
        data.AllianceId = id;
        // The id is recorded before the reply arrives, so AlreadyApplyAlliance reports it even if
        // the application fails.
        alreadyApplyAllianceList.Add(id);
        TDGAModel.UserDefineEvent(SelfEvent.LEAGUE_APPLY_TOTAL_COUNT, string.Empty);
        NetMgr.Send(NetAPIDef.eCTS_ALLIANCE_APPLY, data, ServerCallback_RequestSendApply);
    }

    /// <summary>
    /// Rebuilds the tech maps from the science table: type 1 rows go to the attack map and type 2
    /// rows to the hp map, keyed by level, and other types are ignored. Dictionary.Add throws on a
    /// repeated level within one type.
    /// </summary>
    static void InitializeTableData()
    {
        attackAddonDic.Clear();
        hpAddonDic.Clear();
        createExpend = TableDataMgr.GetSingleConstValue(League_Create_Expend_ID).value;
        maxMember = TableDataMgr.GetSingleConstValue(League_Member_Limit_ID).value;
        List<AllianceScienceData> datas = TableDataMgr.GetAllAllianceScienceDatas(false);
        for (int i = 0; i < datas.Count; i++)
        {
            if (datas[i].type == 1)
            {
                attackAddonDic.Add(datas[i].level, datas[i]);
            }
            else if (datas[i].type == 2)
            {
                hpAddonDic.Add(datas[i].level, datas[i]);
            }
        }
    }
    #endregion
}
