/// <summary>
/// 普通商店表的一行
/// </summary>
[System.Serializable]
public class ShopData
{
    /// <summary>编号</summary>
    public int id;
    /// <summary>商店类型</summary>
    public int type;
    /// <summary>物品id</summary>
    public int index;
    /// <summary>货币类型</summary>
    public int currency;
    /// <summary>价格</summary>
    public int price;
    /// <summary>每次购买涨价</summary>
    public int costIncrease;
    /// <summary>价格上限</summary>
    public int priceLimit;
    /// <summary>解锁所需物品id</summary>
    public int unlockNeedItemID;
    /// <summary>解锁所需星数</summary>
    public int unlockStar;
}
