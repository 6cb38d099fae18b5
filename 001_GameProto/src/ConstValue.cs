/// <summary>
/// 常量表的一行
/// </summary>
[System.Serializable]
public class ConstValue
{
    /// <summary>编号</summary>
    public int id;
    /// <summary>值</summary>
    public int value;
}
