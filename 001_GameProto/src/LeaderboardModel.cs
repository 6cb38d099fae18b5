/*
 * Keeps leaderboard state for several rank types and shows it in a scrolling panel.
 * LeaderboardModel loads each type's earlier ranking from local cache tables and requests every
 * type from the server. On each reply it builds a list of LeaderboardData holding an actual rank,
 * a tie-aware display rank and the movement since the last load, then raises Event_RefreshRank. A
 * one-shot timer, whose due time is saved in PlayerProfile, reruns the full request each hour.
 * LeaderboardUI reads the model's static dictionaries for the selected tab, feeds rows to a
 * recycling scroll list, and pins the player's own row when that row is off screen;
 * InitDataFromServer must run first, since later code indexes the dictionaries it fills.
 */
using GameProto;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

public static class LeaderboardModel
{
    /// <summary>
    /// Raised with the rank type after GetRankData has stored that type's list and marked it
    /// finished.
    /// </summary>
    public static event Action<RANK_TYPE> Event_RefreshRank;

    /// <summary>
    /// Stored as the player's last rank when the player_rank cache table has no row, meaning the
    /// player is not yet on the board.
    /// </summary>
    public const int INIT_RANK = -1;
    /// <summary>
    /// Limits the stored list length, and is also the base for the rise given to a user with no
    /// earlier record: display rank 10 gives a change of 90.
    /// </summary>
    public const int MAX_PLAYER_COUNT = 100;
    /// <summary>
    /// Refresh period in seconds (3600), used both for the saved due stamp and for the timer delay.
    /// </summary>
    public const int REFRESH_TIME = 60 * 60;

    /// <summary>
    /// Cache table names read in order by InitDataFromServer; entry i is loaded as RANK_TYPE value
    /// i + 1, so this order must match the enum.
    /// </summary>
    static string[] tableName = { "monster_rank_data", "task_rank_data", "handbook_rank_data", "level_rank_data", "plunder_rank_data" };
    /// <summary>
    /// Per type, the local player's own row, replaced on each server reply.
    /// </summary>
    static Dictionary<RANK_TYPE, LeaderboardData> myRankData = new Dictionary<RANK_TYPE, LeaderboardData>();
    /// <summary>
    /// Per type, the player's last rank loaded from player_rank; GetRankChange builds an own row
    /// only for types present here and overwrites rankIndex with the new rank.
    /// </summary>
    static Dictionary<RANK_TYPE, LastRankData> lastMyRankValueDic = new Dictionary<RANK_TYPE, LastRankData>();
    /// <summary>
    /// Per type, the earlier rows (user id and rank index) that rankingChange is computed against.
    /// </summary>
    static Dictionary<RANK_TYPE, List<LastRankData>> lastRankValueDic = new Dictionary<RANK_TYPE, List<LastRankData>>();
    /// <summary>
    /// Per type, the rows the UI lists, rebuilt by each reply.
    /// </summary>
    static Dictionary<RANK_TYPE, List<LeaderboardData>> rankDic = new Dictionary<RANK_TYPE, List<LeaderboardData>>();
    /// <summary>
    /// Handle of the one-shot refresh timer, read by GetCountDownTime.
    /// </summary>
    static int refreshTimer = 0;
    /// <summary>
    /// Per type, false until the first GetRankData reply for it; RequestAllRankData does not reset
    /// it.
    /// </summary>
    static Dictionary<RANK_TYPE, bool> initFinish = new Dictionary<RANK_TYPE, bool>();
    
    // rank = -1; 未进榜

    public static Dictionary<RANK_TYPE, List<LeaderboardData>> RankDic
    {
        get
        {
            return rankDic;
        }

        set
        {
            rankDic = value;
        }
    }

    public static Dictionary<RANK_TYPE, LeaderboardData> MyRankData
    {
        get
        {
            return myRankData;
        }

        set
        {
            myRankData = value;
        }
    }

    public static Dictionary<RANK_TYPE, List<LastRankData>> LastRankValueDic
    {
        get
        {
            return lastRankValueDic;
        }

        set
        {
            lastRankValueDic = value;
        }
    }

    public static Dictionary<RANK_TYPE, bool> InitFinish
    {
        get
        {
            return initFinish;
        }

        set
        {
            initFinish = value;
        }
    }

    public static int RefreshTimer
    {
        get
        {
            return refreshTimer;
        }

        set
        {
            refreshTimer = value;
        }
    }

    public static Dictionary<RANK_TYPE, LastRankData> LastMyRankValueDic
    {
        get
        {
            return lastMyRankValueDic;
        }

        set
        {
            lastMyRankValueDic = value;
        }
    }

    /// <summary>
    /// Resets local state before any request: each cache table fills LastRankValueDic, InitFinish
    /// gets a false entry per type, the player's own last ranks are loaded, then every type is
    /// requested.
    /// </summary>
    public static void InitDataFromServer()
    {
        LastRankValueDic.Clear();
        lastMyRankValueDic.Clear();
        MyRankData.Clear();
        // Clearing first matters because the loop and LoadMySelfLastRankData use Add, which throws
        // on a key already present.
        InitFinish.Clear();
        for (int i = 0; i < tableName.Length; i++)
        {
            InitFinish.Add((RANK_TYPE)(i + 1), false);
            LoadLastRankData(tableName[i], (RANK_TYPE)(i + 1));
        }
        LoadMySelfLastRankData();
        RequestAllRankData();
    }

    /// <summary>
    /// The object parameter matches the timer callback this method is passed to each time it
    /// reschedules itself.
    /// </summary>
    public static void RequestAllRankData(object obj = null)
    {
        // Both caches are cleared before any request goes out, so until a reply for a type arrives
        // its entry is absent; InitFinish stays true from an earlier load, so RefreshContent checks
        // these dictionaries for the entry in that gap.
        RankDic.Clear();
        MyRankData.Clear();
        // Sends one request per RANK_TYPE value except Null; the replies arrive later through the
        // send callbacks.
        var types = Enum.GetValues(typeof(RANK_TYPE));
        foreach (var item in types)
        {
            if ((RANK_TYPE)item != RANK_TYPE.Null)
            {
                RequestRankData((RANK_TYPE)item);
            }
        }
        // The saved stamp is the next due time, so rescheduling from it keeps the hourly steps
        // across restarts.
        if (PlayerProfile.HasKey(PlayerProfile.KeyLeaderboardRefreshStamp))
        {
            int strappedStamp = PlayerProfile.LoadLeaderboardStamp();
            if (strappedStamp <= TimerMgr.GetSeconds())
            {
                // A stamp already passed jumps to the first step after now. Stamp 1000, now 8500:
                // times = 7500 / 3600 = 2, newStamp = 1000 + 3600 * 3 = 11800, so the timer fires
                // in 3300 seconds.
                int times = (TimerMgr.GetSeconds() - strappedStamp) / REFRESH_TIME; //求倍数 当前时间被记录值相差倍数
                int newStamp = strappedStamp + REFRESH_TIME * (times + 1);
                PlayerProfile.SaveLeaderboardStamp(newStamp);
                RefreshTimer = TimerMgr.OpenOneTimerWithSecond(newStamp - TimerMgr.GetSeconds(), RequestAllRankData);
            }
            else {
                // The stamp is still ahead: wait out the remainder without saving a new stamp.
                RefreshTimer = TimerMgr.OpenOneTimerWithSecond(strappedStamp - TimerMgr.GetSeconds(), RequestAllRankData);
            }
        }
        else {
            // No stamp yet: the first refresh is due one period from now.
            PlayerProfile.SaveLeaderboardStamp(TimerMgr.GetSeconds() + REFRESH_TIME);
            RefreshTimer = TimerMgr.OpenOneTimerWithSecond(REFRESH_TIME, RequestAllRankData);
        }
    }

    public static void RequestRankData(RANK_TYPE type)
    {
        Rank_event rankInfo = new Rank_event();
        rankInfo.Type = type;
        // Plunder replies go to GetPlunderRankData and GetRankChange; every other type goes to
        // GetRankData.
        if (type != RANK_TYPE.Plunder)
        {
            NetMgr.Send((int)MessageType.MSG_RANK_EVENT, rankInfo, GetRankData);

        }
        else
        {
            NetMgr.Send((int)MessageType.MSG_RANK_EVENT, rankInfo, GetPlunderRankData);
        }

    }

    static void GetPlunderRankData(int msgID, Google.Protobuf.IMessage message, bool isSucceed)
    {
        // A failed or empty reply leaves the type as it was; after RequestAllRankData has cleared
        // it, the type stays absent from both dictionaries.
        if (!isSucceed || message == null)
        {
            return;
        }
        GetRankChange(RANK_TYPE.Plunder, (Rank_response)message);
    }

    /// <summary>
    /// Rebuilds a type's rows by comparing them with the earlier rows by position. On this path
    /// LastRankData.rankIndex ends up holding each user's rankingChange rather than a position, and
    /// the unchanged branch below shows it again.
    /// </summary>
    public static void GetRankChange(RANK_TYPE type, Rank_response responseData)
    {
        if (rankDic.ContainsKey(type))
        {
            rankDic.Remove(type);
        }
        if (MyRankData.ContainsKey(type))
        {
            MyRankData.Remove(type);
        }
        //自己数据
        if (LastMyRankValueDic.ContainsKey(type))
        {
            LeaderboardData data = new LeaderboardData();
            data.actualRanking = responseData.MyRank;
            data.displayRanking = responseData.MyRank;
            data.info = responseData.MyInfo;
            if (LastMyRankValueDic[type].rankIndex == INIT_RANK)
            {
                data.displayRanking = 0;
            }
            else
            {
                data.displayRanking = 0;
            }
            // Remembers the new rank for the next comparison.
            LastMyRankValueDic[type].rankIndex = responseData.MyRank;
            MyRankData.Add(type, data);
        }
        //排行榜
        if (LastRankValueDic.ContainsKey(type) && LastRankValueDic[type].Count != 0)
        {
            bool haveSameCheck = false;
            // haveSameCheck becomes true when the lists differ: either their lengths differ, or
            // some position holds a different user id.
            if (LastRankValueDic[type].Count == responseData.Data.Info.Count)
            {
                //假定前后次刷新数据是一样的
                for (int i = 0; i < responseData.Data.Info.Count; i++)
                {
                    if (responseData.Data.Info[i].UserId != LastRankValueDic[type][i].userID)
                    {
                        //通过验证 判断数据不同
                        haveSameCheck = true;
                        break;
                    }
                }
            }
            else
            {
                haveSameCheck = true;
            }

            List<LeaderboardData> newRankData = new List<LeaderboardData>();
            // When the lists differ, each new row looks up the user's old index j and stores j -
            // i, so a user moving from index 4 to index 1 gets +3; a user absent from the old list
            // gets 0.
            if (haveSameCheck)
            {
                //数据不同进行判断
                for (int i = 0; i < responseData.Data.Info.Count; i++)
                {
                    bool haveChange = false;
                    for (int j = 0; j < LastRankValueDic[type].Count; j++)
                    {
                        if (responseData.Data.Info[i].UserId == LastRankValueDic[type][j].userID)
                        {
                            LeaderboardData newData = new LeaderboardData();
                            newData.rankingChange = j - i;
                            newData.actualRanking = i;
                            newData.displayRanking = i;
                            newData.info = responseData.Data.Info[i];
                            newRankData.Add(newData);
                            haveChange = true;
                        }
                    }

                    if (!haveChange)
                    {
                        //不存在说明榜上更新了新数据
                        LeaderboardData newData = new LeaderboardData();
                        newData.rankingChange = 0;
                        newData.actualRanking = i;
                        newData.displayRanking = i;
                        newData.info = responseData.Data.Info[i];
                        newRankData.Add(newData);
                    }
                }
            }
            else
            {
                //数据没进行更新
                for (int i = 0; i < responseData.Data.Info.Count; i++)
                {
                    LeaderboardData newData = new LeaderboardData();
                    // Same users in the same order: each row reuses the rankIndex stored for its
                    // position.
                    newData.rankingChange = LastRankValueDic[type][i].rankIndex;
                    newData.displayRanking = i;
                    newData.actualRanking = i;
                    newData.info = responseData.Data.Info[i];
                    newRankData.Add(newData);
                }
            }
            rankDic.Add(type, newRankData);
            // The old list is dropped here and replaced below by one built from the new rows.
            LastRankValueDic.Remove(type);
        }
        else
        {
            List<LeaderboardData> data = new List<LeaderboardData>();
            for (int i = 0; i < responseData.Data.Info.Count; i++)
            {
                LeaderboardData newData = new LeaderboardData();
                newData.rankingChange = 0;
                newData.displayRanking = i;
                newData.actualRanking = i;
                newData.info = responseData.Data.Info[i];
                data.Add(newData);
            }
            rankDic.Add(type, data);
        }

        // Saves each row's user id and rankingChange as the next comparison base; if the player
        // appears in the list, that list row replaces the own row built above.
        List<LastRankData> lastRankData = new List<LastRankData>();
        for (int i = 0; i < rankDic[type].Count; i++)
        {
            LastRankData last = new LastRankData();
            last.userID = (int)rankDic[type][i].info.UserId;
            last.rankIndex = rankDic[type][i].rankingChange;
            lastRankData.Add(last);
            if (rankDic[type][i].info.UserId == PlayerModel.Data.UserID)
            {
                if (MyRankData.ContainsKey(type))
                {
                    MyRankData.Remove(type);
                }
                MyRankData.Add(type, rankDic[type][i]);
            }
        }

        if (LastRankValueDic.ContainsKey(type))
        {
            LastRankValueDic[type] = lastRankData;
        }else
        {
            LastRankValueDic.Add(type, lastRankData);
        }


    }

    public static string GetCountDownTime() {
        // Returns the timer's remaining time formatted by TimeUtil, or the literal zero string
        // when no timer is open.
        if (TimerMgr.IsTimerOpen(refreshTimer))
        {
            return TimeUtil.ConvertSecondsToDateTimeString(TimerMgr.GetRemainTimeToInt(refreshTimer));
        }
        return "00:00:00";
    }

    //更新本地排行数据
    static void UpdateLastRankData(RANK_TYPE type, int userID, int rankIndex)
    {
        // Updates a user's stored rank in the type's list, changing every matching entry and
        // appending a new one only if none matched; the type's list must already exist.
        bool haveSame = false;
        foreach (var item in LastRankValueDic[type])
        {
            if (item.userID == userID)
            {
                haveSame = true;
                item.rankIndex = rankIndex;
            }
        }
        if (!haveSame)
        {
            LastRankData lastData = new LastRankData();
            lastData.userID = userID;
            lastData.rankIndex = rankIndex;
            LastRankValueDic[type].Add(lastData);
        }
    }

    /// <summary>
    /// Handles replies for every type except Plunder. actualRanking counts rows from 1 and
    /// displayRanking gives tied scores one number. The player's own row is then placed, each row's
    /// change is computed from its last stored display rank, and the list is trimmed and sorted by
    /// actual rank. Finally the type is marked finished and Event_RefreshRank is raised.
    /// </summary>
    static void GetRankData(int msgID, Google.Protobuf.IMessage message, bool isSucceed)
    {
        // A failed reply changes nothing, so InitFinish keeps its earlier value.
        if (isSucceed)
        {
            Rank_response responseData = (Rank_response)message;

            List<LeaderboardData> CacheData = new List<LeaderboardData>();

            if (MyRankData.ContainsKey(responseData.Data.Type))
            {
                // The own row starts from MyRank for both rank fields; ConvertServerData needs
                // LastRankValueDic to hold this type.
                MyRankData[responseData.Data.Type] = ConvertServerData(responseData.MyInfo, responseData.MyRank, responseData.MyRank, responseData.Data.Type);
            }
            else {
                MyRankData.Add(responseData.Data.Type, ConvertServerData(responseData.MyInfo, responseData.MyRank, responseData.MyRank, responseData.Data.Type));
            }
            LeaderboardData MySelfData = MyRankData[responseData.Data.Type];

            if (responseData.Data != null && responseData.Data.Info != null && responseData.Data.Info.Count > 0)
            {
                int displayIndex = 0;
                int checkScore = -1;
                int realRanking = 1;
                bool findMyself = false;
                uint endScore = 0;

                //记录自身数据
                foreach (var info in responseData.Data.Info)
                {
                    // Dense display rank: scores 500, 500, 300 give displayIndex 1, 1, 2 while
                    // realRanking goes 1, 2, 3. checkScore starts at -1, which no non-negative int
                    // score equals, so the first row opens display rank 1.
                    if (checkScore != (int)info.Score)
                    {
                        checkScore = (int)info.Score;
                        displayIndex++;
                    }
                    LeaderboardData leaderboardInfo = ConvertServerData(info, realRanking, displayIndex, responseData.Data.Type);
                    CacheData.Add(leaderboardInfo);
                    // When the player is in the list, the own row takes the list's ranks and
                    // change.
                    if (info.UserId == MySelfData.info.UserId)
                    {
                        findMyself = true;
                        //更新自己数据
                        MySelfData.actualRanking = realRanking;
                        MySelfData.displayRanking = displayIndex;
                        MySelfData.rankingChange = leaderboardInfo.rankingChange;
                    }
                    realRanking++;
                    // endScore ends up holding the last row's score.
                    endScore = info.Score;
                }

                RankDic.Add(responseData.Data.Type, CacheData);

                //若榜中无同分数则插入，保证自己有排名展示 若分数为0 放在最后位置
                if (!findMyself)
                {
                    if (MySelfData.info.Score >= endScore)
                    {
                        MySelfData.displayRanking = displayIndex;
                        RankDic[responseData.Data.Type].Add(MySelfData);
                    }

                }
                //排序完成后 处理数据 并且插入前端缓存
                bool haveCheck = false;
                // The first row whose score equals the player's trades actual and display ranks
                // with the own row, and the player's list row then copies them, so the sort at the
                // end puts the player where that first tied row was. If the first tied row is the
                // player's own, the trade changes nothing.
                foreach (var item in RankDic[responseData.Data.Type])
                {
                    if (!haveCheck && item.info.Score == MySelfData.info.Score)
                    {
                        haveCheck = true;
                        int realRankingTemp = item.actualRanking;
                        int displayIndexTemp = item.displayRanking;

                        //如果是自身 与实际数据排行互换（同排行）
                        item.actualRanking = MySelfData.actualRanking;
                        item.displayRanking = MySelfData.displayRanking;

                        MySelfData.actualRanking = realRankingTemp;
                        MySelfData.displayRanking = displayIndexTemp;
                    }
                    if (item.info.UserId == MySelfData.info.UserId)
                    {
                        item.actualRanking = MySelfData.actualRanking;
                        item.displayRanking = MySelfData.displayRanking;
                    }
                    bool findLastRankData = false;
                    if (LastRankValueDic.ContainsKey(responseData.Data.Type))
                    {
                        foreach (var lastRank in LastRankValueDic[responseData.Data.Type])
                        {
                            if (lastRank.userID == (int)item.info.UserId)
                            {
                                //添加本地计算数据
                                item.rankingChange = lastRank.rankIndex - item.displayRanking;   //上次显示的排行-这次显示的排行
                                findLastRankData = true;
                                break;
                            }
                        }
                    }

                    // A user with no stored entry counts as rising from the bottom of the board.
                    if (!findLastRankData)
                    {
                        //添加服务器数据 加入时上升
                        item.rankingChange = MAX_PLAYER_COUNT - item.displayRanking;
                    }
                    if (item.info.UserId == MySelfData.info.UserId)
                    {
                        MySelfData.rankingChange = item.rankingChange;
                    }
                    // Runs for every row and stores this display rank, which the next reply's
                    // comparison reads.
                    UpdateLastRankData(responseData.Data.Type, (int)item.info.UserId, item.displayRanking);
                }
            }else
            {
                //没数据 初始化自己
                CacheData.Add(MySelfData);
                // An empty list still shows the player's own row as its only entry.
                RankDic.Add(responseData.Data.Type, CacheData);
                //更新 计算结果
                UpdateLastRankData(responseData.Data.Type, (int)MySelfData.info.UserId, MySelfData.displayRanking);

            }

            MyRankData[responseData.Data.Type] = MySelfData;

            //删除前100之后的数据
            if (RankDic[responseData.Data.Type].Count > MAX_PLAYER_COUNT)
            {
                // Removes the single row at index 100, for example the own row appended after the
                // server sent a full 100.
                RankDic[responseData.Data.Type].RemoveAt(MAX_PLAYER_COUNT);
            }
            //按照之前排名计算的名次进行排序，并保证之前数据的不变性
            RankDic[responseData.Data.Type] = RankDic[responseData.Data.Type].OrderBy(u => u.actualRanking).ToList();

            // Set only after RankDic holds the type, so the UI can read the list once this is
            // true.
            InitFinish[responseData.Data.Type] = true;

            if (Event_RefreshRank != null)
            {
                Event_RefreshRank(responseData.Data.Type);
            }
        }
    }

    /// <summary>
    /// Turns each row's user_id and value into a LastRankData; GetRankData later reads value as
    /// that user's earlier display rank.
    /// </summary>
    private static void LoadLastRankData(string name, RANK_TYPE type)
    {
        DataTable dataTable = LocalCache.LoadTable(name);
        List<LastRankData> lastData = new List<LastRankData>();
        foreach (DataRow dataRow in dataTable.Rows)
        {
            LastRankData data = new LastRankData();
            data.userID = Convert.ToInt32(dataRow["user_id"]);
            data.rankIndex = Convert.ToInt32(dataRow["value"]);
            lastData.Add(data);
        }
        LastRankValueDic.Add(type, lastData);
    }

    private static void LoadMySelfLastRankData()
    {
        // Reads only the first row of player_rank, one column per type, where handbook_rank maps
        // to RANK_TYPE.Sign; with no row, every type gets INIT_RANK.
        DataTable dataTable = LocalCache.LoadTable("player_rank");
        if (dataTable.Rows.Count > 0)
        {
            LastRankData data = new LastRankData();
            data.userID = PlayerModel.Data.UserID;
            data.rankIndex = Convert.ToInt32(dataTable.Rows[0]["monster_rank"]);
            lastMyRankValueDic.Add(RANK_TYPE.Monster, data);

            data = new LastRankData();
            data.userID = PlayerModel.Data.UserID;
            data.rankIndex = Convert.ToInt32(dataTable.Rows[0]["task_rank"]);
            lastMyRankValueDic.Add(RANK_TYPE.Task, data);

            data = new LastRankData();
            data.userID = PlayerModel.Data.UserID;
            data.rankIndex = Convert.ToInt32(dataTable.Rows[0]["handbook_rank"]);
            lastMyRankValueDic.Add(RANK_TYPE.Sign, data);

            data = new LastRankData();
            data.userID = PlayerModel.Data.UserID;
            data.rankIndex = Convert.ToInt32(dataTable.Rows[0]["level_rank"]);
            lastMyRankValueDic.Add(RANK_TYPE.Level, data);

            data = new LastRankData();
            data.userID = PlayerModel.Data.UserID;
            data.rankIndex = Convert.ToInt32(dataTable.Rows[0]["plunder_rank"]);
            lastMyRankValueDic.Add(RANK_TYPE.Plunder, data);
        }
        else
        {
            LastRankData data = new LastRankData();
            data.userID = PlayerModel.Data.UserID;
            data.rankIndex = INIT_RANK;
            lastMyRankValueDic.Add(RANK_TYPE.Monster, data);

            data = new LastRankData();
            data.userID = PlayerModel.Data.UserID;
            data.rankIndex = INIT_RANK;
            lastMyRankValueDic.Add(RANK_TYPE.Task, data);

            data = new LastRankData();
            data.userID = PlayerModel.Data.UserID;
            data.rankIndex = INIT_RANK;
            lastMyRankValueDic.Add(RANK_TYPE.Sign, data);

            data = new LastRankData();
            data.userID = PlayerModel.Data.UserID;
            data.rankIndex = INIT_RANK;
            lastMyRankValueDic.Add(RANK_TYPE.Level, data);

            data = new LastRankData();
            data.userID = PlayerModel.Data.UserID;
            data.rankIndex = INIT_RANK;
            lastMyRankValueDic.Add(RANK_TYPE.Plunder, data);
        }
    }

    /// <summary>
    /// Builds a row with the given ranks; when the user has a stored entry, rankingChange is the
    /// stored rank minus this display rank (the last matching entry wins), and otherwise it keeps
    /// the value LeaderboardData gives it.
    /// </summary>
    private static LeaderboardData ConvertServerData(Rank_Info info, int realRanking, int displayRanking, RANK_TYPE type)
    {
        LeaderboardData _data = new LeaderboardData();
        _data.actualRanking = realRanking;
        _data.displayRanking = displayRanking;
        _data.info = info;

        //添加本地计算数据
        foreach (var item in LastRankValueDic[type])
        {
            if (item.userID == (int)info.UserId)
            {
                _data.rankingChange = item.rankIndex - _data.displayRanking;   //上次显示的排行-这次显示的排行
            }
        }
        return _data;
    }
    /// <summary>
    /// Returns the player's display rank for the type, or 0 when no own row is cached, such as
    /// between RequestAllRankData clearing the cache and the reply arriving.
    /// </summary>
    public static int GetCurrentRank(RANK_TYPE type)
    {
        int rank = 0;
        if(myRankData.ContainsKey(type)){
            rank = myRankData[type].displayRanking;
        }
        return rank;

    }
}


//=====================LeaderboardUI.cs=====================
public class LeaderboardUI : UIBase
{
    public const int BUTTON_Y_POS = -90;
    public const int Y_OFFSET = 85;
    public int[] ButtonPanelHeight = new int[] { 187, 229, 329, 408 };

    public Button closeButton;
    public Button basicRankBtn;
    public Button funnyRankBtn;
    public TextMeshProUGUI basicRankText;
    public TextMeshProUGUI funnyRankText;
    public Button handbookBtn;
    public Button taskBtn;
    public Button monsterBtn;
    public Button levelBtn;
    public TextMeshProUGUI handbookText;
    public TextMeshProUGUI taskText;
    public TextMeshProUGUI monsterText;
    public TextMeshProUGUI levelText;
    public APWrapContent scrollComponent;
    public LeaderboardItem selfInfoItem;
    public TextMeshProUGUI refreshText;
    public DetailInfoPanel infoPanel;
    public Text userName;
    public RectTransform buttonPanel;
    public Button moreInfoBtn;
    public Button addFriendBtn;
    public TextMeshProUGUI moreInfoText;
    public TextMeshProUGUI addFriendText;
    public TextMeshProUGUI notyetOpen;
    public Transform animBg;
    public Transform refreshTrans;

    /// <summary>
    /// Starts on the Sign type, which is the tab that ShowHankbookRank selects.
    /// </summary>
    RANK_TYPE selectType = RANK_TYPE.Sign;
    /// <summary>
    /// Blocks a second alliance request until the reply arrives; OnShow resets it.
    /// </summary>
    public bool waitMsg = false;
    /// <summary>
    /// Updates the countdown text every frame.
    /// </summary>
    void Update()
    {
        refreshText.text = LeaderboardModel.GetCountDownTime();
    }

    /// <summary>
    /// Wires the scroll list events and the buttons, and fills the static labels from localized
    /// text; the pinned own row starts hidden.
    /// </summary>
    public override void OnCreate()
    {
        infoPanel.Init();
        scrollComponent.InitializeWrapContent();
        scrollComponent.Event_OnRefreshWrapContentItem += Event_OnRefreshWrapContentItem;
        scrollComponent.Event_OnCreateWrapContentItem += OnCreateWrapContentItem;
        scrollComponent.Event_OnBeginDrag += CloseButtonPanel;

        closeButton.onClick.AddListener(CloseButtonOnClick);
        handbookBtn.onClick.AddListener(ShowHankbookRank);
        taskBtn.onClick.AddListener(ShowTaskRank);
        monsterBtn.onClick.AddListener(ShowMonsterRank);
        levelBtn.onClick.AddListener(ShowLevelRank);
        moreInfoText.text = L10NMgr.GetText(26600001);
        addFriendText.text = L10NMgr.GetText(26600002);
        basicRankText.text = L10NMgr.GetText(30200001);
        funnyRankText.text = L10NMgr.GetText(30200002);
        taskText.text = L10NMgr.GetText(30200004);
        handbookText.text = L10NMgr.GetText(30200003);
        monsterText.text = L10NMgr.GetText(30200005);
        levelText.text = L10NMgr.GetText(30200006);
        selfInfoItem.gameObject.SetActive(false);
        notyetOpen.text = L10NMgr.GetText(30200015);
        funnyRankBtn.onClick.AddListener(ClickFunnyButton);
        AnimMgr.PlayRefreshIconAnimation(refreshTrans);
    }

    public override void OnShow()
    {
        waitMsg = false;
        Universal.UIAnimation.TransformExpansion.PlayUIAnimation(animBg, Universal.UIAnimation.UIAnimationEnum.Appear);
        RefreshContent();
    }
    public override void OnHide()
    {
        infoPanel.OnHide();
        buttonPanel.gameObject.SetActive(false);
    }
    public void CloseButtonOnClick()
    {
        Hide();
    }
    public void RefreshContent()
    {
        // Shows the selected type only when its load has finished and both its list and own row
        // are cached; otherwise it shows a tip and empties the list. Indexing InitFinish requires
        // that InitDataFromServer has run.
        if(LeaderboardModel.InitFinish[selectType] && LeaderboardModel.RankDic.ContainsKey(selectType) && LeaderboardModel.MyRankData.ContainsKey(selectType))
        {
            selfInfoItem.Data = LeaderboardModel.MyRankData[selectType];
            scrollComponent.RefreshWrapContent(LeaderboardModel.RankDic[selectType].Count, false);
            // Jumps back to the top each time the list is refreshed.
            scrollComponent.MoveToTargetPosition(0, true);
        }
        else
        {
            AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(30200016));
            scrollComponent.RefreshWrapContent(0, false);
            selfInfoItem.gameObject.SetActive(false);
        }
       
    }
    /// <summary>
    /// Called for each recycled row with its data index arg2. It shows the pinned own row unless
    /// one of the active rows belongs to the player, then binds the row's data.
    /// </summary>
    public void Event_OnRefreshWrapContentItem(GameObject arg1, int arg2)
    {
        if(LeaderboardModel.InitFinish[selectType])
        {
            if (arg2 >= 0 && arg2 < LeaderboardModel.RankDic[selectType].Count)
            {
                bool isActive = true;
                foreach (var item in scrollComponent.ItemList)
                {
                    if (item.GetComponent<LeaderboardItem>().Data != null)
                    {
                        if ((int)item.GetComponent<LeaderboardItem>().Data.info.UserId == PlayerModel.Data.UserID && item.isActiveAndEnabled)
                        {
                            isActive = false;
                        }
                    }
                }
                selfInfoItem.gameObject.SetActive(isActive);
                arg1.GetComponent<LeaderboardItem>().Data = LeaderboardModel.RankDic[selectType][arg2];
            }
        }
        else
        {
            selfInfoItem.gameObject.SetActive(false);
        }
    }
    public void OnCreateWrapContentItem(GameObject obj)
    {
        // Hooks each newly created row's callbacks to this panel.
        obj.GetComponent<LeaderboardItem>().Even_ShowAllianceInfo = ShowAllianceInfo;
        obj.GetComponent<LeaderboardItem>().Event_ShowButtonPanel = ShowButtonPanel;
        obj.GetComponent<LeaderboardItem>().Event_CloseButtonPanel = CloseButtonPanel;
    }
    public void ShowHankbookRank()
    {
        // Stops scroll momentum so the new list does not keep moving.
        scrollComponent.GetComponent<ScrollRect>().velocity = Vector2.zero;
        // Resetting all tab sprites first and then marking the chosen one leaves exactly one tab
        // sprite marked.
        RefreshBtnImage();
        selectType = RANK_TYPE.Sign;
        handbookBtn.image.sprite = UGUISpriteAtlasMgr.LoadSprite("rank_choose");
        handbookText.color = new Color(125.0f / 255.0f, 85.0f / 255.0f, 38.0f / 255.0f, 255.0f / 255.0f);
        RefreshContent();
    }
    public void ShowTaskRank()
    {
        scrollComponent.GetComponent<ScrollRect>().velocity = Vector2.zero;
        RefreshBtnImage();
        selectType = RANK_TYPE.Task;
        taskBtn.image.sprite = UGUISpriteAtlasMgr.LoadSprite("rank_choose");
        taskText.color = new Color(125.0f / 255.0f, 85.0f / 255.0f, 38.0f / 255.0f, 255.0f / 255.0f);
        RefreshContent();
    }
    public void ShowMonsterRank()
    {
        scrollComponent.GetComponent<ScrollRect>().velocity = Vector2.zero;
        RefreshBtnImage();
        selectType = RANK_TYPE.Monster;
        monsterBtn.image.sprite = UGUISpriteAtlasMgr.LoadSprite("rank_choose");
        monsterText.color = new Color(125.0f / 255.0f, 85.0f / 255.0f, 38.0f / 255.0f, 255.0f / 255.0f);
        RefreshContent();
    }
    public void ShowLevelRank()
    {
        scrollComponent.GetComponent<ScrollRect>().velocity = Vector2.zero;
        RefreshBtnImage();
        selectType = RANK_TYPE.Level;
        levelBtn.image.sprite = UGUISpriteAtlasMgr.LoadSprite("rank_choose");
        levelText.color = new Color(125.0f / 255.0f, 85.0f / 255.0f, 38.0f / 255.0f, 255.0f / 255.0f);
        RefreshContent();
    }

    /// <summary>
    /// If the clicked row sits within 1.5 world units vertically of the pinned own row, the list
    /// scrolls to that row's index first and the message shows when the tween ends; for index 0, or
    /// a row further away, the message shows at once.
    /// </summary>
    public void ShowButtonPanel(int index,LeaderboardItem data,Transform parent)
    {
        float distance = Mathf.Abs(selfInfoItem.transform.position.y - parent.transform.position.y);
        if(distance <= 1.5f)
        {
            if (index - 1 >= 0)
            {
                var tweenObj = scrollComponent.MoveToTargetPositionAnimated(index, true);
                tweenObj.OnComplete(() =>
                {
                    ShowMsg(data);
                    
                });
            }
            else
            {
                ShowMsg(data);
            }
        }
        else
        {
            ShowMsg(data);
        }
    }

    void ShowMsg(LeaderboardItem data)
    {
        // No message popup is opened for the player's own row.
        if (data.Data.info.UserId != PlayerModel.Data.UserID)
        {
            PlayerMsgData msgData = new PlayerMsgData();
            msgData.userId = (int)data.Data.info.UserId;
            msgData.userName = data.Data.info.PlayerData.Name;
            msgData.postion = data.infoBtn.transform.position + new Vector3(0.15f, 0, 0);
            UIMgr.ShowUI("PlayerMsgUI", msgData);
        }

    }
    public void ShowAllianceInfo(LeaderboardData data)
    {
        if (!waitMsg)
        {
            GameProto.Alliance_data_event send = new GameProto.Alliance_data_event();
            send.AllianceId = data.info.PlayerData.AllianceId;
            NetMgr.Send((int)GameProto.MessageType.MSG_ALLIANCE_GET_DATA_EVENT, send, RequestLeagueInfoCallback);
            waitMsg = true;
        }
    }
    //打开联盟界面
    private void RequestLeagueInfoCallback(int msgID, Google.Protobuf.IMessage response, bool isSucceed)
    {
        // Cleared before the status check so that a failed reply still allows new requests.
        waitMsg = false;
        var responseObj = (GameProto.Alliance_data_response)response;
        if (responseObj != null && responseObj.Status == GameProto.Game_common_status.Success)
        {
            UIMgr.ShowUI("LeagueDetailPanelUI", responseObj);
        }
    }

    public void CloseButtonPanel()
    {
        if(buttonPanel.gameObject.activeInHierarchy)
        {
            buttonPanel.gameObject.SetActive(false);
        }
    }

    public void MoreInfoCallback(int msgID, Google.Protobuf.IMessage message, bool isSucceed)
    {
        // Opens the detailed player panel when the reply status is Success.
        GameProto.Get_more_info_response messageObj = (GameProto.Get_more_info_response)message;
        if (messageObj.Status == GameProto.Game_common_status.Success)
        {
            PlayerDetailedInforUICtrl playerDetailedInforUICtrl = UIMgr.ShowUI("PlayerDetailedInforUI") as PlayerDetailedInforUICtrl;
            playerDetailedInforUICtrl.ShowUI(messageObj, false);
        }
    }

    public void ClickFunnyButton()
    {
    }

    private void RefreshBtnImage()
    {
        // Resets all four tab sprites, closes the action panel and plays the click sound.
        handbookBtn.image.sprite = UGUISpriteAtlasMgr.LoadSprite("rank_unchoose");
        taskBtn.image.sprite = UGUISpriteAtlasMgr.LoadSprite("rank_unchoose");
        monsterBtn.image.sprite = UGUISpriteAtlasMgr.LoadSprite("rank_unchoose");
        levelBtn.image.sprite = UGUISpriteAtlasMgr.LoadSprite("rank_unchoose");
        buttonPanel.gameObject.SetActive(false);
        SoundMgr.PlayClickButton();
    }
}
