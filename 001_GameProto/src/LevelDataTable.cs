/*
 * A Unity asset that holds every row of the level table.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Level配置表
/// </summary>
public class LevelDataTable : ScriptableObject
{
    public List<LevelData> levelDataTable;
}
