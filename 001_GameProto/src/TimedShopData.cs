/// <summary>
/// 限时商店表的一行
/// </summary>
[System.Serializable]
public class TimedShopData
{
    /// <summary>编号</summary>
    public int id;
    /// <summary>位置</summary>
    public int pos;
    /// <summary>物品</summary>
    public OutputData items;
    /// <summary>货币类型</summary>
    public int currency;
    /// <summary>价格</summary>
    public int basePrice;
    /// <summary>每次购买涨价</summary>
    public int costIncrease;
    /// <summary>可购买次数（最小，最大）</summary>
    public int[] buyCount;
    /// <summary>开始星数</summary>
    public int startStars;
    /// <summary>结束星数（0不限）</summary>
    public int endStars;
    /// <summary>解锁所需物品id</summary>
    public int needItemIndex;
    /// <summary>权重</summary>
    public int weight;
}
