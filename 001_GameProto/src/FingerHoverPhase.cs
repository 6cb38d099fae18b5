/********************************************************
 *  Function:       手指悬停的阶段
 * ******************************************************/
public enum FingerHoverPhase
{
    /// <summary>
    /// None is the implicit zero default, before any hover begins.
    /// </summary>
    None,

    Enter,      // hover started
    Exit        // hover ended
}
