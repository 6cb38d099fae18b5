/// <summary>
/// 收获事件表的一行
/// </summary>
[System.Serializable]
public class HarvestEventData
{
    /// <summary>物体id</summary>
    public int id;
    /// <summary>地基可收获</summary>
    public bool foundationCanHarvest;
    /// <summary>恢复一次采集的时间（秒）, 0 = 采完消失</summary>
    public int cooldown;
    /// <summary>可采集次数</summary>
    public int collectCount;
    /// <summary>采集产出的物体id</summary>
    public int outputId;
    /// <summary>采集产出的数量</summary>
    public int count;
}
