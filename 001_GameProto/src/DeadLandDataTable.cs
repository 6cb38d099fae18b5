using UnityEngine;

/// <summary>
/// 死地表
/// </summary>
public class DeadLandDataTable : ScriptableObject
{
}
