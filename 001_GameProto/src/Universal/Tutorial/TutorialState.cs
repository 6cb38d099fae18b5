/*
 * Progress of one guide segment, from locked to shown to finished.
 */
namespace Universal.Tutorial
{
    /// <summary>
    /// 引导段的状态：锁定、已解锁（可显示）、已完成
    /// </summary>
    public enum TutorialState
    {
        Lock = 0,
        Unlock = 1,
        Finish = 2,
    }
}
