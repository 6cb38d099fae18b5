using UnityEngine;

/// <summary>
/// 地形配置表
/// </summary>
public class TerrainDataTable : ScriptableObject
{
}
