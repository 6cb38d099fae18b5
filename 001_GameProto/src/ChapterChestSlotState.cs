/// <summary>
/// Chapter chest slot states, numbered from 1, so 0 names no state.
/// </summary>
public enum ChapterChestSlotState
{
    Lock = 1,
    Unlock = 2
}
