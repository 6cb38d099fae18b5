using UnityEngine;

/// <summary>
/// 每日交易表
/// </summary>
public class DailyTransactionDataTable : ScriptableObject
{
}
