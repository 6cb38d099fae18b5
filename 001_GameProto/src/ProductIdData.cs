/// <summary>
/// 商品id表的一行
/// </summary>
[System.Serializable]
public class ProductIdData
{
    /// <summary>编号</summary>
    public int id;
    /// <summary>商店商品id</summary>
    public string productId;
    /// <summary>价格文字id</summary>
    public int priceText;
}
