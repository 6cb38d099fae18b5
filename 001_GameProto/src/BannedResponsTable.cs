using UnityEngine;

/// <summary>
/// BannedRespon屏蔽单词表
/// </summary>
public class BannedResponsTable : ScriptableObject
{
}
