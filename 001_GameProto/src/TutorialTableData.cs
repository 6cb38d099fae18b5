/// <summary>
/// 新手引导表的一行
/// </summary>
[System.Serializable]
public class TutorialTableData
{
    /// <summary>步骤</summary>
    public int id;
    /// <summary>引导段</summary>
    public int section;
    /// <summary>下一步跳过数</summary>
    public int nextStepCount;
    /// <summary>上一步回退数</summary>
    public int previousStepCount;
    /// <summary>跳过后的步骤</summary>
    public int skipIndex;
    /// <summary>图标</summary>
    public string icon;
    /// <summary>标题文字id</summary>
    public int title;
    /// <summary>对话文字id</summary>
    public int speakIndex;
    /// <summary>进度文字id</summary>
    public int Schedule;
}
