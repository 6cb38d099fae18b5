/*
 * Asset holding the permanent timed chest rows as one list.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 永久限时宝箱配置表
/// </summary>
public class TimedChestDataTable : ScriptableObject
{
    public List<TimedChestData> timedChestDataTable;
}
