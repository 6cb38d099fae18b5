using UnityEngine;

/// <summary>
/// 野怪入侵传送门表
/// </summary>
public class MonsterPortalDataTable : ScriptableObject
{
}
