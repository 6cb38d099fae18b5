/********************************************************
 *  Function:       手势的重置模式
 * ******************************************************/
public enum GestureResetMode
{
    /// <summary>
    /// Default carries value 0, so an uninitialized GestureResetMode is Default.
    /// </summary>
    Default,
    NextFrame,
    EndOfTouchSequence
}
