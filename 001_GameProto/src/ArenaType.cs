/// <summary>
/// Arena period kinds: WEEK (0), the default value, and DAY (1).
/// </summary>
public enum ArenaType
{
    WEEK = 0,
    DAY
}
