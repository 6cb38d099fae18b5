using UnityEngine;

/// <summary>
/// 弹道配置表
/// </summary>
public class BulletInfoDataTable : ScriptableObject
{
}
