/// <summary>
/// 玩家等级表的一行，id即等级
/// </summary>
[System.Serializable]
public class RoleExpData
{
    /// <summary>等级</summary>
    public int id;
    /// <summary>升到下一级所需经验</summary>
    public int exp;
}
