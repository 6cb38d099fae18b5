/********************************************************
 *  Function:       直接获取的玩家数据类型
 * ******************************************************/
public enum DirectPlayerDataType
{
    /// <summary>
    /// Values 3 to 6 coincide with the matching PlayerDataType members.
    /// </summary>
    Gem = 3,//钻石
    Exp = 4,//经验
    Trophy = 5,//奖杯
    VIPExp = 6//VIPEXP
}
