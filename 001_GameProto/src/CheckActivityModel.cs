/*
 * Keeps, in static state, the sign-in activity: novice welfare days, daily check-ins,
 * cumulative-day stage rewards and timed hour-welfare boxes, each held both as a list and as a
 * dictionary. Requset_CheckActivityData detaches handlers, clears every collection and sends the
 * request. On success, the callback runs InitializeGameData and then raises
 * Event_LoadCheckActivityOver. Local actions (DailyCheck and the Receive methods) change statuses
 * in place and finish with RefreshCheckableRewardCount, which recounts claimable rewards across
 * all four kinds. A one-shot timer later turns boxes in Countdown into CanReceive.
 */
using DG.Tweening;
using GameProto;
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 签到模型
/// </summary>
public static class CheckActivityModel
{
    #region 数据
    /// <summary>
    /// 新手登录列表
    /// </summary>
    public static List<NoviceWelfareGameData> NoviceList = new List<NoviceWelfareGameData>();
    /// <summary>
    /// 每日签到列表
    /// </summary>
    public static List<DailyCheckGameData> DailyCheckList = new List<DailyCheckGameData>();
    /// <summary>
    /// 累计签到列表
    /// </summary>
    public static List<CheckStageGameData> CheckStageList = new List<CheckStageGameData>();
    /// <summary>
    /// 奖励时间列表
    /// </summary>
    public static List<HourWelfareData> HourWelfareList = new List<HourWelfareData>();


    #endregion


    #region 字段

    /// <summary>
    /// 新手签到字典
    /// </summary>
    public static Dictionary<int, NoviceWelfareGameData> noviceDic = new Dictionary<int, NoviceWelfareGameData>();
    /// <summary>
    /// 每日签到字典
    /// </summary>
    public static Dictionary<int, DailyCheckGameData> dailyCheckDic = new Dictionary<int, DailyCheckGameData>();
    /// <summary>
    /// 累计签到字典
    /// </summary>
    public static Dictionary<int, CheckStageGameData> checkStageDic = new Dictionary<int, CheckStageGameData>();
    /// <summary>
    /// 奖励时间字典
    /// </summary>
    public static Dictionary<int, HourWelfareData> hourWelfareDic = new Dictionary<int, HourWelfareData>();

    /// <summary>
    /// 补签次数
    /// </summary>
    private static int supplementCount = 0;
    /// <summary>
    /// 本月累计签到天数
    /// </summary>
    private static int cumulativeCheckDays = 0;
    /// <summary>
    /// 每日时间宝箱倒计时
    /// </summary>
    private static int dailyStageTimer = 0;
    /// <summary>
    /// 可领取的奖励个数
    /// </summary>
    private static int checkableRewardCount = 0;
    /// <summary>
    /// 是否是新手期
    /// </summary>
    private static bool isNovice = false;
    /// <summary>
    /// 当前签次索引
    /// </summary>
    private static int currentCheckIndex = 0;
    #endregion

    #region 属性

    /// <summary>
    /// 可领取的签到奖励数量
    /// </summary>
    public static int CheckableRewardCount
    {
        get => checkableRewardCount;
        // Private, so only the recount in RefreshCheckableRewardCount writes it. The change event
        // fires only when the new total differs, so a recount that lands on the same number raises
        // nothing.
        private set
        {
            if (checkableRewardCount != value)
            {
                checkableRewardCount = value;
                if (Event_CheckableRewardCountChanged != null)
                {
                    Event_CheckableRewardCountChanged();
                }
            }
        }
    }
    /// <summary>
    /// 每月补签次数
    /// </summary>
    public static int SupplementCount => supplementCount;
    /// <summary>
    /// 本月累计签到天数
    /// </summary>
    public static int CumulativeCheckDays => cumulativeCheckDays;
    /// <summary>
    ///  是否是新手期
    /// </summary>
    public static bool IsNovice => isNovice;
    /// <summary>
    /// 当前签次索引
    /// </summary>
    public static int CurrentCheckIndex => currentCheckIndex;
    /// <summary>
    /// 每日时间石头的倒计时
    /// </summary>
    public static int DailyStageTimer => dailyStageTimer;
    #endregion

    #region 事件
    /// <summary>
    /// Raised at the end of InitializeGameData, after the claimable count has been refreshed and
    /// before Event_LoadCheckActivityOver.
    /// </summary>
    public static event Action Event_Initailize;
    /// <summary>
    /// 可领取的签到奖励数量改变事件
    /// </summary>
    public static event Action Event_CheckableRewardCountChanged;
    /// <summary>
    /// 签到查询数据返回事件
    /// </summary>
    public static event Action Event_LoadCheckActivityOver;
    #endregion

    #region 回调

    /// <summary>
    /// On failure nothing happens, so the collections stay empty as the request left them.
    /// </summary>
    private static void CallBack_GetCheckActivityData(int msgID,
                                                      Google.Protobuf.IMessage response,
                                                      bool isSucceed)
    {
        if (isSucceed)
        {
            // The response is cast directly to Response_get_check_activity; any other message type
            // here would throw InvalidCastException.
            GameProto.Response_get_check_activity serverData = (GameProto.Response_get_check_activity)response;
            InitializeGameData(serverData);
            if (Event_LoadCheckActivityOver != null)
            {
                Event_LoadCheckActivityOver();
            }
        }
    }

    #endregion

    #region 请求
    /// <summary>
    /// 请求签到活动数据
    /// </summary>
    public static void Requset_CheckActivityData()
    {
        // Detaches the recount handler from the boxes about to be dropped, because
        // InitializeGameData subscribes it again on every new HourWelfareData.
        foreach (HourWelfareData data in HourWelfareList)
        {
            data.Event_OnRewardStatusChanged -= OnDailyRewardStatusChanged;
        }

        //清除
        NoviceList.Clear();
        noviceDic.Clear();
        DailyCheckList.Clear();
        dailyCheckDic.Clear();
        CheckStageList.Clear(); 
        checkStageDic.Clear();
        HourWelfareList.Clear();
        hourWelfareDic.Clear();
        // InitializeGameData only adds and never clears, so clearing before sending keeps its
        // dictionary Add calls from hitting duplicate keys.
        NetMgr.Send(NetAPIDef.eCTS_GET_SIGNIN_DATA, null, CallBack_GetCheckActivityData);
    }
    #endregion

    #region 功能

    /// <summary>
    /// 签到活动补签
    /// </summary>
    /// <param name="day"></param>
    public static void DailyCheck(int day, bool isSupplement)
    {
        // An unknown day is ignored. A known day is marked received, adds one to the cumulative
        // total (which may unlock stages), and uses up one supplement when isSupplement is true.
        if (dailyCheckDic.ContainsKey(day))
        {
            dailyCheckDic[day].IsReceived = true;
            ChangeCumulativeCheckDays();
            if (isSupplement)
            {
                supplementCount--;
            }
            RefreshCheckableRewardCount();
        }
    }
    /// <summary>
    /// 领取累计签到奖励
    /// </summary>
    /// <param name="onlyID"></param>
    /// <returns></returns>
    public static void ReceiveCheckStageReward(int onlyID)
    {
        // Unknown IDs are ignored. Only a known stage is marked received and triggers a recount.
        if (checkStageDic.ContainsKey(onlyID))
        {
            checkStageDic[onlyID].Status = RewardStatus.Received;
            RefreshCheckableRewardCount();
        }
    }
    /// <summary>
    /// 领取新手奖励
    /// </summary>
    /// <param name="dayList"></param>
    public static void ReceiveNoviceWelfare(Google.Protobuf.Collections.RepeatedField<uint> dayList)
    {
        // Days missing from noviceDic are skipped. The recount still runs once after the loop,
        // even if nothing matched.
        foreach (uint i in dayList)
        {
            if (noviceDic.ContainsKey((int)i))
            {
                noviceDic[(int)i].Status = RewardStatus.Received;
            }
        }
        RefreshCheckableRewardCount();
    }

  

    /// <summary>
    /// 领取每日时间石头
    /// </summary>
    /// <param name="onlyID"></param>
    /// <param name="timestamp"></param>
    public static void ReceiveHourWelfare(int onlyID,int timestamp)
    {
        if (hourWelfareDic.ContainsKey(onlyID))
        {
            hourWelfareDic[onlyID].Status = RewardStatus.Received;
            // The next box is taken to be the one at OnlyID + 1. For example, claiming box 3
            // starts the countdown on box 4 if it exists; with timestamp 10000 and a current time
            // of 9400, the timer runs 600 seconds. With no next box, only the claimed one changes.
            int index= onlyID + 1;
            if (hourWelfareDic.ContainsKey(index))
            {
                int seconds = timestamp - TimerMgr.GetSeconds();
                // dailyStageTimer stores the value returned by TimerMgr, replacing any earlier
                // one.
                dailyStageTimer = TimerMgr.OpenOneTimerWithSecond(seconds, Response_DailyRewardTimeOver, null, false);
                hourWelfareDic[index].Status = RewardStatus.Countdown;
            }
            RefreshCheckableRewardCount();
        }
    }



    #endregion

    #region 帮助方法

    /// <summary>
    /// 刷新签到数据
    /// </summary>
    /// <param name="serverData"></param>
    public static void RefreshCheckStageData(GameProto.Response_get_check_activity serverData)
    {
        // Rebuilds the stage rewards the same way as InitializeGameData, but does not recount
        // claimable rewards itself.
        CheckStageList.Clear(); checkStageDic.Clear();
        if (serverData.DailyCheckStage != null)
        {
            cumulativeCheckDays = (int)serverData.DailyCheckStage.GrandTotal;
            int i = 0;
            foreach (var dayReward in serverData.DailyCheckStage.RewardList)
            {
                CheckStageGameData data = new CheckStageGameData(dayReward, i);
                // With GrandTotal 5, a reward needing 7 days becomes CannotReceive. One needing 3
                // days becomes Received if its flag is set, otherwise CanReceive.
                if (cumulativeCheckDays >= dayReward.Count)//天数满足
                {
                    if (dayReward.ReceiveFlag)//已领取
                    {
                        data.Status = RewardStatus.Received;
                    }
                    else//未领取
                    {
                        data.Status = RewardStatus.CanReceive;
                    }
                }
                else//天数不满足
                {
                    data.Status = RewardStatus.CannotReceive;
                }

                CheckStageList.Add(data);
                // Keyed by the loop position passed to the constructor, so
                // ChangeCumulativeCheckDays and ReceiveCheckStageReward look stages up by that
                // index.
                checkStageDic.Add(data.Index, data);
                i++;
            }
        }
    }

    /// <summary>
    /// 获取新手域可以领取的奖励下标
    /// </summary>
    /// <returns></returns>
    public static Google.Protobuf.Collections.RepeatedField<uint> GetNoviceCanReceiveIndex()
    {
        // Returns the indices of every novice entry in CanReceive, or an empty field when there
        // are none.
        Google.Protobuf.Collections.RepeatedField<uint> canReceiveList = new Google.Protobuf.Collections.RepeatedField<uint>();
        foreach (NoviceWelfareGameData noviceData in noviceDic.Values)
        {
            if (noviceData.Status == RewardStatus.CanReceive)
            {
                canReceiveList.Add((uint)noviceData.Index);
            }
        }
        return canReceiveList;
    }


    /// <summary>
    /// 判断当前新手签到是否可以领取
    /// </summary>
    /// <returns></returns>
    public static bool JudgeCanReceiveNoviceWelfare()
    {
        bool isOK = false;
        // currentCheckIndex is set by whichever branch of InitializeGameData ran last. An index
        // missing from noviceDic gives false.
        if (noviceDic.ContainsKey(currentCheckIndex))
        {
            isOK = noviceDic[currentCheckIndex].Status == RewardStatus.CanReceive;
        }
        return isOK;
    }

    /// <summary>
    /// 判断今日是否可以签到
    /// </summary>
    /// <returns></returns>
    public static bool JudgeCanCheck()
    {
        bool isOK = false;
        if (dailyCheckDic.ContainsKey(currentCheckIndex))
        {
            // True only when today's entry exists and has not been received.
            isOK = dailyCheckDic[currentCheckIndex].IsReceived == false;
        }
        return isOK;
    }

    /// <summary>
    /// 判断当前是否可以补签
    /// </summary>
    /// <returns></returns>
    public static bool JudgeCanSupplement()
    {
        // Checks only the remaining supplement allowance. Whether a missed day exists is checked
        // separately by JudgeHaveSupplementDay.
        return supplementCount > 0;
    }

    /// <summary>
    /// 获取可以补签的日期
    /// </summary>
    /// <returns></returns>
    public static int GetSupplementDay()
    {
        // Returns the first unreceived day before today in dictionary enumeration order. The
        // fallback 0 is also the first day's index, so callers need JudgeHaveSupplementDay to tell
        // the two apart.
        foreach (DailyCheckGameData dailyCheckData in dailyCheckDic.Values)
        {
            if (dailyCheckData.Index < currentCheckIndex && dailyCheckData.IsReceived == false)
            {
                return dailyCheckData.Index;
            }
        }
        return 0;
    }
    /// <summary>
    /// 是否有可补签的天数
    /// </summary>
    /// <returns></returns>
    public static bool JudgeHaveSupplementDay()
    {
        foreach (DailyCheckGameData dailyCheckData in dailyCheckDic.Values)
        {
            if (dailyCheckData.Index < currentCheckIndex && dailyCheckData.IsReceived == false)
            {
                return true;
            }
        }
        return false;
    }


    /// <summary>
    /// 获取当前天数在界面中的位置索引
    /// </summary>
    /// <returns></returns>
    public static int GetCurrentCheckItemIndex()
    {
        // DailyCheckList starts with null padding, so a list position differs from Index. With
        // DayOfWeek 3, two nulls come first and Index 0 sits at position 2. Throws
        // KeyNotFoundException when today is not in dailyCheckDic.
        return DailyCheckList.IndexOf(dailyCheckDic[currentCheckIndex]);
    }

    /// <summary>
    /// 判断是否有可领取的奖励时间宝箱
    /// </summary>
    /// <returns></returns>
    public static bool JudgeCanReceiveHourWelfare()
    {
        foreach(HourWelfareData data in hourWelfareDic.Values)
        {
            if(data.Status == RewardStatus.CanReceive)
            {
                return true;
            }
        }
        return false;
    }


    /// <summary>
    /// 初始化游戏数据
    /// </summary>
    /// <param name="serverData"></param>
    private static void InitializeGameData(GameProto.Response_get_check_activity serverData)
    {
        //新手域
        if (serverData.NoviceWelfare != null)
        {
            // The novice period applies only while the server's end timestamp is still in the
            // future.
            if (TimerMgr.GetSeconds() < (int)serverData.NoviceWelfare.Timestamp)
            {
                isNovice = true;
                int i = 0;
                // Counts back from the last reward day by whole days left. Seven rewards ending
                // 216000 seconds from now give 216000 / 86400 = 2 with integer division, so the
                // index is 7 - 2 - 1 = 4, the fifth day.
                currentCheckIndex = serverData.NoviceWelfare.RewardList.Count - ((int)serverData.NoviceWelfare.Timestamp - TimerMgr.GetSeconds()) / 86400 - 1;
                foreach (var noviceReward in serverData.NoviceWelfare.RewardList)
                {
                    NoviceWelfareGameData data = new NoviceWelfareGameData(noviceReward, i);
                    noviceDic.Add(data.Index, data);
                    NoviceList.Add(data);
                    i++;
                }
            }
        }
        //每日签到
        if (serverData.DailyCheck != null)
        {
            // When daily check data is present, it overrides the novice flag set above and,
            // further down, overwrites currentCheckIndex.
            isNovice = false;
            supplementCount = (int)serverData.DailyCheck.SupplementCount;
            int i = 0;
            int dayOfWeek = (int)serverData.DailyCheck.DayOfWeek;//枚举下标
            foreach (var dailyReward in serverData.DailyCheck.RewardList)
            {
                bool isWeekend = false;
                // For the values 1 to 7, this marks only 6 and 7 as weekend.
                if (dayOfWeek % 6 == 0 || dayOfWeek % 7 == 0)
                {
                    isWeekend = true;
                }
                DailyCheckGameData data = new DailyCheckGameData(dailyReward, i, isWeekend);
                dailyCheckDic.Add(data.Index, data);
                DailyCheckList.Add(data);
                i++;
                // Advances the weekday for the next reward, wrapping 7 back to 1.
                dayOfWeek++;
                if (dayOfWeek > 7)
                {
                    dayOfWeek = 1;
                }
            }
            // Pads the front with DayOfWeek - 1 nulls, so the first day lines up under its weekday
            // column in the view.
            for (uint q = 0; q < serverData.DailyCheck.DayOfWeek - 1; q++)
            {
                DailyCheckList.Insert(0, null);
            }
            // The same back-count as the novice branch, using the number of daily entries as the
            // last day.
            currentCheckIndex = dailyCheckDic.Count - ((int)serverData.DailyCheck.Timestamp - TimerMgr.GetSeconds()) / 86400 - 1;
        }
        //累计签到
        if (serverData.DailyCheckStage != null)
        {
            // Same status rules as RefreshCheckStageData, but without clearing, which relies on
            // the request having cleared first.
            cumulativeCheckDays = (int)serverData.DailyCheckStage.GrandTotal;
            int i = 0;
            foreach (var dayReward in serverData.DailyCheckStage.RewardList)
            {
                CheckStageGameData data = new CheckStageGameData(dayReward, i);
                if (cumulativeCheckDays >= dayReward.Count)//天数满足
                {
                    if (dayReward.ReceiveFlag)//已领取
                    {
                        data.Status = RewardStatus.Received;
                    }
                    else//未领取
                    {
                        data.Status = RewardStatus.CanReceive;
                    }
                }
                else//天数不满足
                {
                    data.Status = RewardStatus.CannotReceive;
                }

                CheckStageList.Add(data);
                checkStageDic.Add(data.Index, data);
                i++;
            }
        }

        //时间宝箱
        if(serverData.DailyTimeStage != null)
        {
            int i = 0;
            foreach (var dailyRewardTime in serverData.DailyTimeStage.RewardList)
            {
                HourWelfareData data = new HourWelfareData(dailyRewardTime, i);
                #region 改变可领取状态添加事件
                // Subscribed so that a status change on any box recounts the claimable total.
                // Requset_CheckActivityData removes it again.
                data.Event_OnRewardStatusChanged += OnDailyRewardStatusChanged;
                #endregion
                // Keyed by OnlyID, which ReceiveHourWelfare also uses to find the next box at
                // OnlyID + 1.
                hourWelfareDic.Add(data.OnlyID, data);
                HourWelfareList.Add(data);
                i++;
            }
            // Seconds left until the server's next box time; zero or negative means that time has
            // already passed.
            int serverTimeSeconds = (int)serverData.DailyTimeStage.Timestamp - TimerMgr.GetSeconds();
    
            // If time remains, a one-shot timer starts and the first CannotReceive box moves to
            // Countdown. Otherwise that box becomes CanReceive at once. The break limits either
            // change to a single box.
            if(serverTimeSeconds > 0)
            {
                dailyStageTimer = TimerMgr.OpenOneTimerWithSecond(serverTimeSeconds, Response_DailyRewardTimeOver, null, false);

                foreach (HourWelfareData data in hourWelfareDic.Values)
                {
                    if(data.Status == RewardStatus.CannotReceive)
                    {
                        data.Status = RewardStatus.Countdown;
                        break;
                    }
                }
            }
            else
            {
                foreach (HourWelfareData data in hourWelfareDic.Values)
                {
                    if (data.Status == RewardStatus.CannotReceive)
                    {
                        data.Status = RewardStatus.CanReceive;
                        break;
                    }
                }
            }
        }

        // The recount runs before Event_Initailize so listeners read an up-to-date count.
        RefreshCheckableRewardCount();
        if (Event_Initailize != null)
        {
            Event_Initailize();
        }
    }



    #endregion


    /// <summary>
    /// 每日时间奖励状态改变时
    /// </summary>
    /// <param name="data"></param>
    private static void OnDailyRewardStatusChanged(HourWelfareData data)
    {
        // Ignores which box changed and recounts every kind of reward.
        RefreshCheckableRewardCount();
    }

    /// <summary>
    /// 每日时间奖励倒计时结束
    /// </summary>
    private static void Response_DailyRewardTimeOver(object callbackObj)
    {
        // Every box in Countdown becomes claimable, not just the first.
        foreach (HourWelfareData data in hourWelfareDic.Values)
        {
            if(data.Status == RewardStatus.Countdown)
            {
                data.Status = RewardStatus.CanReceive;
            }
        }
    }

    /// <summary>
    /// 改变累计签到天数
    /// </summary>
    private static void ChangeCumulativeCheckDays()
    {
        // Adds one day and unlocks only stages still in CannotReceive whose Day is now met. Going
        // from 4 to 5 days turns a Day-5 stage into CanReceive, and stages already CanReceive or
        // Received stay as they are.
        cumulativeCheckDays++;
        foreach (int index in checkStageDic.Keys)
        {
            if (checkStageDic[index].Status == RewardStatus.CannotReceive)
            {
                if (cumulativeCheckDays >= checkStageDic[index].Day)
                {
                    checkStageDic[index].Status = RewardStatus.CanReceive;
                }
            }
        }
    }

    /// <summary>
    /// 刷新可领取的需要
    /// </summary>
    private static void RefreshCheckableRewardCount()
    {
        int rewardCount = 0;

        #region 新手签到可领取
        // The list already holds only CanReceive entries, so this adds one per returned index.
        Google.Protobuf.Collections.RepeatedField<uint> noviceCanReceiveList = GetNoviceCanReceiveIndex();
        foreach (uint index in noviceCanReceiveList)
        {
            if (noviceDic[(int)index].Status == RewardStatus.CanReceive)
            {
                rewardCount++;
            }
        }
        #endregion

        #region 每日签到可领取
        if (dailyCheckDic.Count > 0)
        {
            // Only today's unclaimed check-in counts, not missed days. Whenever daily entries
            // exist, currentCheckIndex must be one of their keys, or the indexer throws
            // KeyNotFoundException.
            if (dailyCheckDic[currentCheckIndex].IsReceived == false)
            {
                rewardCount++;
            }
        }
        #endregion



        #region 累积签到可领取
        foreach (CheckStageGameData dayData in CheckStageList)
        {
            if (dayData.Status == RewardStatus.CanReceive)
            {
                rewardCount++;
            }
        }

        // Hour boxes ready to claim add to the same total as the sign-in rewards.
        foreach (HourWelfareData dailyData in HourWelfareList)
        {
            if (dailyData.Status == RewardStatus.CanReceive)
            {
                rewardCount++;
            }
        }
        #endregion


        // Assigning through the property fires Event_CheckableRewardCountChanged only when the
        // total differs.
        CheckableRewardCount = rewardCount;
    }

    /// <summary>
    /// 奖励状态枚举
    /// </summary>
    public enum RewardStatus
    {
        /// <summary>
        /// Countdown is set only on hour-welfare boxes, by InitializeGameData and
        /// ReceiveHourWelfare, and cleared by the timer callback.
        /// </summary>
        CannotReceive,//不可领取
        Countdown,//倒计时
        CanReceive,//可以领取
        Received,//已经领取
    }


}
