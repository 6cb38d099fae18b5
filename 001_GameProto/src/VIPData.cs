/// <summary>
/// VIP表的一行，id即VIP等级
/// </summary>
[System.Serializable]
public class VIPData
{
    /// <summary>VIP等级</summary>
    public int id;
    /// <summary>升到下一级所需VIP经验</summary>
    public int exp;
    /// <summary>体力上限</summary>
    public int apLimit;
    /// <summary>体力恢复时间（秒）</summary>
    public int apRecoverTime;
    /// <summary>商店货架数</summary>
    public int storeField;
    /// <summary>宝箱位数</summary>
    public int chestField;
    /// <summary>宝箱时间减少比例</summary>
    public float chestReduceRate;
    /// <summary>睡眠时间减少比例</summary>
    public float sleepTimeReduceRate;
    /// <summary>建造时间减少比例</summary>
    public float builtReduceTimeRate;
    /// <summary>资源上限增加</summary>
    public int resourcesLimit;
    /// <summary>头像框id</summary>
    public int avatarFrame;
    /// <summary>等级奖励（id，数量）</summary>
    public int[] eggsReward;
    /// <summary>升级奖励礼包（id，数量）</summary>
    public int[] reward;
}
