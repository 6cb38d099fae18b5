/// <summary>
/// 每日宝箱状态，与服务器的Treasure_box_status取值相同：Cd为冷却中（Wait），Reward为可领取（Finish）。
/// </summary>
public enum BoxStatusType
{
    Cd = 2,
    Reward = 3,
}
