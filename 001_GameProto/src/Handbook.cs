/********************************************************
 *  Function:       图鉴组枚举
 * ******************************************************/
public enum Handbook
{
    /// <summary>
    /// Groups are numbered 1 to 6, so 0 matches no named member.
    /// </summary>
    Resources = 1,
    Miracle = 2,
    Building = 3,
    Chest = 4,
    Monster = 5,
    Other = 6
}
