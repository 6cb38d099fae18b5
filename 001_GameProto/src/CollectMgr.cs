using System;

/// <summary>
/// 采集: tells listeners when a monster starts to collect an object (its id and grid).
/// </summary>
public static class CollectMgr
{
    public static event Action<int, Point> Event_OneMonsterStartToCollect;

    public static void OneMonsterStartToCollect(int collectId, Point point)
    {
        if (Event_OneMonsterStartToCollect != null)
        {
            Event_OneMonsterStartToCollect(collectId, point);
        }
    }
}
