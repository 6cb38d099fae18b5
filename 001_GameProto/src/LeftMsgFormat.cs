/********************************************************
 *  Function:       遭受掠夺警告显示内容的样式
 * ******************************************************/
public enum LeftMsgFormat
{
    /// <summary>
    /// NoSchedule is 0, the default; HasSchedule is the only other style.
    /// </summary>
    NoSchedule = 0,
    HasSchedule,
}
