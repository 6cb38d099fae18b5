/// <summary>
/// 头像表的一行
/// </summary>
[System.Serializable]
public class HeadIconData
{
    /// <summary>编号</summary>
    public int id;
    /// <summary>解锁类型</summary>
    public int unlockType;
    /// <summary>解锁目标</summary>
    public int unlockNumber;
    /// <summary>解锁所需数量</summary>
    public int needCount;
    /// <summary>描述文字id</summary>
    public int describe;
}
