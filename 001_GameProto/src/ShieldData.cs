/// <summary>
/// 护盾商店表的一行
/// </summary>
[System.Serializable]
public class ShieldData
{
    /// <summary>编号</summary>
    public int id;
    /// <summary>钻石价格</summary>
    public int cost;
    /// <summary>时长（秒）</summary>
    public int time;
}
