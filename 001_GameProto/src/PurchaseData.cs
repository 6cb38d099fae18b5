/// <summary>
/// 充值商品表的一行
/// </summary>
[System.Serializable]
public class PurchaseData
{
    /// <summary>编号</summary>
    public int id;
    /// <summary>类型</summary>
    public int type;
    /// <summary>商店商品id</summary>
    public string productId;
    /// <summary>名字文字id</summary>
    public int productName;
    /// <summary>图标</summary>
    public string productIcon;
    /// <summary>价格文字id</summary>
    public int priceText;
    /// <summary>美元价格</summary>
    public float priceUS;
    /// <summary>钻石数</summary>
    public int diamondCount;
    /// <summary>奖励（id，数量）</summary>
    public int[] reward;
    /// <summary>限购次数（0不限）</summary>
    public int limitBuyCount;
    /// <summary>VIP经验</summary>
    public int vipExp;
    /// <summary>持续天数</summary>
    public int continueDays;
    /// <summary>标签</summary>
    public int tag;
    /// <summary>标签文字id</summary>
    public int tagName;
}
