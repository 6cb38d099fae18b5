/*
 * Keeps the client-side list of running activities and turns game events into progress, purchases
 * and rewards for them. ActivityTaskUIModel.Init hooks game events once; each map load clears the
 * lists and asks the server for every activity. RequestCallBack wraps each live entry in an
 * ActivityTaskData, whose Init starts a timer that later calls ActivityTimeOver. Diamond gains,
 * chapter wins, plunder results and merges reach MissionAccomplished, which counts locally and
 * reports the delta to the server; server replies replace the stored data and raise
 * Event_OneActivityDataChange. A completed purchase flows through ActivityRechargeSuccess into
 * ReceiveEventReward, which grants items and queues the list that GetRewardAnimation shows.
 */
using System.Collections.Generic;
using Google.Protobuf;
using GameProto;
using UnityEngine;
using com.adjust.sdk;

/// <summary>
/// 活动模块逻辑
/// </summary>
public class ActivityTaskData
{
    /// <summary>
    /// 后台表数据
    /// </summary>
    public Activity_base_data data;

    /// <summary>
    /// 活动生命周期控制计时器
    /// </summary>
    public int activtyLifeTimer;
    /// <summary>
    /// 活动是否是无限时间
    /// </summary>
    public bool infiniteTime;
    /// <summary>
    /// 计时器是否已经停止
    /// </summary>
    bool stopRewardRecord;


    /// <summary>
    /// The parameterless constructor leaves data null, so Init must run before StopRewardRecord,
    /// GetPrice or any model loop reads the entry.
    /// </summary>
    public ActivityTaskData() { }
    /// <summary>
    /// 判断此活动的计时器是否已经停止
    /// </summary>
    public bool StopRewardRecord
    {
        // Only prize-pool activities can stop recording. The result compares PauseTime with the
        // current second: with PauseTime 1000, second 999 gives 1 ≥ 0 and returns false, while
        // second 1001 gives -1 and returns true. Every other activity type always returns false.
        get
        {
            if (this.data.ActivityType == ACTIVITY_TYPE.ActivityPrizePool)
            {
                if (((int)this.data.PrizepoolData.PauseTime - TimerMgr.GetSeconds() >= 0))
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            return false;
        }
    }
    /// <summary>
    /// 活动数据初始化
    /// </summary>
    /// <param name="data"></param>
    public void Init(Activity_base_data data)
    {
        // The timer is started only for a positive remaining time. With EndTime 5000 and now 4900,
        // a 100-second timer fires ActivityLifeTimerFinish carrying OnlyId. An EndTime already
        // past leaves activtyLifeTimer at 0 and infiniteTime false, so such an entry never expires
        // on its own.
        this.data = data;
        if (this.data.EndTime != 0)
        {
            //活动有结束时间
            this.infiniteTime = false;
            //计算活动剩余持续时间
            int time = (int)this.data.EndTime - TimerMgr.GetSeconds();
            if (time > 0)
            {
                //计算时间为0，则不设置剩余活动计时器
                this.activtyLifeTimer = TimerMgr.OpenOneTimerWithSecond(time, ActivityLifeTimerFinish, (int)data.OnlyId);
            }
        }
        else
        {
            //活动没有结束时间
            this.infiniteTime = true;
        }
    }
    /// <summary>
    /// 获取活动价格
    /// </summary>
    /// <returns></returns>
    public string GetPrice()
    {
        // Only Chinese and English have a price. Any other language returns an empty string.
        if (L10NMgr.gameLanguageType == LanguageTypeEnum.Chinese)
        {
            return "￥" + this.data.PriceCn;
        }
        else if (L10NMgr.gameLanguageType == LanguageTypeEnum.English)
        {
            return "$" + this.data.PriceEn;
        }
        return string.Empty;

    }
    /// <summary>
    /// 活动时间结束
    /// </summary>
    /// <param name="callbackObj"></param>
    void ActivityLifeTimerFinish(object callbackObj = null)
    {
        // The callback object is the OnlyId boxed by Init, so the cast to int holds only for
        // timers opened there.
        ActivityTaskUIModel.ActivityTimeOver((int)callbackObj);
    }
}
/// <summary>
/// 活动UI逻辑
/// </summary>
public static class ActivityTaskUIModel
{
    #region 一些成员
    /// <summary>
    /// 购买了一个活动事件
    /// </summary>
    public static System.Action<int> Event_BuyOneActivity;

    /// <summary>
    /// 活动数据改变事件
    /// </summary>
    public static System.Action<int> Event_OneActivityDataChange;

    /// <summary>
    /// 活动时间结束事件
    /// </summary>
    public static System.Action<int> Event_OneActivityTimeOver;

    /// <summary>
    /// 界面是否有活动
    /// </summary>
    public static bool HaveActivity = false;

    /// <summary>
    /// 刷新主界面红点
    /// </summary>
    public static System.Action Event_RefreshMianUIRedDot;

    /// <summary>
    /// Nothing in this class reads or writes this field.
    /// </summary>
    public static Activity_base_data currentChoiceActivity;

    /// <summary>
    /// 是不是弹过红点
    /// </summary>
    public static bool ShowRed = false;
    #endregion

    #region 公共接口函数

    /// <summary>
    /// 所有活动中最长的剩余时间
    /// </summary>
    public static int NearEndTime
    {
        // Only timers still open count. With entries left at 12.7 s and 30.2 s this returns 30,
        // because the cast truncates. Infinite or already-expired entries add nothing, and an
        // empty list returns 0.
        get 
        {
            float timeNumber = 0;
            foreach (var item in allActivityData)
            {
                if (TimerMgr.IsTimerOpen(item.activtyLifeTimer))
                {
                    float remainTime = TimerMgr.GetRemainTimeToFloat(item.activtyLifeTimer);
                    if (timeNumber < remainTime)
                    {
                        timeNumber = remainTime;
                    }
                }
            }
            return (int)timeNumber;
        }
    }

    /// <summary>
    /// 活动模块初始化
    /// </summary>
    public static void Init()
    {
        // Each handler is removed before it is added, so calling Init again never subscribes a
        // handler twice.
        PlayerModel.Data.Event_DiamondChange -= Event_DiamondChange;
        PlayerModel.Data.Event_DiamondChange += Event_DiamondChange;
        ChapterModel.Event_ChapterStateChangeNotice -= Event_ChapterStateChangeNotice;
        ChapterModel.Event_ChapterStateChangeNotice += Event_ChapterStateChangeNotice;
        PlunderInProgressModel.Event_PlunderResult -= Event_PlunderResult;
        PlunderInProgressModel.Event_PlunderResult += Event_PlunderResult;
        MapMgr.Event_MapInitialzeLoadFinish -= Event_MapInitialzeLoadFinish;
        MapMgr.Event_MapInitialzeLoadFinish += Event_MapInitialzeLoadFinish;
        MapMgr.Event_UnLockHighArea -= Event_UnLockHighArea;
        MapMgr.Event_UnLockHighArea += Event_UnLockHighArea;
    }

    static void Event_UnLockHighArea(int obj)
    {
        // The index is stepped back after RemoveAt so the entry that shifts into slot i is checked
        // too. This drops the recharge-area activities whose StepId matches the area reported by
        // the event.
        for (int i = 0; i < ActivityTaskUIModel.allActivityData.Count; i++)
        {
            if (ActivityTaskUIModel.allActivityData[i].data.ActivityType == ACTIVITY_TYPE.ActivityBuyRechargeArea && (int)ActivityTaskUIModel.allActivityData[i].data.StepId == obj)
            {
                ActivityTaskUIModel.allActivityData.RemoveAt(i);
                i--;
            }
        }
    }

    static void Event_MapInitialzeLoadFinish()
    {
        // Clearing the purchase flag here lets a new purchase start after a reload. The lists are
        // emptied before the request, so RequestCallBack rebuilds them from the server alone,
        // without duplicates. Outside MainSceneMode the lists keep their contents and no request
        // is sent.
        startRecharging = false;
        if (GlobalVariable.GameState == GameState.MainSceneMode)
        {
            ActivityTaskUIModel.allActivityData.Clear();
            ActivityTaskUIModel.removeActivityData.Clear();
            ActivityTaskUIModel.SendServerToGetAllActivityData();
        }
    }

    //充值活动
    public static void Event_RechargeOneActivity(Activity_base_data obj)
    {
        // startRecharging lets only one purchase start at a time. ReceiveEventReward and
        // Event_MapInitialzeLoadFinish reset it. int.Parse throws if RechargeCode is not a number.
        // If no product row is found, no purchase starts, yet the flag stays set until one of
        // those resets.
        if (startRecharging == false)
        {
            startRecharging = true;
            ProductIdData data = TableDataMgr.GetSingleProductIdData(int.Parse(obj.RechargeCode));
            if (data != null)
            {
                string id = TableDataMgr.GetSingleProductIdData(int.Parse(obj.RechargeCode)).productId;
                U3DToPlatform.ActivityPurchase((int)obj.OnlyId, id, PlayerModel.Data.Level.ToString(), PlayerModel.Data.UserName);
            }
        }
    }

    /// <summary>
    /// 判断活动奖励中是否包含钻石
    /// </summary>
    /// <returns></returns>
    public static bool DetermineOnlyHasGems(Activity_base_data data)
    {
        // The result is true as soon as any reward has Id 3. ReceiveEventReward pays Id 3 straight
        // into CurrentGem instead of putting it in a ball. An empty reward list returns false.
        for (int i = 0; i < data.RewardDataList.Count; i++)
        {
            if (data.RewardDataList[i].Id == 3)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// 检查充值区域
    /// </summary>
    public static void CheckRechargeArea()
    {
        // This keeps a recharge-area activity only while MapMgr reports its StepId area as
        // unlocked. Stepping i back keeps the shifted element from being skipped.
        for (int i = 0; i < ActivityTaskUIModel.allActivityData.Count; i++)
        {
            if (ActivityTaskUIModel.allActivityData[i].data.ActivityType == ACTIVITY_TYPE.ActivityBuyRechargeArea && MapMgr.IsUnlockHighEndArea((int)ActivityTaskUIModel.allActivityData[i].data.StepId) == false)
            {
                ActivityTaskUIModel.allActivityData.RemoveAt(i);
                i--;
            }
        }
    }
    /// <summary>
    /// Progress is counted only for prize pools of the two merge kinds. The MergrId kind matches
    /// the merged object's id. The MergrLevel kind looks up the object's table level and compares
    /// it to MergeArticleLevel. count is the number merged and becomes the progress amount.
    /// </summary>
    public static void CheckMergeOutput(int id, int count)
    {
        for (int i = 0; i < ActivityTaskUIModel.allActivityData.Count; i++)
        {
            if (ActivityTaskUIModel.allActivityData[i].data.ActivityType == ACTIVITY_TYPE.ActivityPrizePool)
            {
                if (ActivityTaskUIModel.allActivityData[i].data.PrizepoolData.PrizepoolType == ACTIVITY_PRIZE_POOL_TYPE.ActivityPrizePoolMergrId)
                {
                    if (ActivityTaskUIModel.allActivityData[i].data.PrizepoolData.MergeArticleId == id)
                    {
                        ActivityTaskUIModel.MissionAccomplished(ActivityTaskUIModel.allActivityData[i], count);
                    }
                }
                else if (ActivityTaskUIModel.allActivityData[i].data.PrizepoolData.PrizepoolType == ACTIVITY_PRIZE_POOL_TYPE.ActivityPrizePoolMergrLevel)
                {
                    var mapObject = TableDataMgr.GetSingleMapObjectData(id);
                    if (ActivityTaskUIModel.allActivityData[i].data.PrizepoolData.MergeArticleLevel == mapObject.level)
                    {
                        ActivityTaskUIModel.MissionAccomplished(ActivityTaskUIModel.allActivityData[i], count);
                    }
                }
            }
        }

    }
    static void Event_DiamondChange(int obj)
    {
        // Only gains count: a spend passes a value of 0 or less and is ignored. The whole gain is
        // reported as progress for every GetGem prize pool.
        if (obj > 0)
        {
            for (int i = 0; i < ActivityTaskUIModel.allActivityData.Count; i++)
            {
                if (ActivityTaskUIModel.allActivityData[i].data.ActivityType == ACTIVITY_TYPE.ActivityPrizePool)
                {
                    if (ActivityTaskUIModel.allActivityData[i].data.PrizepoolData.PrizepoolType == ACTIVITY_PRIZE_POOL_TYPE.ActivityPrizePoolGetGem)
                    {
                        ActivityTaskUIModel.MissionAccomplished(ActivityTaskUIModel.allActivityData[i], obj);
                    }
                }
            }
        }
    }
    static void Event_ChapterStateChangeNotice(ChapterState obj)
    {
        // Only a successful chapter counts. It adds exactly 1 to each ChallengeSuccess prize pool.
        if (obj == ChapterState.ChapterSuccess)
        {
            for (int i = 0; i < ActivityTaskUIModel.allActivityData.Count; i++)
            {
                if (ActivityTaskUIModel.allActivityData[i].data.ActivityType == ACTIVITY_TYPE.ActivityPrizePool)
                {
                    if (ActivityTaskUIModel.allActivityData[i].data.PrizepoolData.PrizepoolType == ACTIVITY_PRIZE_POOL_TYPE.ActivityPrizePoolChallengeSuccess)
                    {
                        ActivityTaskUIModel.MissionAccomplished(ActivityTaskUIModel.allActivityData[i], 1);
                    }
                }
            }
        }
    }
    static void Event_PlunderResult(int obj)
    {
        // The plunder result value is not inspected. Every result adds 1 to each PlunderWin prize
        // pool.
        for (int i = 0; i < ActivityTaskUIModel.allActivityData.Count; i++)
        {
            if (ActivityTaskUIModel.allActivityData[i].data.ActivityType == ACTIVITY_TYPE.ActivityPrizePool)
            {
                if (ActivityTaskUIModel.allActivityData[i].data.PrizepoolData.PrizepoolType == ACTIVITY_PRIZE_POOL_TYPE.ActivityPrizePoolPlunderWin)
                {
                    ActivityTaskUIModel.MissionAccomplished(ActivityTaskUIModel.allActivityData[i], 1);
                }
            }
        }
    }
    /// <summary>
    /// 活动时间结束，删除活动
    /// </summary>
    /// <param name="onlyId"></param>
    public static void ActivityTimeOver(int onlyId)
    {
        // The expired entry is moved to removeActivityData rather than dropped.
        // ActivityRechargeSuccess can then still pay a purchase that completes after the activity
        // has ended.
        for (int i = 0; i < ActivityTaskUIModel.allActivityData.Count; i++)
        {
            if (ActivityTaskUIModel.allActivityData[i].data.OnlyId == onlyId)
            {
                ActivityTaskUIModel.removeActivityData.Add(ActivityTaskUIModel.allActivityData[i]);
                ActivityTaskUIModel.allActivityData.RemoveAt(i);
                if (Event_OneActivityTimeOver != null)
                {
                    Event_OneActivityTimeOver.Invoke(onlyId);
                }
            }
        }
    }

    /// <summary>
    /// 向服务器请求所有活动数据
    /// </summary>
    public static void SendServerToGetAllActivityData()
    {
        // The request carries the app version number, and RequestCallBack handles the reply.
        Get_all_activity_data_event tempSendToServer = new Get_all_activity_data_event();
        tempSendToServer.VersionNumber = U3DToPlatform.GetAppVersionNumber();
        NetMgr.Send(NetAPIDef.eCTS_GET_ACTIVITY_INFO, tempSendToServer, RequestCallBack);
    }
    /// <summary>
    /// 请求活动数据回调
    /// </summary>
    /// <param name="msgID"></param>
    /// <param name="response"></param>
    /// <param name="isSucceed"></param>
    static void RequestCallBack(int msgID, IMessage response, bool isSucceed)
    {
        // Each reply appends to allActivityData. Only entries still inside their time window are
        // kept, or those with EndTime 0, which means no end. With EndTime 3000 and now 3100 the
        // limit is -100, so that entry is skipped.
        Get_all_activity_data_response realResponse = (Get_all_activity_data_response)response;

        for (int i = 0; i < realResponse.Data.Count; i++)
        {
            //活动在限时活动的范围时间范围内
            int limitTime = (int)realResponse.Data[i].EndTime - TimerMgr.GetSeconds();
            if (limitTime > 0 || realResponse.Data[i].EndTime == 0)
            {
                ActivityTaskData oneActivity = new ActivityTaskData();
                oneActivity.Init(realResponse.Data[i]);
                ActivityTaskUIModel.allActivityData.Add(oneActivity);
            }
        }

        if (ActivityTaskUIModel.allActivityData.Count > 0)
        {
            ActivityTaskUIModel.HaveActivity = true;
        }
        else
        {
            ActivityTaskUIModel.HaveActivity = false;
        }

        // The main-screen red dot is refreshed only on the first reply. After that ShowRed stays
        // true, and later refreshes do not raise the event.
        if (ActivityTaskUIModel.ShowRed == false)
        {
            if (Event_RefreshMianUIRedDot != null)
            {
                Event_RefreshMianUIRedDot.Invoke();
            }
            ActivityTaskUIModel.ShowRed = true;
        }
    }

    /// <summary>
    /// 任务达成
    /// </summary>
    public static void MissionAccomplished(ActivityTaskData data, int mount)
    {
        // The count rises locally at once, while the message carries only the delta. When the
        // server reply arrives, it replaces the whole data record, so the server's count wins.
        // Nothing is recorded once StopRewardRecord is true.
        if (!data.StopRewardRecord)
        {
            data.data.Count += (uint)mount;
            Activity_data_update_event tempSendToServer = new Activity_data_update_event();
            tempSendToServer.OnlyId = data.data.OnlyId;
            tempSendToServer.Count = (uint)mount;
            NetMgr.Send(NetAPIDef.eCTS_UPDATE_ACTIVITY_INFO, tempSendToServer, RequestMissionAccomplishCallBack);
        }

    }
    static void RequestMissionAccomplishCallBack(int msgID, IMessage response, bool isSucceed)
    {
        // Only a success reply is applied. The matching entry's data object is replaced by the
        // server's copy, and listeners receive the OnlyId.
        Act_activity_data_response realResponse = (Act_activity_data_response)response;
        if (realResponse.Type == ACTIVITY_RESPONSE_TYPE.ReceiveActivityResponseSuccess)
        {
            for (int i = 0; i < ActivityTaskUIModel.allActivityData.Count; i++)
            {
                if (ActivityTaskUIModel.allActivityData[i].data.OnlyId == realResponse.Data.OnlyId)
                {
                    ActivityTaskUIModel.allActivityData[i].data = realResponse.Data;
                    if (Event_OneActivityDataChange != null)
                    {
                        Event_OneActivityDataChange.Invoke((int)ActivityTaskUIModel.allActivityData[i].data.OnlyId);
                    }
                }
            }
        }
    }
    /// <summary>
    /// 活动弹出窗口之后服务器修改活动单挑数据已退出右上角广告
    /// </summary>
    /// <param name="msgID"></param>
    /// <param name="response"></param>
    /// <param name="isSucceed"></param>
    static void RequestOneActivityDataCallBack(int msgID, IMessage response, bool isSucceed)
    {
        // A reply without Data is ignored. Otherwise the matching entry is replaced, just as in
        // RequestMissionAccomplishCallBack.
        Get_single_activity_data_response realResponse = (Get_single_activity_data_response)response;
        if (realResponse.Data != null)
        {
            for (int i = 0; i < ActivityTaskUIModel.allActivityData.Count; i++)
            {
                if (ActivityTaskUIModel.allActivityData[i].data.OnlyId == realResponse.Data.OnlyId)
                {
                    ActivityTaskUIModel.allActivityData[i].data = realResponse.Data;
                    if (Event_OneActivityDataChange != null)
                    {
                        Event_OneActivityDataChange.Invoke((int)ActivityTaskUIModel.allActivityData[i].data.OnlyId);
                    }
                }
            }
        }
    }

    //活动充值成功，发放活动奖励
    public static void ActivityRechargeSuccess(int activityOnlyID)
    {
        // Live activities are searched first; a match sends a revenue event to the Adjust SDK
        // using PriceEn in USD, then grants and shows the reward. Expired activities are searched
        // next and get the reward and animation without that event. An id found in neither list
        // grants nothing.
        for (int i = 0; i < ActivityTaskUIModel.allActivityData.Count; i++)
        {
            if (ActivityTaskUIModel.allActivityData[i].data.OnlyId == activityOnlyID)
            {
                AdjustEvent eventTemp = new AdjustEvent("ADJUST_EVENT_TOKEN");
                eventTemp.setRevenue(ActivityTaskUIModel.allActivityData[i].data.PriceEn, "USD");
                Adjust.trackEvent(eventTemp);
                ReceiveEventReward(ActivityTaskUIModel.allActivityData[i].data);
                GetRewardAnimation(activityOnlyID);
                return;
            }
        }

        for (int i = 0; i < ActivityTaskUIModel.removeActivityData.Count; i++)
        {
            if (ActivityTaskUIModel.removeActivityData[i].data.OnlyId == activityOnlyID)
            {
                ActivityTaskUIModel.ReceiveEventReward(ActivityTaskUIModel.removeActivityData[i].data);
                GetRewardAnimation(activityOnlyID);
                return;
            }
        }

        TableDataMgr.GetSingleProductIdData(activityOnlyID);
    }
    /// <summary>
    /// 完成任务获得可获得的奖励
    /// </summary>
    public static void ReceiveEventReward(Activity_base_data data, bool sendToServer = false)
    {
        // Clearing the flag here lets the next purchase through Event_RechargeOneActivity.
        startRecharging = false;
        int rewardIndex = 1;

        int onlyGems = 0;

        Receive_activity_reward_event tempSend = new Receive_activity_reward_event();

        // A monthly card grants nothing here. A recharge area only unlocks its map area. Both skip
        // the ball and the queued reward display, but the send-or-refresh step below still runs.
        if (data.ActivityType == ACTIVITY_TYPE.ActivityBuyMonthlyCard)
        {
        }
        else if (data.ActivityType == ACTIVITY_TYPE.ActivityBuyRechargeArea)
        {
            //解锁充值区域
            MapMgr.UnlockHighEndArea((int)data.StepId);
        }
        else
        {
            if (data.ActivityType == ACTIVITY_TYPE.ActivityPrizePool)
            {
                // For a prize pool, the multiplier is FinishCount capped at SaveTimes. FinishCount
                // 5 with SaveTimes 3 gives 3; FinishCount 2 gives 2. Other types use 1. A
                // FinishCount of 0 multiplies every reward to nothing.
                if (data.PrizepoolData.FinishCount >= data.PrizepoolData.SaveTimes)
                {
                    rewardIndex = (int)data.PrizepoolData.SaveTimes;
                }
                else
                {
                    rewardIndex = (int)data.PrizepoolData.FinishCount;
                }
            }

            int petID = 0;//皮肤代币
            int petEXP = 0;//宠物魂魄

            tempSend.OnlyId = data.OnlyId;

            // The ball is placed at the map point under TrophyBallMgr.INIT_POS.
            Point insertPoint = MapMgr.Instance.GetPointByWorldPos(TrophyBallMgr.INIT_POS);

            List<int> reward = new List<int>();

            List<CommonBaseData> commonBaseDataList = new List<CommonBaseData>();

            for (int j = 0; j < data.RewardDataList.Count; j++)
            {
                // This is the list GetRewardAnimation shows, with each count already multiplied. A
                // reward Count of 4 with index 3 is shown as 12.
                CommonBaseData commonBaseData = new CommonBaseData((int)data.RewardDataList[j].Id, (int)data.RewardDataList[j].Count * rewardIndex, string.Empty);
                commonBaseDataList.Add(commonBaseData);
            }
            // Dictionary.Add throws if this OnlyId still has an entry queued, so
            // GetRewardAnimation must consume it before the same activity is rewarded again.
            ActivityTaskUIModel.rewardList.Add((int)data.OnlyId, commonBaseDataList);

            for (int j = 0; j < data.RewardDataList.Count; j++)
            {
                // For gems, the full Count is added once per multiplier step. Count 50 with index
                // 3 gives 150.
                for (int i = 0; i < rewardIndex; i++)
                {
                    //gem不通过play ball的方式
                    if (data.RewardDataList[j].Id == 3)
                    {
                        onlyGems += (int)data.RewardDataList[j].Count;
                        continue;
                    }
                }
                // For ball items, one id is added per unit, so Count 4 with index 3 adds the id 12
                // times. For ids 70024 and 70017, only the last Count is kept in petID or petEXP,
                // and the multiplier is not applied to it.
                for (int i = 0; i < data.RewardDataList[j].Count * rewardIndex; i++)
                {
                    //gem不通过play ball的方式
                    if (data.RewardDataList[j].Id == 3)
                    {
                        continue;
                    }
                    //金蛋的特殊处理
                    else if (data.RewardDataList[j].Id == 70024)
                    {
                        reward.Add((int)data.RewardDataList[j].Id);
                        petID = (int)data.RewardDataList[j].Count;
                    }
                    //宠物魂魄的特殊处理
                    else if (data.RewardDataList[j].Id == 70017)
                    {
                        reward.Add((int)data.RewardDataList[j].Id);
                        petEXP = (int)data.RewardDataList[j].Count;
                    }
                    else
                    {
                        reward.Add((int)data.RewardDataList[j].Id);
                    }
                }
            }
            //创建球
            if (reward.Count > 0)
            {
                // Each 70024 or 70017 slot in the built ball is set to a single tap that pays the
                // stored amount. This overrides whatever per-unit amounts AddTrophyBall gave it.
                MapObject playBall = MapMgr.Instance.AddTrophyBall(insertPoint, reward, true);
                for (int i = 0; i < playBall.TrophyBallData.object_list.Count; i++)
                {
                    //金蛋的特殊处理 一个球只能出现一个金蛋
                    if (playBall.TrophyBallData.object_list[i].id == 70024)
                    {
                        playBall.TrophyBallData.object_list[i].remain_amount = petID;
                        playBall.TrophyBallData.object_list[i].tap_max_mount = 1;
                        playBall.TrophyBallData.object_list[i].left_tap_count = 1;
                    }
                    //宠物魂魄的特殊处理
                    else if (playBall.TrophyBallData.object_list[i].id == 70017)
                    {
                        playBall.TrophyBallData.object_list[i].remain_amount = petEXP;
                        playBall.TrophyBallData.object_list[i].tap_max_mount = 1;
                        playBall.TrophyBallData.object_list[i].left_tap_count = 1;
                    }

                }

                // The ball is converted to map-object data and sent with the reward request. This
                // is used only when sendToServer is true.
                tempSend.AddFloating = DataConvert.GetMapObjectData(playBall);
            }
        }

        if (sendToServer)
        {
            // The server path plays the reward animation at once. The local path only adds VIP
            // score and asks the server for the fresh single-activity record, and its reply goes
            // through RequestOneActivityDataCallBack.
            NetMgr.Send(NetAPIDef.eCTS_GET_ACTIVITY_REWARD, tempSend, RequestMissionAccomplishCallBack);
            GetRewardAnimation((int)data.OnlyId);
        }
        else
        {
            //单机环境下，做vip记录直接本地存储就可以了
            if (data.VipExp > 0)
            {
                PlayerModel.ChangePlayerData(PlayerDataType.VIPScore, (int)data.VipExp);
            }
            Get_single_activity_data_event tempSendToServer = new Get_single_activity_data_event();
            tempSendToServer.OnlyId = data.OnlyId;
            NetMgr.Send(NetAPIDef.eCTS_GET_SINGLE_ACTIVITY, tempSendToServer, RequestOneActivityDataCallBack);
        }

        if (onlyGems > 0)
        {
            // Gems are added on both paths, after the message is handled.
            PlayerModel.ChangePlayerData(PlayerDataType.CurrentGem, onlyGems);
        }
    }


    /// <summary>
    /// 获得奖励动画
    /// </summary>
    /// <param name="OnlyId"></param>
    public static void GetRewardAnimation(int OnlyId)
    {
        // The queued list is sorted by ID and shown only when it is not empty. The entry is then
        // removed in every case, so a second call for the same id does nothing.
        if (ActivityTaskUIModel.rewardList.ContainsKey(OnlyId))
        {
            if (ActivityTaskUIModel.rewardList[OnlyId].Count > 0)
            {
                ActivityTaskUIModel.rewardList[OnlyId].Sort((x, y) => x.ID.CompareTo(y.ID));//按ID排序
                CommonObjectMgr.GetObjectCtrl.ShowUI(ActivityTaskUIModel.rewardList[OnlyId], () => { });
            }
            ActivityTaskUIModel.rewardList.Remove(OnlyId);
        }
    }
    /// <summary>
    /// 是否开启活动包开关
    /// </summary>
    public static bool startRecharging = false;
    /// <summary>
    /// 记录活动包待展示的奖励
    /// </summary>
    public static Dictionary<int, List<CommonBaseData>> rewardList = new Dictionary<int, List<CommonBaseData>>();

    /// <summary>
    /// 当前所有活动数据
    /// </summary>
    public static List<ActivityTaskData> allActivityData = new List<ActivityTaskData>();
    /// <summary>
    /// 当前过期活动数据
    /// </summary>
    public static List<ActivityTaskData> removeActivityData = new List<ActivityTaskData>();

    /// <summary>
    /// 获得活动对应的名称和描述
    /// </summary>
    public static List<string> GetString(ActivityTaskData data)
    {
        // The list always has two entries: name first, description second. A language other than
        // Chinese or English gets two placeholder strings.
        List<string> returnValue = new List<string>();
        if (L10NMgr.gameLanguageType == LanguageTypeEnum.Chinese)
        {
            returnValue.Add(data.data.NameCn);
            returnValue.Add(data.data.DesCn);
            return returnValue;
        }
        else if (L10NMgr.gameLanguageType == LanguageTypeEnum.English)
        {
            returnValue.Add(data.data.NameEn);
            returnValue.Add(data.data.DesEn);
            return returnValue;
        }
        returnValue.Add("没有数据");
        returnValue.Add("没有数据");
        return returnValue;
    }
    #endregion
}
