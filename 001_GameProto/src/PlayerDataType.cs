/// <summary>
/// Player data fields numbered 1 to 11; values 3 to 6 match DirectPlayerDataType's numbering.
/// </summary>
public enum PlayerDataType
{
    CurrentGold = 1,
    CurrentStone = 2,
    CurrentGem = 3,
    CurrentExp = 4,
    TrophyMount = 5,
    VIPScore = 6,
    GoldCeiling = 7,
    StoneCeiling = 8,
    CurrentPhysicalStrength = 9,
    PhysicalStrengthCeiling = 10,
    TaskStar = 11
}
