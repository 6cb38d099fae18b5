/// <summary>
/// 每日交易表的一行：一天的交易（DailyTransaction）从中抽出
/// </summary>
[System.Serializable]
public class DailyTransactionData
{
    /// <summary>编号</summary>
    public int id;
    /// <summary>需要交出的物体id</summary>
    public int needProductID;
    /// <summary>
    /// How many items of needProductID must be handed over.
    /// </summary>
    public int needCount;
    /// <summary>奖励物体id</summary>
    public int rewardID;
    /// <summary>
    /// How many items of rewardID are given.
    /// </summary>
    public int rewardCount;
    /// <summary>额外奖励物体id（0为没有）</summary>
    public int extraRewardID;
    /// <summary>
    /// How many items of extraRewardID are given when that id is nonzero.
    /// </summary>
    public int extraRewardCount;
}
