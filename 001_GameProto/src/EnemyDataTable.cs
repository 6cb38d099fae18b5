using UnityEngine;

/// <summary>
/// 敌对国家入侵表
/// </summary>
public class EnemyDataTable : ScriptableObject
{
}
