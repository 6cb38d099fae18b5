/*
 * A ScriptableObject asset that holds the list of MergeEventData rows.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 并购事件表
/// </summary>
public class MergeEventDataTable : ScriptableObject
{
    public List<MergeEventData> mergeEventDataTable;
}
