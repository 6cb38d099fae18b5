/// <summary>
/// 建筑属性表的一行
/// </summary>
[System.Serializable]
public class BuildingAttributesData
{
}
