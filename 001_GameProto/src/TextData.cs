/// <summary>
/// 文字表的一行
/// </summary>
[System.Serializable]
public class TextData
{
    /// <summary>文字id</summary>
    public int id;
    /// <summary>中文</summary>
    public string CN;
    /// <summary>英文</summary>
    public string EN;
}
