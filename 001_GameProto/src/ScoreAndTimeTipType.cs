/********************************************************
 *  Function:       分数或者时间不足提示的类型
 * ******************************************************/
public enum ScoreAndTimeTipType
{
    /// <summary>
    /// Score is 0 and is the default tip type; Time is 1.
    /// </summary>
    Score=0,
    Time
}
