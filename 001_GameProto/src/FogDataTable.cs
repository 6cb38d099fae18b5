using UnityEngine;

/// <summary>
/// 迷雾表
/// </summary>
public class FogDataTable : ScriptableObject
{
}
