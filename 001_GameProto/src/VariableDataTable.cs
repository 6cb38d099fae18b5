using UnityEngine;

/// <summary>
/// 变量配置表
/// </summary>
public class VariableDataTable : ScriptableObject
{
}
