/*
 * Asset holding the timed shop rows as one serialized list.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 限时商店表
/// </summary>
public class TimedShopDataTable : ScriptableObject
{
    public List<TimedShopData> timedShopDataTable;
}
