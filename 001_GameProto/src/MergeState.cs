/// <summary>
/// Merge states: CanMerge (0) is the default, then the three animation phases.
/// </summary>
public enum MergeState
{
    CanMerge = 0,
    MergeAnimation,
    EnterHomeAnimation,
    QuitHomeAnimation
}
