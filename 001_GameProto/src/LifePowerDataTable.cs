using UnityEngine;

/// <summary>
/// 生命值配置表
/// </summary>
public class LifePowerDataTable : ScriptableObject
{
}
