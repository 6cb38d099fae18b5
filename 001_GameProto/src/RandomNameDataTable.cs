using UnityEngine;

/// <summary>
/// 随机名字表
/// </summary>
public class RandomNameDataTable : ScriptableObject
{
}
