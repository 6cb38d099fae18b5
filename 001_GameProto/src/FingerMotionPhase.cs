/// <summary>
/// Motion phases for a Fing.
/// </summary>
public enum FingerMotionPhase
{
    /// <summary>
    /// Explicit values zero to three; None is also the default.
    /// </summary>
    None = 0,//无
    Started = 1,//刚按下时
    Updated = 2,//在运动时
    Ended = 3//停止运动时
}
