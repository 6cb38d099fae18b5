/// <summary>
/// Holds one recorded task event: the task type, the item it concerns and how many of that item.
/// </summary>
public class RecordTaskData
{
    public TaskType typeID;

    public int itemID;

    public int itemCount;

    public RecordTaskData(TaskType typeID, int itemID, int itemCount)
    {
        this.typeID = typeID;
        this.itemID = itemID;
        this.itemCount = itemCount;
    }
}
