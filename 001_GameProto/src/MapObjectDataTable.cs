/*
 * A ScriptableObject asset that holds the list of MapObjectData rows.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 地表物配置表
/// </summary>
public class MapObjectDataTable : ScriptableObject
{
    public List<MapObjectData> mapObjectDataTable;
}
