/// <summary>
/// 每日宝箱表的一行
/// </summary>
[System.Serializable]
public class DailyChestsData
{
    /// <summary>编号</summary>
    public int id;
    /// <summary>宝箱物体id</summary>
    public int index;
}
