/// <summary>
/// 建筑商店表的一行
/// </summary>
[System.Serializable]
public class BuildShopData
{
    /// <summary>编号</summary>
    public int id;
    /// <summary>建筑id</summary>
    public int buildingID;
    /// <summary>建筑地形id</summary>
    public int buildTerrainID;
    /// <summary>货币类型</summary>
    public int currency;
    /// <summary>价格</summary>
    public int basePrice;
    /// <summary>每次购买涨价</summary>
    public int costIncrease;
    /// <summary>涨价关联的建筑商店id</summary>
    public int[] increaseRelated;
    /// <summary>解锁所需星数</summary>
    public int unlockStarCount;
    /// <summary>跳过建造所需钻石</summary>
    public int skipNeedDiamond;
}
