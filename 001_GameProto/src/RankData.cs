/// <summary>
/// 名字称号表的一行
/// </summary>
[System.Serializable]
public class RankData
{
    /// <summary>编号</summary>
    public int id;
    /// <summary>所需分数</summary>
    public int needScore;
    /// <summary>K值</summary>
    public float kValue;
}
