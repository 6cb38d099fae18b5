/// <summary>
/// MapObjectData.objectType 的取值 (the object kinds the map code tells apart).
/// </summary>
public static class MapObjectType
{
    /// <summary>怪物休息的建筑 (SleeperList, SleepTimeMillisecond)</summary>
    public const int RestingBuilding = 301;
    /// <summary>奖励物品 (chapter billing rewards)</summary>
    public const int RewardItem = 760;
    /// <summary>净化旗: purifies the dead land around it</summary>
    public const int PureFlag = 601;
    /// <summary>战利品球: a floating ball holding other objects</summary>
    public const int TrophyBall = 729;
    /// <summary>连击球 (BatterballMgr)</summary>
    public const int Batterball = 730;
    /// <summary>地基: a building under construction (FoundationData)</summary>
    public const int Foundation = 732;
}
