/// <summary>
/// 任务表的一行
/// </summary>
[System.Serializable]
public class TaskData
{
    /// <summary>编号</summary>
    public int id;
    /// <summary>所属关卡（0为主城）</summary>
    public int level;
    /// <summary>名字文字id</summary>
    public int name;
    /// <summary>描述文字id</summary>
    public int describe;
    /// <summary>帮助文字id</summary>
    public int helpText;
    /// <summary>标签文字id</summary>
    public int tagText;
    /// <summary>图标</summary>
    public string taskIcon;
    /// <summary>任务类型</summary>
    public int targetType;
    /// <summary>目标物体id</summary>
    public int tragetIndex;
    /// <summary>目标标签</summary>
    public int targetTag;
    /// <summary>需要数量</summary>
    public int count;
    /// <summary>奖励</summary>
    public OutputData reward;
    /// <summary>后续任务id</summary>
    public int nextTask;
    /// <summary>显示位置</summary>
    public int showPos;
    /// <summary>跳过所需钻石</summary>
    public int skipNeed;
}
