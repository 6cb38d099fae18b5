/// <summary>
/// 链类型表的一行
/// </summary>
[System.Serializable]
public class ChainTypeData
{
    /// <summary>编号</summary>
    public int id;
    /// <summary>名字文字id</summary>
    public int name;
    /// <summary>图鉴组id</summary>
    public int ilustrationID;
    /// <summary>链上的物体id</summary>
    public int[] illustrationList;
}
