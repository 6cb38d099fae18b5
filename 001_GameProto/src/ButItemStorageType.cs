/// <summary>
/// Storage kinds: InGrid (0) is the default, then Floating and TrophyBall.
/// </summary>
public enum ButItemStorageType
{
    InGrid = 0,
    Floating,
    TrophyBall
}
