/*
 * A Unity ScriptableObject asset that holds the spawn event table as a serialized list of rows.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 出生事件表
/// </summary>
public class SpawnEventDataTable : ScriptableObject
{
    public List<SpawnEventData> spawnEventDataTable;
}
