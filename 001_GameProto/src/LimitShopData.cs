using UnityEngine;

/// <summary>
/// Saved state of one slot in the limited-time shop. The price, price step and currency are looked
/// up from the timed-shop table by id on every read.
/// </summary>
public class LimitShopData {

    /// <summary>
    /// 配置表中的ID
    /// </summary>
    public int id;
    /// <summary>
    /// 该ID下标
    /// </summary>
    public int buildingID;
    /// <summary>
    /// 存储Item的位置
    /// </summary>
    public int pos;
    /// <summary>
    /// 当前卖出数量
    /// </summary>
    public int buyCount;
    /// <summary>
    /// 上一次生成Item的时间
    /// </summary>
    public string dateTime;
    /// <summary>
    /// 当前Item的状态
    /// </summary>
    public ItemState state;
    /// <summary>
    /// 该ID生成总数量
    /// </summary>
    public int totalCount;
    /// <summary>
    /// 价格(购买此商品就会卖出)价格+after*当前卖出的数量
    /// </summary>
    public int Price
    {
        // Price goes up linearly with purchases: with base 100, a step of 20 and 3 bought, the
        // price is 160.
        get { return TableDataMgr.GetSingleTimedShopData(id).basePrice + buyCount * CostIncrease; }
    }
    /// <summary>
    /// 增加的价格
    /// </summary>
    public int CostIncrease
    {
        get { return TableDataMgr.GetSingleTimedShopData(id).costIncrease; }
    }
    /// <summary>
    /// 货币类型
    /// </summary>
    public int Currency
    {
        get { return TableDataMgr.GetSingleTimedShopData(id).currency; }
    }
    /// <summary>
    /// 还能卖几个
    /// </summary>
    public int CurrentCount
    {
        // When buyCount exceeds totalCount the upper bound is below the lower bound, so the value
        // doesn't reliably stop at 0.
        get { return Mathf.Clamp(totalCount - buyCount, 0, totalCount - buyCount); }
    }

    public LimitShopData()
    { }
    public void Init(int id, int buildingID, int pos, int buyCount, string dateTime, ItemState state, int totalCount)
    {
        this.id = id;
        this.buildingID = buildingID;
        this.pos = pos;
        this.buyCount = buyCount;
        this.dateTime = dateTime;
        this.state = state;
        this.totalCount = totalCount;
    }
}
