using UnityEngine;

/// <summary>
/// 建筑属性表
/// </summary>
public class BuildingAttributesDataTable : ScriptableObject
{
}
