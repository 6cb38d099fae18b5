/********************************************************
 *  Function:       排序标签枚举
 * ******************************************************/
public enum SortTag
{
    /// <summary>
    /// Level is the implicit 0, the default sort tag; four tags exist.
    /// </summary>
    Level,
    Cup,
    Contribution,
    Timelenth,
}
