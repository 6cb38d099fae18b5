/********************************************************
 *  Function:       侦查警告显示内容的样式
 * ******************************************************/
public enum RightMsgFormat
{
    /// <summary>
    /// HasTimeNoButton is 0 and is the default; values run up to 2.
    /// </summary>
    HasTimeNoButton = 0,
    NoTimeHasButton,
    HasTimeHasButton
}
