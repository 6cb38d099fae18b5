/*
 * Holds the current day's trade, copied from a DailyTransactionData row, together with its end
 * time, state and the running total of completed trades.
 */
using System;

/// <summary>
/// 每日交易：交出needCount个needProductID，换得奖励（及额外奖励）；当天结束前有效。
/// </summary>
public class DailyTransaction
{
    public int id;
    public int needProductID;
    public int needCount;
    public int rewardID;
    public int rewardCount;
    public int extraRewardID;
    public int extraRewardCount;
    /// <summary>
    /// 交易结束时间
    /// </summary>
    public DateTime endTaskTime;
    public TransactionState state = TransactionState.TransactionInProgress;
    /// <summary>
    /// 累计完成的交易次数
    /// </summary>
    public int totalHelpCount;

    public bool HaveExtraReward
    {
        // Both parts are needed: an id of 5 with a count of 0, or an id of 0 with any count, gives
        // no extra reward.
        get { return extraRewardID != 0 && extraRewardCount > 0; }
    }
}
