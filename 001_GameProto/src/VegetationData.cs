/// <summary>
/// 植被表的一行
/// </summary>
[System.Serializable]
public class VegetationData
{
    /// <summary>编号</summary>
    public int id;
    /// <summary>色调</summary>
    public float hueValue;
}
