/*
 * Asset holding the tap event rows as one serialized list.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 点击事件表
/// </summary>
public class TapEventDataTable : ScriptableObject
{
    public List<TapEventData> tapEventDataTable;
}
