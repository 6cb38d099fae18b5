using UnityEngine;

/// <summary>
/// Loot配置表
/// </summary>
public class LootDataTable : ScriptableObject
{
}
