/*
 * A ScriptableObject asset that holds the list of MonsterAttributesData rows.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 怪物属性表
/// </summary>
public class MonsterAttributesDataTable : ScriptableObject
{
    public List<MonsterAttributesData> monsterAttributesDataTable;
}
