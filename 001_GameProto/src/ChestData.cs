/// <summary>
/// One chest slot's record: position, table id, unlock finish time in TimerMgr seconds, state and
/// timer handle. Data and SlotState look up the table row and slot lock state on every read, and
/// TimeLeft counts down to zero without going negative.
/// </summary>
public class ChestData
{
    public int pos;
    public int id;
    public int timeStamp;
    public ChestState state;
    public int delayTimer;

    public TimedChestData Data
    {
        get { return TableDataMgr.GetSingleTimedChestData(id); }
    }

    public ChapterChestSlotState SlotState
    {
        get { return ChestModel.GetCurrentFieldState(pos); }
    }

    /// <summary>
    /// 宝箱剩余解锁时间
    /// </summary>
    public int TimeLeft
    {
        get
        {
            int interval = timeStamp - TimerMgr.GetSeconds();
            if (interval > 0)
            {
                return interval;
            }

            return 0;
        }
    }
}
