/*
 * At startup InitDailyTransactionDataFromCache loads the cached trade and draws a new one when
 * there is none or it has expired. FinishTrade removes the required objects from the map and marks
 * the trade complete. GetTransactionReward, allowed only after that, drops the rewards on the map
 * and marks them claimed, so the state moves from TransactionInProgress to TransactionComplete to
 * GetTransactionReward. Each change is followed by LocalCache.SaveDailyTransactionData, which
 * keeps the cache in step with the static DailyTransaction.
 */
using System;
using System.Collections.Generic;
using System.Data;

/// <summary>
/// 每日交易数据，保存在本地缓存daily_transaction_data（每个账号一行）；新的一天从DailyTransactionDataTable抽出当天的交易。
/// </summary>
public static class DailyTransactionModel
{
    public static DailyTransaction DailyTransaction = new DailyTransaction();

    public static void InitDailyTransactionDataFromCache()
    {
        // A fresh object ensures no values from a previous load survive; the end time defaults to
        // the end of today for an empty cache.
        DailyTransaction = new DailyTransaction();
        DailyTransaction.endTaskTime = TimeUtil.GetTodayEndTime();
        // Every row overwrites all fields, so the last row wins.
        foreach (DataRow row in LocalCache.LoadTable("daily_transaction_data").Rows)
        {
            DailyTransaction.id = Convert.ToInt32(row["id"]);
            DailyTransaction.needProductID = Convert.ToInt32(row["need_product_id"]);
            DailyTransaction.needCount = Convert.ToInt32(row["need_count"]);
            DailyTransaction.rewardID = Convert.ToInt32(row["reward_id"]);
            DailyTransaction.rewardCount = Convert.ToInt32(row["reward_count"]);
            DailyTransaction.extraRewardID = Convert.ToInt32(row["extra_reward_id"]);
            DailyTransaction.extraRewardCount = Convert.ToInt32(row["extra_reward_count"]);
            // The create_task_time column stores the trade's end time.
            DailyTransaction.endTaskTime = Convert.ToDateTime(row["create_task_time"]);
            DailyTransaction.state = (TransactionState)Convert.ToInt32(row["state"]);
            DailyTransaction.totalHelpCount = Convert.ToInt32(row["total_help_count"]);
        }
        // A new trade is drawn when the cache gave no product (needProductID still 0) or when the
        // remaining time to the stored end time is negative, for example an end time in the past.
        if (DailyTransaction.needProductID == 0 || TimeUtil.GetTodayRemainingTime(DailyTransaction.endTaskTime).TotalSeconds < 0)
        {
            // totalHelpCount, as read from the cache, is kept, because CreateDailyTransaction
            // never writes it.
            CreateDailyTransaction();
        }
    }

    /// <summary>
    /// 新的一天：从每日交易表抽出当天的交易（累计完成次数保留）
    /// </summary>
    static void CreateDailyTransaction()
    {
        List<DailyTransactionData> list = TableDataMgr.GetAllDailyTransactionDatas(false);
        // With an empty table the current values stay as they are and nothing is saved.
        if (list.Count == 0)
        {
            return;
        }
        // The index comes from RandomMgr between 0 and list.Count - 1, tagged with the
        // DailyTransaction action and the ObjectId result.
        DailyTransactionData data = list[RandomMgr.RandomRange(0, list.Count - 1, GameProto.Random_action.DailyTransaction, GameProto.Random_result.ObjectId)];
        DailyTransaction.id = data.id;
        DailyTransaction.needProductID = data.needProductID;
        DailyTransaction.needCount = data.needCount;
        DailyTransaction.rewardID = data.rewardID;
        DailyTransaction.rewardCount = data.rewardCount;
        DailyTransaction.extraRewardID = data.extraRewardID;
        DailyTransaction.extraRewardCount = data.extraRewardCount;
        DailyTransaction.endTaskTime = TimeUtil.GetTodayEndTime();
        DailyTransaction.state = TransactionState.TransactionInProgress;
        LocalCache.SaveDailyTransactionData();
    }

    /// <summary>
    /// 交易剩余时间
    /// </summary>
    public static string GetRemainingTime()
    {
        // The cast drops fractional seconds before formatting.
        return TimeUtil.ConvertSecondsToDateTimeString((int)TimeUtil.GetTodayRemainingTime(DailyTransaction.endTaskTime).TotalSeconds);
    }

    /// <summary>
    /// 完成交易：从地图上交出所需的物品
    /// </summary>
    public static void FinishTrade()
    {
        List<MapObject> list = MapMgr.GetMapObjectEntityListByID(DailyTransaction.needProductID);
        // At most needCount objects are removed, fewer if the map holds fewer: with needCount 3
        // and 2 on the map, 2 are removed and the state still becomes complete.
        for (int i = 0; i < DailyTransaction.needCount && i < list.Count; i++)
        {
            MapMgr.Instance.RemoveMapObjectEntity(list[i]);
        }
        DailyTransaction.state = TransactionState.TransactionComplete;
        LocalCache.SaveDailyTransactionData();
    }

    /// <summary>
    /// 领取交易奖励：奖励（及额外奖励）装在一个战利品球里放到地图上
    /// </summary>
    public static void GetTransactionReward()
    {
        // After a claim the state is GetTransactionReward, so a second call returns here and gives
        // nothing.
        if (DailyTransaction.state != TransactionState.TransactionComplete)
        {
            return;
        }
        // One id per item: rewardID 10 ×3 plus extra 20 ×1 gives [10, 10, 10, 20] in a single
        // trophy ball.
        List<int> ids = new List<int>();
        for (int i = 0; i < DailyTransaction.rewardCount; i++)
        {
            ids.Add(DailyTransaction.rewardID);
        }
        for (int i = 0; DailyTransaction.HaveExtraReward && i < DailyTransaction.extraRewardCount; i++)
        {
            ids.Add(DailyTransaction.extraRewardID);
        }
        MapMgr.Instance.AddTrophyBall(new Point(), ids);
        DailyTransaction.state = TransactionState.GetTransactionReward;
        DailyTransaction.totalHelpCount++;
        LocalCache.SaveDailyTransactionData();
    }
}
