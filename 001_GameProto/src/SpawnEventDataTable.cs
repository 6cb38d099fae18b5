using UnityEngine;

/// <summary>
/// 出生事件表
/// </summary>
public class SpawnEventDataTable : ScriptableObject
{
}
