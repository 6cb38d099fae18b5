/// <summary>
/// 点击事件表的一行
/// </summary>
[System.Serializable]
public class TapEventData
{
    /// <summary>物体id</summary>
    public int id;
    /// <summary>冷却（秒）</summary>
    public int cooldown;
}
