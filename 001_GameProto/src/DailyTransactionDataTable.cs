/*
 * ScriptableObject asset that keeps the DailyTransactionData rows in one serialized list.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 每日交易表
/// </summary>
public class DailyTransactionDataTable : ScriptableObject
{
    public List<DailyTransactionData> dailyTransactionDataTable;
}
