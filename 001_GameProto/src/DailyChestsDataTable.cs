/*
 * ScriptableObject asset that keeps the DailyChestsData rows in one serialized list.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 每日宝箱表
/// </summary>
public class DailyChestsDataTable : ScriptableObject
{
    public List<DailyChestsData> dailyChestsDataTable;
}
