using UnityEngine;

/// <summary>
/// 毁灭日事件表
/// </summary>
public class DestructEventDataTable : ScriptableObject
{
}
