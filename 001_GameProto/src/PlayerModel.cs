/*
 * Holds the player's profile, currencies, level, VIP state, action power and month cards in a
 * single PlayerData instance, which is reached through the static PlayerModel. At startup it is
 * filled either from a server reply (LoadGameDataFromServer) or from the local cache tables
 * (LoadGameDataFromCache). Both paths read constant-table values first and then write backing
 * fields directly, so no change events fire while loading. Later changes go through
 * PlayerModel.ChangePlayerData, which picks a setter per PlayerDataType. The setters raise the
 * per-value events, run the level-up loops for experience and VIP score, and drive the action
 * power recovery timer through TimerMgr.
 */
using System;
using System.Collections.Generic;
using System.Data;
using UnityEngine;

/// <summary>
/// Instance state behind PlayerModel.Data. The loaders write fields directly, while the public
/// setters also notify listeners and keep derived values (level, VIP level, AP timer, ceilings) in
/// step.
/// </summary>
public class PlayerData
{
    #region 经常发生变化的变量事件监听
    /// <summary>
    /// The currency events pass the signed difference between new and old value (gold going from
    /// 500 to 450 passes -50). The ceiling, action power, VIP and name events pass the new value
    /// instead. These are plain delegate fields, not events, so any holder of the instance can
    /// replace or invoke them.
    /// </summary>
    public Action<int> Event_GoldChange;
    public Action<int> Event_GoldCeilingChanged;
    public Action<int> Event_StoneChange;
    public Action<int> Event_StoneCeilingChanged;
    public Action<int> Event_DiamondChange;
    public Action<int> Event_ActionPowerChanged;
    public Action<int> Event_VIPLevelChange;
    public Action<int> Event_VIPScoreChange;
    public Action<string> Event_UserNameChange;
    /// <summary>
    /// 玩家等级变化
    /// </summary>
    public event Action Event_LevelChanged;
    /// <summary>
    /// 奖杯数量变化
    /// </summary>
    public event Action Event_TrophyCountChanged;
    /// <summary>
    /// 玩家头像或者头像框变化
    /// </summary>
    public event Action Event_AvatarDataChanged;
    /// <summary>
    /// 玩家任务星星进度
    /// </summary>
    public event Action<int> Event_TaskStarCountChanged;
    /// <summary>
    /// 玩家社团ID发生变化
    /// </summary>
    public event Action<int> Event_LeagueIDChenged;
    #endregion
    #region  变量定义
    #region 厉害用属性公开的数据
    public AccountData Account
    {
        get { return account; }
    }
    /// <summary>
    /// account stays null until InitializeAccountData runs, so reading UserID before then throws a
    /// NullReferenceException.
    /// </summary>
    public int UserID
    {
        get { return account.userID; } 
    }
    public int AvatarID
    {
        get { return avatarID; }
    }
    public int AvatarBoxID
    {
        get { return avatarBoxID; }
    }
    public int VipLevel
    {
        get { return vipLevel; }
    }
    public int Level
    {
        get { return level; }
    }
    public int StoneCeiling
    {
        get { return stoneCeiling; }
        // Changing the ceiling does not touch CurrentStone. An amount already above a lowered
        // ceiling stays as it is; only later increases in PlayerModel are checked against the new
        // value.
        set
        {
            stoneCeiling = value;
            if (Event_StoneCeilingChanged != null)
            {
                Event_StoneCeilingChanged(stoneCeiling);
            }
        }
    }
    public int GoldCeiling
    {
        get { return goldCeiling; }
        set
        {
            goldCeiling = value;
            if (Event_GoldCeilingChanged != null)
            {
                Event_GoldCeilingChanged(goldCeiling);
            }
        }
    }
    /// <summary>
    /// True when at least one card's EndTime is later than the current TimerMgr seconds. An empty
    /// MonthCardDic, or cards that have all expired, give false.
    /// </summary>
    public bool IsMonthCardUser
    {
        get
        {
            foreach (var item in MonthCardDic.Values)
            {
                if (TimerMgr.GetSeconds() < item.EndTime)
                {
                    return true;
                }
            }
            return false;
        }
    }
    /// <summary>
    /// 探访行动力回复倒计时时间(秒)
    /// </summary>
    public int ApRecoverTime
    {
        get { return apRecoverTime; }
    }
    /// <summary>
    /// 探访行动力恢复倒计时时间戳(秒)
    /// </summary>
    public int ApRecoverTimestamp
    {
        get { return apRecoverTimestamp; }
    }
    /// <summary>
    /// AP恢复时间计时器ID
    /// </summary>
    public int ApTimer
    {
        get { return apTimer; }
    }
    #endregion
    #region 需要事件方法公开的数据
    #region 逐渐变化
    /// <summary>
    /// 玩家名
    /// </summary>
    public string UserName
    {
        get { return userName; }
        // Every assignment fires the MODIFY_NAME analytics event, even when the new name equals
        // the old one. PlayerModel.ModifyName filters out unchanged names before assigning.
        set
        {
            userName = value;
            if (Event_UserNameChange != null)
            {
                Event_UserNameChange(userName);
            }
            TDGAModel.UserDefineEvent(SelfEvent.MODIFY_NAME, string.Empty);
        }
    }
    /// <summary>
    /// 玩家金钱
    /// </summary>
    public int CurrentGold
    {
        get { return currentGold; }
        set
        {
            // The difference must be taken before the field is overwritten, because the event
            // reports the change rather than the total.
            var diff = value - currentGold;
            currentGold = value;
            if (Event_GoldChange != null)
            {
                Event_GoldChange(diff);
            }
        }
    }
    /// <summary>
    /// 玩家资源
    /// </summary>
    public int CurrentStone
    {
        get { return currentStone; }
        set
        {
            var diff = value - currentStone;
            currentStone = value;
            if (Event_StoneChange != null)
            {
                Event_StoneChange(diff);
            }
        }
    }
    /// <summary>
    /// 玩家宝石
    /// </summary>
    public int CurrentGem
    {
        get { return currentGem; }
        set
        {
            var diff = value - currentGem;
            currentGem = value;
            if (Event_DiamondChange != null)
            {
                Event_DiamondChange(diff);
            }
        }
    }
    /// <summary>
    /// 当前行动力
    /// </summary>
    public int CurrentAP
    {
        get { return currentAP; }
        // Keeps the recovery timer in step with the new amount. Reaching or passing apCeiling
        // stops any running timer, and dropping below it starts one if none is running.
        set
        {
            currentAP = value;

            if (currentAP >= apCeiling)
            {
                if (TimerMgr.IsTimerOpen(apTimer))
                {
                    TimerMgr.CloseOneTimer(apTimer);
                }
            }
            else if (!TimerMgr.IsTimerOpen(apTimer))
            {
                // A new deadline is only set when no timer is open. Spending AP while recovery is
                // already counting down therefore keeps the existing deadline rather than
                // restarting it.
                apRecoverTimestamp = TimerMgr.GetSeconds() + apRecoverTime;
                OpenAPTimer();
            }

            if (Event_ActionPowerChanged != null)
            {
                // Unlike the currency setters, this passes the new AP total, not the difference.
                Event_ActionPowerChanged(value);
            }
        }
    }
    /// <summary>
    /// AP上限
    /// </summary>
    public int APCeiling
    {
        get { return apCeiling; }
    }
    /// <summary>
    /// 当前经验
    /// </summary>
    public int CurrentExp
    {
        get { return currentExp; }
        set
        {
            // Levels up as many times as the experience allows, subtracting each level's
            // requirement. Example: at level 3 needing 100 and level 4 needing 120, setting 250
            // gives level 4 with 150, then level 5 with 30. Event_LevelChanged and the analytics
            // call fire once per level gained.
            currentExp = value;
            // lastExpData is the final row of the experience table, set by InitializeVIPData. At
            // that level the value is stored without any level check, so the setter needs that
            // initializer to have run.
            if (level < lastExpData.id)
            {
                var tempExp = TableDataMgr.GetSingleRoleExpData(level).exp;
                while (currentExp >= tempExp)
                {
                    currentExp -= tempExp;
                    // The clamp and the break below stop the loop at the table's last level, even
                    // if experience is left over.
                    level = Mathf.Clamp(level + 1, 0, lastExpData.id);
                    tempExp = TableDataMgr.GetSingleRoleExpData(level).exp;
                    if (Event_LevelChanged != null)
                    {
                        Event_LevelChanged();
                    }
					TDGAModel.RecordUserLevel(level);
                    if (level >= lastExpData.id)
                    {
                        break;
                    }
                }
            }
        }
    }
    /// <summary>
    /// 玩家头像和头像框ID
    /// </summary>
    public int AvatarAndAvatarBox
    {
        get { return avatarAndAvatarBox; }
        // The packed value is split by GlobalVariable.DeserializeAvtarAndAvatarFrame into Key
        // (avatar) and Value (frame). The comparisons come before each field is overwritten, so
        // analytics fire only for the part that changed. Event_AvatarDataChanged fires on every
        // assignment.
        set
        {
            avatarAndAvatarBox = value;
            var data = GlobalVariable.DeserializeAvtarAndAvatarFrame(avatarAndAvatarBox);
            if (avatarID != data.Key)
            {
                TDGAModel.UserDefineEvent(SelfEvent.CHANGE_AVATAR, string.Empty);
            }
            avatarID = data.Key;
            if (avatarBoxID != data.Value)
            {
                TDGAModel.UserDefineEvent(SelfEvent.CHANGE_FRAME, string.Empty);
            }
            avatarBoxID = data.Value;
            if (Event_AvatarDataChanged != null)
            {
                Event_AvatarDataChanged();
            }
        }
    }
    /// <summary>
    /// 社团ID
    /// </summary>
    public int LeagueId
    {
        get { return leagueId; }
        set
        {
            leagueId = value; 
            if (Event_LeagueIDChenged != null)
            {
                Event_LeagueIDChenged(leagueId);
            }
        }
    }
    /// <summary>
    /// 玩家vip积分
    /// </summary>
    public int VipScore
    {
        get { return vipScore; }
        set
        {
            // Only a larger value is accepted; equal or smaller values are ignored. Because of
            // this, DecreaseGamePlayerData has no VIPScore case.
            if (vipScore < value)
            {
                vipScore = value;
                if (Event_VIPScoreChange != null)
                {
                    Event_VIPScoreChange(vipScore);
                }
                if (vipLevel < lastVipData.id)
                {

                    // Works like CurrentExp. Example: at VIP 1 needing 50 and VIP 2 needing 200,
                    // setting 260 gives VIP 2 with 210, then VIP 3 with 10. Event_VIPScoreChange
                    // fires once before the loop and again after each subtraction.
                    var tempExp = TableDataMgr.GetSingleVIPData(vipLevel).exp;
                    while (vipScore >= tempExp)
                    {
                        vipScore -= tempExp;
                        if (Event_VIPScoreChange != null)
                        {
                            Event_VIPScoreChange(vipScore);
                        }
                        vipLevel = Mathf.Clamp(vipLevel + 1, 0, lastVipData.id);
                        tempExp = TableDataMgr.GetSingleVIPData(vipLevel).exp;
                        // Runs after vipLevel is raised, so it reads the new level's table row.
                        // Ceilings therefore grow once per level gained.
                        RefreshRelateOfVIP();
                        if (Event_VIPLevelChange != null)
                        {
                            Event_VIPLevelChange(vipLevel);
                        }
                        TDGAModel.UserDefineEvent(SelfEvent.VIP_LEVEL, vipLevel.ToString());
                        if (vipLevel >= lastVipData.id)
                        {
                            break;
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// 玩家修改名字次数
    /// </summary>
    public int ChangeNameCount
    {
        get { return changeNameCount; }
        set
        {
            changeNameCount = value;
        }
    }
    /// <summary>
    /// 玩家离线时间(毫秒)
    /// </summary>
    public int OfflineTime
    {
        get { return offlineTime; }
        set
        {
            offlineTime = value;
        }
    }
    /// <summary>
    /// 玩家奖杯总数
    /// </summary>
    public int TrophyCount
    {
        get { return trophyCount; }
        set
        {
            trophyCount = value;
            if (Event_TrophyCountChanged != null)
            {
                Event_TrophyCountChanged();
            }
        }
    }
    /// <summary>
    /// 玩家头像的url
    /// </summary>
    public string AvatarUrl
    {
        get { return avatarUrl; }
        set
        {
            avatarUrl = value;
        }
    }
    /// <summary>
    /// 任务星
    /// </summary>
    public int TaskStar
    {
        get { return taskStar; }
        set
        {
            // Only an increase is stored. The event receives the number of stars gained, not the
            // total.
            var oldstar = taskStar;
            if (value > taskStar)
            {
                taskStar = value;
                if (Event_TaskStarCountChanged != null)
                {
                    Event_TaskStarCountChanged(taskStar - oldstar);
                }
            }
        }
    }
    #endregion

    #endregion
    #endregion
    #region  方法定义
    /// <summary>
    /// Must run before anything reads UserID.
    /// </summary>
    public void InitializeAccountData(AccountData data)
    {
        account = data;
    }
    /// <summary>
    /// Replaces the whole state from the server protobuf messages. The casts narrow the message
    /// fields to int. Backing fields are written directly, so none of the setter events, level-up
    /// loops or analytics run here.
    /// </summary>
    public void InitializeServerData(int goldCeiling, int stoneCeiling, GameProto.Player_data playerData, GameProto.Essential_data essentialData, GameProto.AP_data apData,uint taskStar)
    {
        // Cleared first because Dictionary.Add throws on a duplicate key, and this method may be
        // called again after an earlier load.
        MonthCardDic.Clear();
        userName = playerData.Name;
        avatarUrl = playerData.UrlIcon;
        avatarAndAvatarBox = (int)playerData.Icon;
        var avatarData = GlobalVariable.DeserializeAvtarAndAvatarFrame(avatarAndAvatarBox);
        avatarID = avatarData.Key;
        avatarBoxID = avatarData.Value;
        vipLevel = (int)playerData.VipLevel;
        leagueId = (int)playerData.AllianceId;
        vipScore = (int)playerData.VipScore;
        changeNameCount = (int)playerData.ChangeNameCount;
        currentGold = (int)essentialData.Coin;
        currentStone = (int)essentialData.Stone;
        currentGem = (int)essentialData.Diamond;
        currentExp = (int)essentialData.Exp;
        level = (int)essentialData.Level;
        trophyCount = (int)essentialData.Trophy;
        offlineTime = (int)essentialData.OfflineTime;
        currentAP = (int)apData.Ap;
        apRecoverTimestamp = (int)apData.NextApTime;
        this.taskStar = (int)taskStar;
        this.goldCeiling = goldCeiling;
        this.stoneCeiling = stoneCeiling;
        // When MonthlyData is null, the player simply has no cards and IsMonthCardUser is false.
        if (playerData.MonthlyData != null)
        {
            foreach (var info in playerData.MonthlyData.CardInfo)
            {
                var data = new MonthCardData(info);
                MonthCardDic.Add(data.ID, data);
            }
        }
        // IDs missing from UserInforModel's lookup tables fall back to 100 for both avatar and
        // frame. The fields' initial values are also 100.
        if (!UserInforModel.HeadDic.ContainsKey(avatarID))
        {
            avatarID = 100;//默认头像
        }
        if (!UserInforModel.FrameDic.ContainsKey(avatarBoxID))
        {
            avatarBoxID = 100;
        }
        // InitializeVIPData must come first, because InitializeAP divides by apRecoverTime and
        // clamps to apCeiling, and both are set there.
        InitializeVIPData();
        InitializeAP();
    }
    /// <summary>
    /// Each row overwrites the same fields, so with several rows the last one wins. With no rows
    /// the previous values stay, but VIP and AP setup still run. Trophy count and offline time are
    /// not read from the cache.
    /// </summary>
    public void InitializeCacheData(DataTable cacheData)
    {
        MonthCardDic.Clear();
        foreach (DataRow item in cacheData.Rows)
        {
            userName = Convert.ToString(item["name"]);
            avatarUrl = Convert.ToString(item["avatar_url"]);
            avatarAndAvatarBox = Convert.ToInt32(item["avatarAndAvatarBox"]);
            var dic = GlobalVariable.DeserializeAvtarAndAvatarFrame(avatarAndAvatarBox);
            avatarID = dic.Key;
            avatarBoxID = dic.Value;
            currentExp = Convert.ToInt32(item["exp"]);
            level = Convert.ToInt32(item["level"]);
            vipScore = Convert.ToInt32(item["vip_exp"]);
            vipLevel = Convert.ToInt32(item["vip_level"]);
            changeNameCount = Convert.ToInt32(item["changNameCount"]);
            leagueId = Convert.ToInt32(item["league_ID"]);
            currentGold = Convert.ToInt32(item["currentGold"]);
            goldCeiling = Convert.ToInt32(item["goldLimit"]);
            currentStone = Convert.ToInt32(item["currentStone"]);
            stoneCeiling = Convert.ToInt32(item["stoneLimit"]);
            currentGem = Convert.ToInt32(item["gem"]);
            currentAP = Convert.ToInt32(item["currentAP"]);
            taskStar = Convert.ToInt32(item["taskStar"]);
            apRecoverTimestamp = Convert.ToInt32(item["timeStamp"]);
        }
        if (!UserInforModel.HeadDic.ContainsKey(avatarID))
        {
            avatarID = 100;
        }
        if (!UserInforModel.FrameDic.ContainsKey(avatarBoxID))
        {
            avatarBoxID = 100;
        }
        InitializeVIPData();
        InitializeAP();
    }
    /// <summary>
    /// Does not clear MonthCardDic. LoadGameDataFromCache calls InitializeCacheData, which clears
    /// it, before calling this. A repeated card_id makes Add throw.
    /// </summary>
    public void InitializeMonthCardDataFromCache(DataTable cacheData)
    {
        foreach (DataRow item in cacheData.Rows)
        {
            int monthcardID = Convert.ToInt32(item["card_id"]);
            int monthcardEndTime = Convert.ToInt32(item["card_time"]);
            MonthCardData data = new MonthCardData(monthcardID, monthcardEndTime);
            MonthCardDic.Add(data.ID, data);
        }
    }
    /// <summary>
    /// Credits AP that recovered while the game was not running. A timestamp of 0 means no recovery
    /// was pending, and then nothing changes.
    /// </summary>
    private void InitializeAP()
    {
        if (apRecoverTimestamp != 0)
        {
            int add = 0;
            if (TimerMgr.GetSeconds() >= apRecoverTimestamp)
            {
                // Counts the tick that was due at the timestamp, plus one for each full period
                // after it. Example: now 1000, timestamp 900, period 60 gives (100 / 60) + 1 = 2
                // points, and the next deadline becomes 900 + 120 = 1020.
                add = (TimerMgr.GetSeconds() - apRecoverTimestamp) / apRecoverTime + 1;
                apRecoverTimestamp += apRecoverTime * add;
            }
            // The clamp keeps offline recovery from exceeding apCeiling.
            currentAP = Mathf.Clamp(currentAP + add, 0, apCeiling);
            if (currentAP < apCeiling)
            {
                OpenAPTimer();
            }
            else
            {
                // A full bar has no pending recovery, and 0 is the value this class treats as "no
                // deadline".
                apRecoverTimestamp = 0;
            }
        }
    }
    /// <summary>
    /// Caches the last rows of the VIP and experience tables as the level caps used by the setters.
    /// It also loads AP ceiling and period for the current VIP level. An empty table would make the
    /// index -1 and throw.
    /// </summary>
    private void InitializeVIPData()
    {
        var datas = TableDataMgr.GetAllVIPDatas(false);
        lastVipData = datas[datas.Count - 1];
        var expDatas = TableDataMgr.GetAllRoleExpDatas(false);
        lastExpData = expDatas[expDatas.Count - 1];
        var tableData = TableDataMgr.GetSingleVIPData(vipLevel);
        apCeiling = tableData.apLimit;
        apRecoverTime = tableData.apRecoverTime;
    }
    /// <summary>
    /// Called once per VIP level gained. It reloads AP limits for the new level and adds that
    /// level's resourcesLimit to both currency ceilings, raising both ceiling events.
    /// </summary>
    private void RefreshRelateOfVIP()
    {
        var tableData = TableDataMgr.GetSingleVIPData(vipLevel);
        apCeiling = tableData.apLimit;
        apRecoverTime = tableData.apRecoverTime;
        goldCeiling+=tableData.resourcesLimit;
        stoneCeiling+=tableData.resourcesLimit;
        if (Event_StoneCeilingChanged != null)
        {
            Event_StoneCeilingChanged(stoneCeiling);
        }
        if (Event_GoldCeilingChanged != null)
        {
            Event_GoldCeilingChanged(goldCeiling);
        }
        //修正AP缺失
        if (currentAP < apCeiling&&!TimerMgr.IsTimerOpen(apTimer))
        {
            apRecoverTimestamp = TimerMgr.GetSeconds()+apRecoverTime;
            OpenAPTimer();
        }
    }
    private void OpenAPTimer()
    {
        // The delay is computed from apRecoverTimestamp, so callers set the timestamp first.
        // apTimer is overwritten with the new timer's ID.
        apTimer = TimerMgr.OpenOneTimerWithSecond(apRecoverTimestamp - TimerMgr.GetSeconds(),
            CallBack_APTimerOver, null, false);
    }
    /// <summary>
    /// Fires when one recovery period ends. It adds a single AP point, notifies listeners with the
    /// new total, and schedules the next period only while AP is still below apCeiling.
    /// </summary>
    private void CallBack_APTimerOver(object callbackObj)
    {
        // Reset so the state reads "no deadline" if the bar is now full. The branch below sets a
        // new deadline otherwise.
        apRecoverTimestamp = 0;
        currentAP++;
        if (Event_ActionPowerChanged != null)
        {
            Event_ActionPowerChanged(currentAP);
        }
        if (currentAP < apCeiling)
        {
            apRecoverTimestamp = TimerMgr.GetSeconds() + apRecoverTime;
            OpenAPTimer();
        }
    }
    #endregion
    #region 变量
    /// <summary>
    /// 账号数据
    /// </summary>
    private AccountData account;
    /// <summary>
    /// 当前金钱
    /// </summary>
    private int currentGold;
    /// <summary>
    /// 当前金钱上限
    /// </summary>
    private int goldCeiling;
    /// <summary>
    /// 当前资源
    /// </summary>
    private int currentStone;
    /// <summary>
    /// 当前资源上限
    /// </summary>
    private int stoneCeiling;
    /// <summary>
    /// 当前宝石
    /// </summary>
    private int currentGem;
    /// <summary>
    /// 当前AP
    /// </summary>
    private int currentAP;
    /// <summary>
    /// AP上限
    /// </summary>
    private int apCeiling;
    /// <summary>
    /// 当前等级
    /// </summary>
    private int level;
    /// <summary>
    /// 当前经验
    /// </summary>
    private int currentExp;
    /// <summary>
    /// VIP等级
    /// </summary>
    private int vipLevel;
    /// <summary>
    /// 社团ID
    /// </summary>
    private int leagueId;
    /// <summary>
    /// VIP积分
    /// </summary>
    private int vipScore;
    /// <summary>
    /// 已修改玩家名的次数
    /// </summary>
    private int changeNameCount;
    /// <summary>
    /// 离线时间(以毫秒计算)
    /// </summary>
    private int offlineTime;
    /// <summary>
    /// 奖杯数量
    /// </summary>
    private int trophyCount;
    /// <summary>
    /// 任务星数量
    /// </summary>
    private int taskStar;
    /// <summary>
    /// 探访行动力的倒计时
    /// </summary>
    private int apTimer;
    /// <summary>
    /// 探访行动力恢复的CD(单位：秒)
    /// </summary>
    private int apRecoverTime;
    /// <summary>
    /// 探访行动力恢复的时间戳(单位：秒)
    /// </summary>
    private int apRecoverTimestamp;
    /// <summary>
    /// 月卡数据
    /// </summary>
    public Dictionary<int, MonthCardData> MonthCardDic = new Dictionary<int, MonthCardData>();
    /// <summary>
    /// 玩家名
    /// </summary>
    private string userName = string.Empty;
    /// <summary>
    /// 玩家头像的Url
    /// </summary>
    private string avatarUrl = string.Empty;
    /// <summary>
    /// 最后一级的vip等级数据
    /// </summary>
    private VIPData lastVipData;
    /// <summary>
    /// 最后一级的玩家经验数据
    /// </summary>
    private RoleExpData lastExpData;
    /// <summary>
    /// 玩家头像和头像框的ID
    /// </summary>
    private int avatarAndAvatarBox = 6553700;
    /// <summary>
    /// 玩家头像ID
    /// </summary>
    private int avatarID = 100;
    /// <summary>
    /// 玩家头像框ID
    /// </summary>
    private int avatarBoxID = 100;
    #endregion
}
/// <summary>
/// A single month card: its ID and the end time in TimerMgr seconds. It is built either from cache
/// columns or from the server's Monthly_card_info.
/// </summary>
public class MonthCardData
{
    public MonthCardData(int id, int endTime)
    {
        this.id = id;
        this.endTime = endTime;
    }
    /// <summary>
    /// 月卡的ID
    /// </summary>
    public int ID
    {
        get { return id; }
        set { id = value; }
    }

    /// <summary>
    /// 月卡的截止时间(秒)
    /// </summary>
    public int EndTime
    {
        get { return endTime; }
        set { endTime = value; }
    }
    public MonthCardData(GameProto.Monthly_card_info info)
    {
        id = (int)info.Id;
        endTime = (int)info.EndTime;
    }
    private int id;
    private int endTime;
}
/// <summary>
/// Static entry point over one PlayerData. It loads constant-table values, starts the loading
/// paths, and turns typed change requests into setter calls and network messages.
/// </summary>
public static class PlayerModel
{
    #region 变量
    /// <summary>
    /// 配置表中读取的怪物上限
    /// </summary>
    static private int monsterLimit;
    /// <summary>
    /// These are IDs passed to TableDataMgr.GetSingleConstValue by InitializeTableData.
    /// </summary>
    private const int Active_Monster_Limit = 101;
    private const int Physical_Recovery_Time = 402;
    private const int Physical_Recovery_Value = 403;

    /// <summary>
    /// 每次购买消耗的钻石数
    /// </summary>
    static private int physicalDiamond;
    static private int Physical_Diamond_Deal = 405;
    /// <summary>
    /// 改名的钻石消耗
    /// </summary>
    static private int modifyNameExpand;
    static private int ModifyName_Expend = 1301;
    /// <summary>
    /// 任务星的总数
    /// </summary>
    static private int totalTaskStar;
    static private int Total_Task_Star_Count = 805;
    /// <summary>
    /// The only PlayerData instance. Both load paths write into it rather than replacing it, so
    /// listeners attached to its events stay attached across reloads.
    /// </summary>
    static PlayerData data = new PlayerData();
    #endregion
    #region 方法
    #region  事件
    /// <summary>
    /// 资源变化事件
    /// </summary>
    public static event Action<PlayerDataType, int> Event_CurrencyChange;
    /// <summary>
    /// 任务星变化事件
    /// </summary>
    public static event Action Event_TaskStarChange;
    #endregion
    #region 属性
    public static int MonsterLimit
    {
        get { return monsterLimit; }
    }
    /// <summary>
    /// 补充探访体力的钻石上限
    /// </summary>
    public static int PhysicalDiamond
    {
        get { return physicalDiamond; }
    }
    public static int ModifyNameExpand
    {
        get { return modifyNameExpand; }
    }
    /// <summary>
    /// 任务星总数
    /// </summary>
    public static int TotalTaskStar
    {
        get { return totalTaskStar; }
    }
    public static PlayerData Data
    {
        get { return data; }
    }
    #endregion
    public static void InitializeAccountData(AccountData accountData)
    {
        data.InitializeAccountData(accountData);
    }
    /// <summary>
    /// Goes through the TrophyCount setter, so Event_TrophyCountChanged fires.
    /// </summary>
    public static void UpdateTrophyMount(int trophy)
    {
        data.TrophyCount = trophy;
    }
    /// <summary>
    /// 从服务端请求到玩家数据时，进行初始化。
    /// </summary>
    public static void LoadGameDataFromServer(int goldCeiling, int stoneCeiling, GameProto.Player_data playerData, GameProto.Essential_data essentialData, GameProto.AP_data apData,uint taskStar)
    {
        // The constant values are read before the player data, so the cost and limit properties
        // are ready once loading returns.
        InitializeTableData();
        data.InitializeServerData(goldCeiling, stoneCeiling, playerData, essentialData, apData,taskStar);
    }
    /// <summary>
    /// 从请求缓存，从服务端获取数据前，进行初始化
    /// </summary>
    public static void LoadGameDataFromCache()
    {
        InitializeTableData();
        // Both tables are read by name. InitializeCacheData must run before the month card load,
        // because it clears MonthCardDic.
        var cacheData = LocalCache.LoadTable("user_data");
        var monthCardData = LocalCache.LoadTable("month_card_data");

        data.InitializeCacheData(cacheData);
        data.InitializeMonthCardDataFromCache(monthCardData);
    }
    /// <summary>
    /// 玩家数据发生变化(先改变数据，再发送协议)。
    /// </summary>
    /// <param name="dataType">变化的类型(资源,金钱,宝石,经验)</param>
    /// <param name="actType">资产改变方式</param>
    /// <param name="count">变化量</param>
    public static void ChangePlayerDataSendServer(GameProto.MATERIAL_TYPE dataType, GameProto.AFFECT_MATERIAL_TYPE actType, int count)
    {
        // Experience is handled by game state. In MainSceneMode it is applied and sent to the
        // server. In LevelModel it only adds chapter score and sends nothing. In any other state
        // it is dropped.
        if (dataType == GameProto.MATERIAL_TYPE.MaterialExp)
        {
            if (GlobalVariable.GameState == GameState.MainSceneMode)
            {
                ChangePlayerData(PlayerDataType.CurrentExp, count);
                Request_UpdatePlayerData(dataType, actType, count);
            }
            else if (GlobalVariable.GameState == GameState.LevelModel)
            {
                ChapterModel.AddChapterScore(count);
            }
        }
        else
        {
            if (dataType == GameProto.MATERIAL_TYPE.MaterialMoney)
            {
                ChangePlayerData(PlayerDataType.CurrentGold, count);
            }
            else if (dataType == GameProto.MATERIAL_TYPE.MaterialStone)
            {
                ChangePlayerData(PlayerDataType.CurrentStone, count);
            }
            else if (dataType == GameProto.MATERIAL_TYPE.MaterialDiamond)
            {
                ChangePlayerData(PlayerDataType.CurrentGem, count);
            }
            // The message is sent for every non-experience type, including types that had no local
            // change above.
            Request_UpdatePlayerData(dataType, actType, count);
        }
    }
    /// <summary>
    /// A positive count goes to IncreaseGamePlayerData and a negative one to
    /// DecreaseGamePlayerData; zero changes nothing. The event fires first, so listeners hear of
    /// the request even when a ceiling or floor check later rejects it.
    /// </summary>
    public static void ChangePlayerData(PlayerDataType type, int count)
    {
        if (Event_CurrencyChange != null)
        {
            Event_CurrencyChange(type, count);
        }
        if (count > 0)
        {
            IncreaseGamePlayerData(type, count);
        }else if (count<0)
        {
            DecreaseGamePlayerData(type, count);
        }else
        {
            return;
        }
    }
    /// <summary>
    /// 改变头像或者头像框，如果由变化，返回true
    /// </summary>
    /// <param name="avatarID"></param>
    /// <param name="frameID"></param>
    /// <returns></returns>
    public static bool ChangeAvatarOrAvatarFrame(int avatarID, int frameID)
    {
        // The pair is packed into one int and compared with the stored value. Only a real change
        // goes through the setter, which raises the avatar event and analytics.
        var value = GlobalVariable.SerializeAvatarAndAvatarFrame(avatarID, frameID);
        if (value != data.AvatarAndAvatarBox)
        {
            data.AvatarAndAvatarBox = value;
            return true;
        }
        return false;
    }
    /// <summary>
    /// 修改玩家名
    /// </summary>
    /// <param name="name"></param>
    /// <param name="changeCount">如果为true,则会增加用户修改名字的次数</param>
    public static void ModifyName(string name,bool changeCount = true)
    {
        // An unchanged name does nothing: no charge, no count increase and no message.
        if (name != data.UserName)
        {
            data.UserName = name;
            // The check happens before the count is raised, so the rename made while the count is
            // 0 is free. From the next one on, ModifyNameExpand gems are deducted. The deduction
            // is local only; the server learns of it through the PayFlag in the message below.
            if (data.ChangeNameCount >= 1)
            {
                ChangePlayerData(PlayerDataType.CurrentGem, -ModifyNameExpand);
            }
            if (changeCount)
            {
                // With changeCount false, the count stays the same and PayFlag is sent as false.
                data.ChangeNameCount++;
            }
            var employee = new GameProto.Modify_base_info_event();
            employee.Name = name;
            employee.PayFlag = changeCount;
            NetMgr.CacheSend((int)GameProto.C2S_EVENT_DATA.ModifyBaseInfoEvent, employee);
        }
    }

    /// <summary>
    /// 依据货币类型获取货币数量
    /// </summary>
    /// <param name="type">( 1-金钱，2-资源，3-宝石)</param>
    /// <returns></returns>
    public static int GetCurrencyCountByType(int type)
    {
        // Any type other than the three CurrencyType values returns 0. GetCountByCurrencyType
        // below uses the same mapping.
        if (type == (int)CurrencyType.Money)
        {
            return data.CurrentGold;
        }else if (type == (int)CurrencyType.Resource)
        {
            return data.CurrentStone;
        }else if (type == (int)CurrencyType.Diamond)
        {
            return data.CurrentGem;
        }
        else
        {
            return 0;
        }
    }
    /// <summary>
    /// 依据资源类型获取对应资源的图集
    /// </summary>
    /// <param name="type">( 1-金钱，2-资源，3-宝石)</param>
    /// <returns></returns>
    public static Sprite GetSpriteByCurrencyType(int type, string atlasName = "Shop")
    {
        // Sprites are looked up by fixed name in the given atlas, "Shop" by default. An unknown
        // type returns null, so callers must handle a missing icon.
        if (type == (int)CurrencyType.Money)
        {
            return UGUISpriteAtlasMgr.LoadSprite("icon_coin", atlasName);
        }
        else if (type == (int)CurrencyType.Resource)
        {
            return UGUISpriteAtlasMgr.LoadSprite("icon_stone", atlasName);
        }
        else if (type == (int)CurrencyType.Diamond)
        {
            return UGUISpriteAtlasMgr.LoadSprite("icon_diamond", atlasName);
        }
        else
        {
            return null;
        }
    }
    /// <summary>
    /// 依据资源类型获取当前玩家对应资源的数量
    /// </summary>
    /// <param name="type">( 1-金钱，2-资源，3-宝石)</param>
    /// <returns></returns>
    public static int GetCountByCurrencyType(int type)
    {
        if (type == (int)CurrencyType.Money)
        {
            return Data.CurrentGold;
        }
        else if (type == (int)CurrencyType.Resource)
        {
            return Data.CurrentStone;
        }
        else if (type == (int)CurrencyType.Diamond)
        {
            return Data.CurrentGem;
        }
        else
        {
            return 0;
        }
    }
    /// <summary>
    /// 月卡数据发生变化
    /// </summary>
    /// <param name="tableData"></param>
    public static void ChangeMonthCardData(PurchaseData tableData)
    {
        // Owning the card already extends it from its current end time, even if that time has
        // passed. Otherwise the new card runs from now. Example: continueDays 30 adds 30 * 86400 =
        // 2592000 seconds.
        if (data.MonthCardDic.ContainsKey(tableData.id))
        {
            data.MonthCardDic[tableData.id].EndTime += tableData.continueDays * 24 * 60 * 60;
        }else
        {
            var endTime = TimerMgr.GetSeconds() + tableData.continueDays * 24 * 60 * 60;
            var monthinfo = new MonthCardData(tableData.id, endTime);
            data.MonthCardDic.Add(tableData.id, monthinfo);
        }
    }
    #endregion
    #region  内部方法
    private static void InitializeTableData()
    {
        // Each call overwrites the cached constants. Both load paths call this first.
        monsterLimit = TableDataMgr.GetSingleConstValue(Active_Monster_Limit).value;
        physicalDiamond = TableDataMgr.GetSingleConstValue(Physical_Diamond_Deal).value;
        modifyNameExpand = TableDataMgr.GetSingleConstValue(ModifyName_Expend).value;
        totalTaskStar = TableDataMgr.GetSingleConstValue(Total_Task_Star_Count).value;
    }
    /// <summary>
    /// 发送玩家数据变化协议
    /// </summary>
    /// <param name="dataType">改变的资产种类</param>
    /// <param name="actType">资产改变方式</param>
    /// <param name="count">加或减</param>
    private static void Request_UpdatePlayerData(GameProto.MATERIAL_TYPE dataType, GameProto.AFFECT_MATERIAL_TYPE actType, int count)
    {
        // Wraps a single Update_material entry in the event's list and queues it through
        // NetMgr.CacheSend.
        var employee = new GameProto.Update_material_event();
        var materialItem = new GameProto.Update_material();
        materialItem.Count = count;
        materialItem.DataType = dataType;
        materialItem.ActType = actType;
        employee.List.Add(materialItem);
        NetMgr.CacheSend((int)GameProto.C2S_EVENT_DATA.SkyUpdatematerial, employee);
    }
    /// <summary>
    /// Applies a positive amount through the matching PlayerData setter, so every event and side
    /// effect of that setter runs.
    /// </summary>
    private static void IncreaseGamePlayerData(PlayerDataType type, int count)
    {
        switch (type)
        {
            case PlayerDataType.CurrentGold:
                // An increase that would pass the ceiling is dropped completely, not capped.
                // Example: gold 900, ceiling 1000, +200 leaves gold at 900.
                if (data.CurrentGold + count > data.GoldCeiling)
                {
                    return;
                }
                data.CurrentGold += count;
                break;
            case PlayerDataType.GoldCeiling:
                data.GoldCeiling += count;
                break;
            case PlayerDataType.CurrentStone:
                if (data.CurrentStone + count > data.StoneCeiling)
                {
                    return;
                }
                data.CurrentStone += count;
                break;
            case PlayerDataType.StoneCeiling:
                data.StoneCeiling += count;
                break;
            case PlayerDataType.CurrentGem:
                // Gems have no ceiling.
                data.CurrentGem += count;
                break;
            case PlayerDataType.CurrentPhysicalStrength:
                // The CurrentAP setter also stops or starts the recovery timer.
                data.CurrentAP += count;
                break;
            case PlayerDataType.CurrentExp:
                data.CurrentExp += count;
                break;
            case PlayerDataType.TrophyMount:
                data.TrophyCount += count;
                // The floor of 0 can set TrophyCount twice, so Event_TrophyCountChanged may fire
                // twice in one call.
                if (data.TrophyCount <= 0)
                {
                    data.TrophyCount = 0;
                }
                break;
            case PlayerDataType.TaskStar:
                // The TaskStar setter raises its own delta event. Event_TaskStarChange here is the
                // static, argument-free notice.
                data.TaskStar += count;
                if (Event_TaskStarChange != null)
                {
                    Event_TaskStarChange();
                }
                break;
            case PlayerDataType.VIPScore:
                data.VipScore += count;
                break;
            default:
                break;

        }
    }
    /// <summary>
    /// Applies a negative amount. Only gold and AP reject a result below zero; trophies are floored
    /// at zero. Types without a case here fall to default and stay the same, including experience,
    /// task stars and VIP score.
    /// </summary>
    private static void DecreaseGamePlayerData(PlayerDataType type, int count)
    {
        switch (type)
        {
            case PlayerDataType.CurrentGold:
                if (data.CurrentGold + count < 0)
                {
                    return;
                }
                data.CurrentGold += count;
                break;
            case PlayerDataType.GoldCeiling:
                data.GoldCeiling += count;
                break;
            case PlayerDataType.CurrentStone:
                data.CurrentStone += count;
                break;
            case PlayerDataType.StoneCeiling:
                data.StoneCeiling += count;
                break;
            case PlayerDataType.CurrentGem:
                data.CurrentGem += count;
                break;
            case PlayerDataType.CurrentPhysicalStrength:
                // Refusing the whole deduction means a cost larger than the current AP takes
                // nothing.
                if (data.CurrentAP + count < 0)
                {
                    return;
                }
                data.CurrentAP += count;
                break;
            case PlayerDataType.PhysicalStrengthCeiling:
                // No change is made for this type.
                break;
            case PlayerDataType.TrophyMount:
                data.TrophyCount += count;
                if (data.TrophyCount <= 0)
                {
                    data.TrophyCount = 0;
                }
                break;
            default:
                break;
        }
    }
    #endregion
}
