/// <summary>
/// VIP随机商店表的一行
/// </summary>
[System.Serializable]
public class RandomShopData
{
    /// <summary>编号</summary>
    public int id;
    /// <summary>物品id</summary>
    public string index;
    /// <summary>数量</summary>
    public int number;
    /// <summary>货币类型</summary>
    public int currency;
    /// <summary>价格</summary>
    public int basePrice;
    /// <summary>原价</summary>
    public int originalPrice;
    /// <summary>折扣</summary>
    public float discount;
    /// <summary>品质</summary>
    public int price;
    /// <summary>解锁所需物品id</summary>
    public int needItemID;
    /// <summary>开始星数</summary>
    public int startStarCount;
    /// <summary>结束星数</summary>
    public int endStarCount;
    /// <summary>权重</summary>
    public int weight;
}
