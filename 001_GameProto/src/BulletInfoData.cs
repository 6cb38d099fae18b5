/// <summary>
/// 弹道表的一行
/// </summary>
[System.Serializable]
public class BulletInfoData
{
    /// <summary>编号</summary>
    public int id;
}
