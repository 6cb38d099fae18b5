using UnityEngine;

/// <summary>
/// Country配置表
/// </summary>
public class CountryDataTable : ScriptableObject
{
}
