/*
 * ScriptableObject asset that keeps the DeadLandData rows in one serialized list.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 死地表
/// </summary>
public class DeadLandDataTable : ScriptableObject
{
    public List<DeadLandData> deadLandDataTable;
}
