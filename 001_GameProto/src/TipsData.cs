/// <summary>
/// Tips表的一行
/// </summary>
[System.Serializable]
public class TipsData
{
    /// <summary>编号</summary>
    public int id;
    /// <summary>标题文字id</summary>
    public int title;
    /// <summary>每页图标</summary>
    public string[] icon;
    /// <summary>每页文字id</summary>
    public int[] desList;
}
