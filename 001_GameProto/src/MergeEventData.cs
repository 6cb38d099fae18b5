/// <summary>
/// 并购事件表的一行
/// </summary>
[System.Serializable]
public class MergeEventData
{
    /// <summary>物体id</summary>
    public int id;
    /// <summary>可合并的物体id</summary>
    public int[] mergeList;
}
