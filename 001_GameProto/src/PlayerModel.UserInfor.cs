/*
 * Keeps the player's head icons and frames, and tracks the ones still locked until their unlock
 * condition is met. InitializeTableData builds one AvatarData per table row into headList/HeadDic
 * and frameList/FrameDic. A server or cache load then sets counts and unlock flags, sorts every
 * locked item into one of thirteen per-condition queues, and marks the player's current picks as
 * selected. Each game event bound in BindEvent re-checks only its matching queue, while the cache
 * load checks all of them. Every check returns requests that RequestServerRecord records in the
 * animation dictionaries and sends to the server in one batch.
 */
using GameProto;
using System;
using System.Collections.Generic;
using System.Data;
using UnityEngine;

/// <summary>
/// 玩家模型：用户信息；头像；头像框
/// </summary>
public static class UserInforModel
{
    // 专用于Loading过程的回调函数(主线程时序)
    private static Action Action_Main_LoadData = null;

    // 专用于子线程中获取数据的回调函数(子线程时序)
    private static Action<int> Action_Sub_GetLeague = null;

    private static Action Action_Level = null;
    private static Action<Handbook_IdData> Action_Sub_GetHandbook = null;
    private static Action<int> Action_VIP = null;
    private static Action<RANK_TYPE> Action_Rank = null;
    private static Action Action_FriendCount = null;
    private static Action<int> Action_TaskStarCount = null;
    private static Action Action_TrophyCount = null;
    private static Action Action_CompleteGuide = null;


    /// <summary>
    /// Hooks each unlock condition's change event to its Response_ handler, and hooks the end of
    /// the resource download to a table rebuild. Because it uses +=, each extra call adds another
    /// subscription and every handler then runs once per call, so call it only once.
    /// </summary>
    public static void BindEvent()
    {
        TutorialMgr.Event_TutorialLoadOver += Response_TitorialIndexChanged;
        PlayerModel.Data.Event_LeagueIDChenged += Response_JoinLeague;
        PlayerModel.Data.Event_LevelChanged += Response_LevelChanged;
        HandbookModel.Event_UnlockOneHandbook += Response_UnlockOneHandbook;
        PlayerModel.Data.Event_VIPLevelChange += Response_VIPLevelChanged;
        LeaderboardModel.Event_RefreshRank += Response_RefreshRank;
        FriendModel.Event_FriendCountChanged += Response_FriendListCountChanged;
        PlayerModel.Data.Event_TaskStarCountChanged += Response_TaskStarCountChanged;
        PlayerModel.Data.Event_TrophyCountChanged += Response_TrophyCountChanged;
        ResUpdateMgr.Event_DownloadFinish += ResMgr_Event_LocalResInitFinish;
    }


    /// <summary>
    /// 解锁类型
    /// </summary>
    public enum UnlockType
    {
        /// <summary>
        /// JoinUnlockingDevice compares these values with the int UnlockType on each AvatarData, so
        /// the numbers must stay as they are. An item whose type falls outside 1 to 13 enters no
        /// queue and is never checked.
        /// </summary>
        Unlock_Default = 1,         // 默认解锁，无条件
        Unlock_CompleteGuide = 2,   // 完成新手引导
        Unlock_JoinLeague = 3,      // 加入公会
        Unlock_Level = 4,           // 等级达成X
        Unlock_Handbook = 5,        // 图鉴解锁
        Unlock_VIP = 6,             // Vip等级达成x
        Unlock_FightingRank = 7,    // 伤害排行达成x
        Unlock_TaskRank = 8,        // 任务排行达成x
        Unlock_HandbookRank = 9,    // 图鉴排行达成x
        Unlock_LevelRank = 10,      // 等级排行达成x
        Unlock_FriendCount = 11,    // 好友量达成x
        Unlock_TaskStartCount = 12, // 任务星数到达x
        Unlock_TrophyCount = 13,    // 奖杯数达到x
    }


    /// <summary>
    /// Each table row's single AvatarData object goes into both the list and the dictionary, so a
    /// change made through HeadDic or FrameDic also shows in headList or frameList. The lists keep
    /// table order.
    /// </summary>
    public static List<AvatarData> headList = new List<AvatarData>();
    public static List<AvatarData> frameList = new List<AvatarData>();
    /// <summary>
    /// Holds items that have just finished unlocking, keyed by id. RequestServerRecord adds them
    /// and skips ids already present, and RemoveAvatarAniamation and RemoveFrameAnimation take them
    /// out again.
    /// </summary>
    public static Dictionary<int, AvatarData> avatarAnimationDic = new Dictionary<int, AvatarData>();
    public static Dictionary<int, AvatarData> frameAnimationDic = new Dictionary<int, AvatarData>();


    public static Dictionary<int, AvatarData> HeadDic = new Dictionary<int, AvatarData>();
    public static Dictionary<int, AvatarData> FrameDic = new Dictionary<int, AvatarData>();


    #region 可解锁数据

    /// <summary>
    /// Each queue holds wrappers only for still-locked items of one UnlockType. The matching
    /// CheckUnlock_ method drops a wrapper as soon as its item is unlocked.
    /// </summary>
    private static List<UnlockAvatar> unlock_Default = new List<UnlockAvatar>();
    private static List<UnlockAvatar_CompleteGuide> unlock_CompleteGuide = new List<UnlockAvatar_CompleteGuide>();
    private static List<UnlockAvatar_JoinLeague> unlock_JoinLeague = new List<UnlockAvatar_JoinLeague>();

    private static List<UnlockAvatar_Level> unlock_Level = new List<UnlockAvatar_Level>();
    private static List<UnlockAvatar_HandBook> unlock_Handbook = new List<UnlockAvatar_HandBook>();
    private static List<UnlockAvatar_VIP> unlock_VIP = new List<UnlockAvatar_VIP>();

    private static List<UnlockAvatar_FightingRank> unlock_FightingRank = new List<UnlockAvatar_FightingRank>();
    private static List<UnlockAvatar_TaskRank> unlock_TaskRank = new List<UnlockAvatar_TaskRank>();
    private static List<UnlockAvatar_HandbookRank> unlock_HandbookRank = new List<UnlockAvatar_HandbookRank>();
    private static List<UnlockAvatar_LevelRank> unlock_LevelRank = new List<UnlockAvatar_LevelRank>();

    private static List<UnlockAvatar_FriendCount> unlock_FriendCount = new List<UnlockAvatar_FriendCount>();
    private static List<UnlockAvatar_TaskStartCount> unlock_TaskStarCount = new List<UnlockAvatar_TaskStartCount>();
    private static List<UnlockAvatar_TrophyCount> unlock_TrophyCount = new List<UnlockAvatar_TrophyCount>();
    #endregion


    /// <summary>
    /// Runs when the resource download finishes, so the tables are rebuilt once that data is
    /// available.
    /// </summary>
    private static void ResMgr_Event_LocalResInitFinish()
    {
        InitializeTableData();
    }


    /// <summary>
    /// 初始化表数据
    /// 表的数据是固定的App中只初始化一次，存储在一个不会在Loading界面中清空的变量中
    /// </summary>
    public static void InitializeTableData()
    {
        // Everything is cleared first so that a second run leaves no stale entries. New AvatarData
        // objects replace the old ones, so counts and unlock flags from any earlier load are lost
        // and a load must follow.
        headList.Clear();
        HeadDic.Clear();
        frameList.Clear();
        FrameDic.Clear();

        unlock_Default.Clear();
        unlock_CompleteGuide.Clear();
        unlock_JoinLeague.Clear();

        unlock_Level.Clear();
        unlock_Handbook.Clear();
        unlock_VIP.Clear();

        unlock_FightingRank.Clear();
        unlock_TaskRank.Clear();
        unlock_HandbookRank.Clear();
        unlock_LevelRank.Clear();

        unlock_FriendCount.Clear();
        unlock_TaskStarCount.Clear();
        unlock_TrophyCount.Clear();

        //++++++++++++++++++++++++++++++++
        // 初始化头像表
        List<HeadIconData> headIconList = TableDataMgr.GetAllHeadIconDatas(false);
        // Dictionary.Add throws ArgumentException on a repeated key, so head icon ids in the table
        // must be unique; the frame loop below has the same rule.
        foreach(HeadIconData data in headIconList)
        {
            AvatarData t = new AvatarData(data);
            headList.Add(t);
            HeadDic.Add(data.id, t);
        }

        // 初始化头像框表
        List<HeadBoxData> headBoxList = TableDataMgr.GetAllHeadBoxDatas(false);
        foreach (HeadBoxData data in headBoxList)
        {
            AvatarData t = new AvatarData(data);
            frameList.Add(t);
            FrameDic.Add(data.id, t);
        }
    }


    /// <summary>
    /// 加载服务器数据
    /// </summary>
    /// <param name="serverData">服务器下发头像模块</param>
    public static void LoadGameDataFromServer(Avatar_data serverData)
    {
        // 数据错误
        if (serverData == null)
            return;

        // 加载头像数据
        foreach(Icon_data data in serverData.IndexData)
        {
            // Server ids that are not in the head table are skipped. The uint id is cast to int
            // for the lookup.
            if(HeadDic.ContainsKey((int)data.Id))
            {
                HeadDic[(int)data.Id].InitializeCurrentCount((int)data.Count);
                HeadDic[(int)data.Id].InitializeUnlockTag(data.FinishFlag);
            }
        }

        // 加载头像框数据
        foreach (Icon_data data in serverData.FrameData)
        {
            if (FrameDic.ContainsKey((int)data.Id))
            {
                FrameDic[(int)data.Id].InitializeCurrentCount((int)data.Count);
                FrameDic[(int)data.Id].InitializeUnlockTag(data.FinishFlag);
            }
        }


        // 加载完毕，建立可解锁队列
        BuildUnlockingDevice();
        // Unlike the cache path, no CheckUnlock runs here, so queued items are checked only when
        // their own events fire.
        InitializeSelectedTag();
    }


    /// <summary>
    /// 从缓存中读取数据
    /// </summary>
    public static void LoadGameDataFromCache()
    {
        // 加载头像数据
        DataTable headTable = LocalCache.LoadTable("avatar_data");
        // Each cached row carries avatarID, currentCount and isUnlocked columns. Only an
        // isUnlocked value of 1 counts as unlocked; any other number means locked. Rows whose id
        // is not in the table are ignored.
        foreach (DataRow row in headTable.Rows)
        {
            int id = Convert.ToInt32(row["avatarID"]);
            int currentCount = Convert.ToInt32(row["currentCount"]);
            bool isUnlock = Convert.ToInt32(row["isUnlocked"]) == 1 ? true : false;

            if (HeadDic.ContainsKey(id))
            {
                HeadDic[id].InitializeCurrentCount(currentCount);
                HeadDic[id].InitializeUnlockTag(isUnlock);
            }
        }

        // 加载头像框数据
        DataTable frameTable = LocalCache.LoadTable("avatarFrame_data");
        // Frames come from their own cached table with the same three columns.
        foreach (DataRow row in frameTable.Rows)
        {
            int id = Convert.ToInt32(row["avatarID"]);
            int currentCount = Convert.ToInt32(row["currentCount"]);
            bool isUnlock = Convert.ToInt32(row["isUnlocked"]) == 1 ? true : false;

            if (FrameDic.ContainsKey(id))
            {
                FrameDic[id].InitializeCurrentCount(currentCount);
                FrameDic[id].InitializeUnlockTag(isUnlock);
            }
        }

        // 加载完毕，建立可解锁队列
        BuildUnlockingDevice();
        // All queues are checked here, so any condition that is already met is sent to the server
        // in one batch before the selection flags are set.
        CheckUnlock();
        InitializeSelectedTag();
    }


    #region 更新状态

    /// <summary>
    /// 更新头像选择状态
    /// </summary>
    /// <param name="avatarID">头像Id</param>
    /// <param name="isSelected">是否选中</param>
    public static void SelecteAvatar(int avatarID, bool isSelected)
    {
        // Ids that are not in the table are ignored. Only the given item's flag changes, so
        // clearing the previous pick is left to the caller.
        if(HeadDic.ContainsKey(avatarID))
        {
            HeadDic[avatarID].IsSelected = isSelected;
        }
    }


    /// <summary>
    /// 更新头像框选择状态
    /// </summary>
    public static void SelecteFrame(int frameID, bool isSelected)
    {
        if (FrameDic.ContainsKey(frameID))
        {
            FrameDic[frameID].IsSelected = isSelected;
        }
    }
    #endregion

    #region 外部访问接口

    /// <summary>
    /// 获取头像数据
    /// </summary>
    /// <param name="avatarID">头像Id</param>
    /// <returns>AvatarData</returns>
    public static AvatarData GetOneAvatarData(int avatarID)
    {
        // Returns null for an id that is not in the head table, so callers must check the result;
        // GetOneFrameData works the same way for frames.
        if (HeadDic.ContainsKey(avatarID))
        {
            return HeadDic[avatarID];
        }

        return null;
    }
    

    /// <summary>
    /// 获取头像框数据
    /// </summary>
    /// <param name="frameID">头像框Id</param>
    /// <returns>AvatarData</returns>
    public static AvatarData GetOneFrameData(int frameID)
    {
        if (FrameDic.ContainsKey(frameID))
        {
            return FrameDic[frameID];
        }

        return null;
    }


    /// <summary>
    /// 移除一个头像动画
    /// </summary>
    /// <param name="index">头像Id</param>
    public static void RemoveAvatarAniamation(int index)
    {
        // Takes an id out of the pending animation set that RequestServerRecord fills. An id that
        // is not present is a no-op.
        if(avatarAnimationDic.ContainsKey(index))
        {
            avatarAnimationDic.Remove(index);
        }
    }


    /// <summary>
    /// 移除一个头像框动画
    /// </summary>
    /// <param name="index">头像框Id</param>
    public static void RemoveFrameAnimation(int index)
    {
        if(frameAnimationDic.ContainsKey(index))
        {
            frameAnimationDic.Remove(index);
        }
    }

    #endregion 



    #region 解锁判定
    /// <summary>
    /// 建立可解锁队列
    /// </summary>
    static void BuildUnlockingDevice()
    {
        //++++++++++++++++++++++++++++++
        // 头像解锁队列
        foreach (AvatarData data in HeadDic.Values)
        {
            // Head icons and frames both go through JoinUnlockingDevice. Items that are already
            // unlocked never enter a queue, so they are never checked or sent again.
            if (!data.IsUnlocked)           // 已经解锁的不再考虑
            {
                JoinUnlockingDevice(data);
            }
        }


        //++++++++++++++++++++++++++++++
        // 头像框解锁队列
        foreach (AvatarData data in FrameDic.Values)
        {
            if (!data.IsUnlocked)           // 已经解锁的不再考虑
            {
                JoinUnlockingDevice(data);
            }
        }
    }
    
    
    /// <summary>
    /// 加入解锁队列
    /// </summary>
    static void JoinUnlockingDevice(AvatarData data)
    {
        // Repeating the IsUnlocked test keeps this method correct when it is called for a single
        // item. Each branch wraps the AvatarData in the wrapper type for its condition, and a type
        // that matches no branch adds nothing.
        if(!data.IsUnlocked)
        {
            if (data.UnlockType == (int)UnlockType.Unlock_Default)          // 默认解锁，无条件
            {
                UnlockAvatar temp = new UnlockAvatar(data);
                unlock_Default.Add(temp);
            }
            else if(data.UnlockType == (int)UnlockType.Unlock_CompleteGuide)    // 完成新手引导
            {
                UnlockAvatar_CompleteGuide temp = new UnlockAvatar_CompleteGuide(data);
                unlock_CompleteGuide.Add(temp);
            }
            else if(data.UnlockType == (int)UnlockType.Unlock_JoinLeague)   // 加入公会
            {
                UnlockAvatar_JoinLeague temp = new UnlockAvatar_JoinLeague(data);
                unlock_JoinLeague.Add(temp);
            }
            else if(data.UnlockType == (int)UnlockType.Unlock_Level)    // 等级达成X
            {
                UnlockAvatar_Level temp = new UnlockAvatar_Level(data);
                unlock_Level.Add(temp);
            }
            else if(data.UnlockType == (int)UnlockType.Unlock_Handbook)     // 图鉴解锁
            {
                UnlockAvatar_HandBook temp = new UnlockAvatar_HandBook(data);
                unlock_Handbook.Add(temp);
            }
            else if(data.UnlockType == (int)UnlockType.Unlock_VIP)  // Vip等级达成x
            {
                UnlockAvatar_VIP temp = new UnlockAvatar_VIP(data);
                unlock_VIP.Add(temp);
            }
            else if(data.UnlockType == (int)UnlockType.Unlock_FightingRank)     // 伤害排行达成x
            {
                UnlockAvatar_FightingRank temp = new UnlockAvatar_FightingRank(data);
                unlock_FightingRank.Add(temp);
            }
            else if(data.UnlockType == (int)UnlockType.Unlock_TaskRank)     // 任务排行达成x
            {
                UnlockAvatar_TaskRank temp = new UnlockAvatar_TaskRank(data);
                unlock_TaskRank.Add(temp);
            }
            else if(data.UnlockType == (int)UnlockType.Unlock_HandbookRank)     // 图鉴排行达成x
            {
                UnlockAvatar_HandbookRank temp = new UnlockAvatar_HandbookRank(data);
                unlock_HandbookRank.Add(temp);
            }
            else if(data.UnlockType == (int)UnlockType.Unlock_LevelRank)    // 等级排行达成x
            {
                UnlockAvatar_LevelRank temp = new UnlockAvatar_LevelRank(data);
                unlock_LevelRank.Add(temp);
            }
            else if(data.UnlockType == (int)UnlockType.Unlock_FriendCount)      // 好友量达成x
            {
                UnlockAvatar_FriendCount temp = new UnlockAvatar_FriendCount(data);
                unlock_FriendCount.Add(temp);
            }
            else if(data.UnlockType == (int)UnlockType.Unlock_TaskStartCount)   // 任务星数到达x
            {
                UnlockAvatar_TaskStartCount temp = new UnlockAvatar_TaskStartCount(data); ;
                unlock_TaskStarCount.Add(temp);
            }
            else if(data.UnlockType == (int)UnlockType.Unlock_TrophyCount)      // 奖杯数达到x
            {
                UnlockAvatar_TrophyCount temp = new UnlockAvatar_TrophyCount(data);
                unlock_TrophyCount.Add(temp);
            }
        }
    }

    /// <summary>
    /// 初始化已选中标记
    /// </summary>
    static void InitializeSelectedTag()
    {
        // Marks the player's current avatar id and frame id as selected. Ids that are not in the
        // tables are ignored, and no other item's flag is cleared.
        SelecteAvatar(PlayerModel.Data.AvatarID, true);
        SelecteFrame(PlayerModel.Data.AvatarBoxID, true);
    }

    #region 响应解锁条件的事件
    
    private static void Response_TitorialIndexChanged()
    {
        // Only the completed UnlockingPlunder tutorial section counts as finishing the guide;
        // while it is incomplete, tutorial loads send nothing.
        if(Universal.Tutorial.TutorialModel.IsTutorialComplete(TutorialSection.UnlockingPlunder))
        {
            RequestServerRecord(CheckUnlock_CompleteGuide());
        }
    }


    /// <summary>
    /// Each handler re-checks just the queue for its own condition and forwards the result. The
    /// event argument (league id, handbook data, VIP level, star change) is not used.
    /// </summary>
    private static void Response_JoinLeague(int league)
    {
        RequestServerRecord(CheckUnlock_JoinLeague());
    }


    private static void Response_LevelChanged()
    {
        RequestServerRecord(CheckUnlock_Level());
    }


    private static void Response_UnlockOneHandbook(Handbook_IdData data)
    {
        RequestServerRecord(CheckUnlock_Hanbook());
    }


    private static void Response_VIPLevelChanged(int obj)
    {
        RequestServerRecord(CheckUnlock_VIP());
    }


    private static void Response_RefreshRank(RANK_TYPE type)
    {
        // Maps each rank type to a queue: Monster to fighting rank, Level to level rank, Sign to
        // handbook rank and Task to task rank. Any other rank type triggers no check.
        if(type == RANK_TYPE.Monster)
        {
            RequestServerRecord(CheckUnlock_FightingRank());
        }
        else if(type == RANK_TYPE.Level)
        {
            RequestServerRecord(CheckUnlock_LevelRank());
        }
        else if(type == RANK_TYPE.Sign)
        {
            RequestServerRecord(CheckUnlock_HandbookRank());
        }
        else if(type == RANK_TYPE.Task)
        {
            RequestServerRecord(CheckUnlock_TaskRank());
        }
    }


    private static void Response_FriendListCountChanged()
    {
        RequestServerRecord(CheckUnlock_FriendCount());
    }


    private static void Response_TaskStarCountChanged(int changeCount)
    {
        RequestServerRecord(CheckUnlock_TaskStartCount());
    }


    private static void Response_TrophyCountChanged()
    {
        RequestServerRecord(CheckUnlock_TrophyCount());
    }


    #endregion

    /// <summary>
    /// 检查解锁状态
    /// </summary>
    static void CheckUnlock()
    {
        // Checks all thirteen queues in enum order and gathers every request into one list.
        // RequestServerRecord sends nothing if that list ends up empty.
        List<Avatar_request> requestRecord = new List<Avatar_request>();
        requestRecord.AddRange(CheckUnlock_Default());
        requestRecord.AddRange(CheckUnlock_CompleteGuide());
        requestRecord.AddRange(CheckUnlock_JoinLeague());
        requestRecord.AddRange(CheckUnlock_Level());
        requestRecord.AddRange(CheckUnlock_Hanbook());
        requestRecord.AddRange(CheckUnlock_VIP());
        requestRecord.AddRange(CheckUnlock_FightingRank());
        requestRecord.AddRange(CheckUnlock_TaskRank());
        requestRecord.AddRange(CheckUnlock_HandbookRank());
        requestRecord.AddRange(CheckUnlock_LevelRank());
        requestRecord.AddRange(CheckUnlock_FriendCount());
        requestRecord.AddRange(CheckUnlock_TaskStartCount());
        requestRecord.AddRange(CheckUnlock_TrophyCount());

        RequestServerRecord(requestRecord);
    }

    #region 解锁条件判定
    /// <summary>
    /// 类型1：默认解锁，无条件
    /// </summary>
    private static List<Avatar_request> CheckUnlock_Default()
    {
        List<Avatar_request> temp = new List<Avatar_request>();
        // Every check method follows this pattern. An entry whose CanRefreshCurrentCount is true
        // refreshes its count and always produces a request, so progress is reported even before
        // the item unlocks. An entry that is still locked stays queued and is checked again next
        // time.
        for (int i = 0; i < unlock_Default.Count; i++)
        {
            if (unlock_Default[i].CanRefreshCurrentCount)
            {
                unlock_Default[i].RefreshCurrentCount();                // 更新数量
                temp.Add(BuildRequestData(unlock_Default[i].avatarData));// 登记服务器数据

                if (unlock_Default[i].avatarData.IsUnlocked)
                {
                    unlock_Default.RemoveAt(i);                         // 从队列中移除
                    // Stepping i back after RemoveAt makes the loop revisit the same index, which
                    // now holds the next entry. With [A,B,C] and A unlocked at i=0: A is removed,
                    // i becomes -1, and the increment brings it back to 0, so B is checked rather
                    // than skipped.
                    i--;
                }
            }
        }

        return temp;
    }


    /// <summary>
    /// 类型2：完成新手引导
    /// </summary>
    private static List<Avatar_request> CheckUnlock_CompleteGuide()
    {
        List<Avatar_request> temp = new List<Avatar_request>();
        // Runs from Response_TitorialIndexChanged once the required tutorial section is complete,
        // and from CheckUnlock.
        for (int i = 0; i < unlock_CompleteGuide.Count; i++)
        {
            if (unlock_CompleteGuide[i].CanRefreshCurrentCount)
            {
                unlock_CompleteGuide[i].RefreshCurrentCount();                // 更新数量
                temp.Add(BuildRequestData(unlock_CompleteGuide[i].avatarData));// 登记服务器数据

                if (unlock_CompleteGuide[i].avatarData.IsUnlocked)
                {
                    unlock_CompleteGuide.RemoveAt(i);                         // 从队列中移除
                    i--;
                }
            }
        }

        return temp;
    }


    /// <summary>
    /// 类型3：加入公会
    /// </summary>
    private static List<Avatar_request> CheckUnlock_JoinLeague()
    {
        List<Avatar_request> temp = new List<Avatar_request>();
        // Runs from Response_JoinLeague and from CheckUnlock.
        for (int i = 0; i < unlock_JoinLeague.Count; i++)
        {
            if (unlock_JoinLeague[i].CanRefreshCurrentCount)
            {
                unlock_JoinLeague[i].RefreshCurrentCount();                // 更新数量
                temp.Add(BuildRequestData(unlock_JoinLeague[i].avatarData));// 登记服务器数据
                
                if (unlock_JoinLeague[i].avatarData.IsUnlocked)
                {
                    unlock_JoinLeague.RemoveAt(i);                         // 从队列中移除
                    i--;
                }
            }
        }

        return temp;
    }


    /// <summary>
    /// 类型4：等级达成X
    /// </summary>
    private static List<Avatar_request> CheckUnlock_Level()
    {
        List<Avatar_request> temp = new List<Avatar_request>();
        // Runs whenever the player's level changes, and from CheckUnlock.
        for (int i = 0; i < unlock_Level.Count; i++)
        {
            if (unlock_Level[i].CanRefreshCurrentCount)
            {
                unlock_Level[i].RefreshCurrentCount();                // 更新数量
                temp.Add(BuildRequestData(unlock_Level[i].avatarData));// 登记服务器数据
                
                if (unlock_Level[i].avatarData.IsUnlocked)
                {
                    unlock_Level.RemoveAt(i);                         // 从队列中移除
                    i--;
                }
            }
        }

        return temp;
    }


    /// <summary>
    /// 类型5：图鉴解锁
    /// </summary>
    private static List<Avatar_request> CheckUnlock_Hanbook()
    {
        List<Avatar_request> temp = new List<Avatar_request>();
        // Runs each time a handbook entry is unlocked, and from CheckUnlock.
        for (int i = 0; i < unlock_Handbook.Count; i++)
        {
            if (unlock_Handbook[i].CanRefreshCurrentCount)
            {
                unlock_Handbook[i].RefreshCurrentCount();                // 更新数量
                temp.Add(BuildRequestData(unlock_Handbook[i].avatarData));// 登记服务器数据
                
                if (unlock_Handbook[i].avatarData.IsUnlocked)
                {
                    unlock_Handbook.RemoveAt(i);                         // 从队列中移除
                    i--;
                }
            }
        }

        return temp;
    }


    /// <summary>
    /// 类型6：VIP到达X
    /// </summary>
    private static List<Avatar_request> CheckUnlock_VIP()
    {
        List<Avatar_request> temp = new List<Avatar_request>();
        // Runs when the VIP level changes, and from CheckUnlock.
        for (int i = 0; i < unlock_VIP.Count; i++)
        {
            if (unlock_VIP[i].CanRefreshCurrentCount)
            {
                unlock_VIP[i].RefreshCurrentCount();                // 更新数量
                temp.Add(BuildRequestData(unlock_VIP[i].avatarData));// 登记服务器数据
                
                if (unlock_VIP[i].avatarData.IsUnlocked)
                {
                    unlock_VIP.RemoveAt(i);                         // 从队列中移除
                    i--;
                }
            }
        }

        return temp;
    }


    /// <summary>
    /// 类型7：战力排名达成X
    /// </summary>
    private static List<Avatar_request> CheckUnlock_FightingRank()
    {
        List<Avatar_request> temp = new List<Avatar_request>();
        // Runs when the Monster leaderboard refreshes, and from CheckUnlock.
        for (int i = 0; i < unlock_FightingRank.Count; i++)
        {
            if (unlock_FightingRank[i].CanRefreshCurrentCount)
            {
                unlock_FightingRank[i].RefreshCurrentCount();                // 更新数量
                temp.Add(BuildRequestData(unlock_FightingRank[i].avatarData));// 登记服务器数据

                if (unlock_FightingRank[i].avatarData.IsUnlocked)
                {
                    unlock_FightingRank.RemoveAt(i);                         // 从队列中移除
                    i--;
                }
            }
        }

        return temp;
    }


    /// <summary>
    /// 类型8：任务排行达成x
    /// </summary>
    private static List<Avatar_request> CheckUnlock_TaskRank()
    {
        List<Avatar_request> temp = new List<Avatar_request>();
        // Runs when the Task leaderboard refreshes, and from CheckUnlock.
        for (int i = 0; i < unlock_TaskRank.Count; i++)
        {
            if (unlock_TaskRank[i].CanRefreshCurrentCount)
            {
                unlock_TaskRank[i].RefreshCurrentCount();                // 更新数量
                temp.Add(BuildRequestData(unlock_TaskRank[i].avatarData));// 登记服务器数据

                if (unlock_TaskRank[i].avatarData.IsUnlocked)
                {
                    unlock_TaskRank.RemoveAt(i);                         // 从队列中移除
                    i--;
                }
            }
        }

        return temp;
    }


    /// <summary>
    /// 类型9：图鉴排行达成x
    /// </summary>
    private static List<Avatar_request> CheckUnlock_HandbookRank()
    {
        List<Avatar_request> temp = new List<Avatar_request>();
        // Runs when the Sign leaderboard refreshes, and from CheckUnlock.
        for (int i = 0; i < unlock_HandbookRank.Count; i++)
        {
            if (unlock_HandbookRank[i].CanRefreshCurrentCount)
            {
                unlock_HandbookRank[i].RefreshCurrentCount();                // 更新数量
                temp.Add(BuildRequestData(unlock_HandbookRank[i].avatarData));// 登记服务器数据
                
                if (unlock_HandbookRank[i].avatarData.IsUnlocked)
                {
                    unlock_HandbookRank.RemoveAt(i);                         // 从队列中移除
                    i--;
                }
            }
        }

        return temp;
    }


    /// <summary>
    /// 类型10：等级排行达成X
    /// </summary>
    private static List<Avatar_request> CheckUnlock_LevelRank()
    {
        List<Avatar_request> temp = new List<Avatar_request>();
        // Runs when the Level leaderboard refreshes, and from CheckUnlock.
        for (int i = 0; i < unlock_LevelRank.Count; i++)
        {
            if (unlock_LevelRank[i].CanRefreshCurrentCount)
            {
                unlock_LevelRank[i].RefreshCurrentCount();                // 更新数量
                temp.Add(BuildRequestData(unlock_LevelRank[i].avatarData));// 登记服务器数据
                
                if (unlock_LevelRank[i].avatarData.IsUnlocked)
                {
                    unlock_LevelRank.RemoveAt(i);                         // 从队列中移除
                    i--;
                }
            }
        }

        return temp;
    }


    /// <summary>
    /// 类型11：好友量达成x
    /// </summary>
    private static List<Avatar_request> CheckUnlock_FriendCount()
    {
        List<Avatar_request> temp = new List<Avatar_request>();
        // Runs when the friend count changes, and from CheckUnlock.
        for (int i = 0; i < unlock_FriendCount.Count; i++)
        {
            if (unlock_FriendCount[i].CanRefreshCurrentCount)
            {
                unlock_FriendCount[i].RefreshCurrentCount();                // 更新数量
                temp.Add(BuildRequestData(unlock_FriendCount[i].avatarData));// 登记服务器数据
                
                if (unlock_FriendCount[i].avatarData.IsUnlocked)
                {
                    unlock_FriendCount.RemoveAt(i);                         // 从队列中移除
                    i--;
                }
            }
        }

        return temp;
    }

    /// <summary>
    /// 类型12：任务星数到达x
    /// </summary>
    private static List<Avatar_request> CheckUnlock_TaskStartCount()
    {
        List<Avatar_request> temp = new List<Avatar_request>();
        // Runs when the task star count changes (the change amount is not used), and from
        // CheckUnlock.
        for (int i = 0; i < unlock_TaskStarCount.Count; i++)
        {
            if (unlock_TaskStarCount[i].CanRefreshCurrentCount)
            {
                unlock_TaskStarCount[i].RefreshCurrentCount();                // 更新数量
                temp.Add(BuildRequestData(unlock_TaskStarCount[i].avatarData));// 登记服务器数据

                if (unlock_TaskStarCount[i].avatarData.IsUnlocked)
                {
                    unlock_TaskStarCount.RemoveAt(i);                         // 从队列中移除
                    i--;
                }
            }
        }

        return temp;
    }

    /// <summary>
    /// 类型13：奖杯数达到x
    /// </summary>
    private static List<Avatar_request> CheckUnlock_TrophyCount()
    {
        List<Avatar_request> temp = new List<Avatar_request>();
        // Runs when the trophy count changes, and from CheckUnlock.
        for (int i = 0; i < unlock_TrophyCount.Count; i++)
        {
            if (unlock_TrophyCount[i].CanRefreshCurrentCount)
            {
                unlock_TrophyCount[i].RefreshCurrentCount();                // 更新数量
                temp.Add(BuildRequestData(unlock_TrophyCount[i].avatarData));// 登记服务器数据

                if (unlock_TrophyCount[i].avatarData.IsUnlocked)
                {
                    unlock_TrophyCount.RemoveAt(i);                         // 从队列中移除
                    i--;
                }
            }
        }

        return temp;
    }
    #endregion

    /// <summary>
    /// 生成解锁请求
    /// </summary>
    static Avatar_request BuildRequestData(AvatarData data)
    {
        // The request mirrors the item's current state: id, count and unlock flag go into an
        // Icon_data, with the int values cast to uint. Type separates head icons (IsAvatar true)
        // from frames.
        Avatar_request temp = new Avatar_request();
        Icon_data record = new Icon_data();
        record.Id = (uint)data.ID;
        record.Count = (uint)data.CurrentCount;
        record.FinishFlag = data.IsUnlocked;
        temp.Data = record;
        temp.Type = data.IsAvatar ? ICON_TYPE.Icon : ICON_TYPE.Frame;

        return temp;
    }


    /// <summary>
    /// 向服务器发送解锁记录
    /// </summary>
    static void RequestServerRecord(List<Avatar_request> requestList)
    {
        // 记录解锁的item
        foreach(Avatar_request data in requestList)
        {
            // Only finished items go into the animation sets. The id is looked up in HeadDic or
            // FrameDic according to its type, so it must exist there or the indexer throws
            // KeyNotFoundException. An id that is already in a set is not added again.
            if(data.Data.FinishFlag)
            {
                if(data.Type == ICON_TYPE.Icon)
                {
                    if(!avatarAnimationDic.ContainsKey((int)data.Data.Id))
                        avatarAnimationDic.Add((int)data.Data.Id, HeadDic[(int)data.Data.Id]);
                }
                else if(data.Type == ICON_TYPE.Frame)
                {
                    if (!frameAnimationDic.ContainsKey((int)data.Data.Id))
                        frameAnimationDic.Add((int)data.Data.Id, FrameDic[(int)data.Data.Id]);
                }
            }
        }

        // Every request is sent in one Avatar_event through NetMgr.CacheSend, whether its item is
        // finished or still in progress. An empty list sends no message.
        if (requestList.Count > 0)
        {
            Avatar_event newEvent = new Avatar_event();
            newEvent.List.AddRange(requestList);
            NetMgr.CacheSend(NetAPIDef.eCTS_GAMESER_AVATAR_EVENT, newEvent);
        }
    }


    #endregion
}
