/// <summary>
/// 链组表的一行
/// </summary>
[System.Serializable]
public class ChainGroupData
{
    /// <summary>编号</summary>
    public int id;
    /// <summary>名字文字id</summary>
    public int name;
    /// <summary>链类型id</summary>
    public int[] items;
}
