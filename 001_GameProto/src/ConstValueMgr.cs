/// <summary>
/// 常量表中按名字使用的值
/// </summary>
public static class ConstValueMgr
{
    /// <summary>
    /// 常量表中关卡体力上限的编号
    /// </summary>
    private const int Chapter_Max_Ap_ID = 1001;

    /// <summary>
    /// 关卡体力上限，资源下载完成后从常量表读入
    /// </summary>
    public static int ChapterMaxAp { get; private set; }

    /// <summary>
    /// Must run before ResUpdateMgr raises Event_DownloadFinish, or ChapterMaxAp stays 0; calling
    /// it twice subscribes twice.
    /// </summary>
    public static void BindEvent()
    {
        ResUpdateMgr.Event_DownloadFinish += InitializeTableData;
    }

    static void InitializeTableData()
    {
        ChapterMaxAp = TableDataMgr.GetSingleConstValue(Chapter_Max_Ap_ID).value;
    }
}
