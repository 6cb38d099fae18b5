/// <summary>
/// 限时宝箱表的一行
/// </summary>
[System.Serializable]
public class TimedChestData
{
    /// <summary>编号</summary>
    public int id;
    /// <summary>宝箱物体id</summary>
    public int outputIndex;
    /// <summary>解锁时间（秒）</summary>
    public int unlockTime;
    /// <summary>跳过所需钻石</summary>
    public int skipNeedDiamond;
    /// <summary>权重</summary>
    public int weight;
}
