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
}
