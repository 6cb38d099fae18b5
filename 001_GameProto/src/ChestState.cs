/********************************************************
 *  Function:       宝箱状态
 * ******************************************************/
public enum ChestState
{
    /// <summary>
    /// Empty is 0, so a default-initialized ChestState reads as Empty.
    /// </summary>
    Empty = 0,
    Lock,
    Unlocking,
    Unlock
}
