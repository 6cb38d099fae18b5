/*
 * A ScriptableObject asset that holds the list of MapUnlockData rows.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 解锁表
/// </summary>
public class MapUnlockDataTable : ScriptableObject
{
    public List<MapUnlockData> mapUnlockDataTable;
}
