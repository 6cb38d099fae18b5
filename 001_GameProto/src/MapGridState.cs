/// <summary>
/// Map grid states: Locked (0) by default, then unlocked-dead and unlocked-cured.
/// </summary>
public enum MapGridState
{
    Locked = 0,
    UnlockButDead,
    UnlockAndCured
}
