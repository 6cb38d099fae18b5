/// <summary>
/// PVP排名奖励表的一行
/// </summary>
[System.Serializable]
public class RankRewardData
{
    /// <summary>编号</summary>
    public int id;
    /// <summary>段位id</summary>
    public int rankID;
    /// <summary>名次范围</summary>
    public int[] range;
}
