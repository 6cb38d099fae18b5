/*
 * Holds the daily chest's config index, box, status, finish time and config row.
 */
using GameProto;

public class DailyTreasureChestCache
{
    public int table_id;
    public int boxId;
    public int status;
    public int finishTime;
    public DailyChestsData data;
}
