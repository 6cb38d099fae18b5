/*
 * ScriptableObject asset holding the RoleExpData rows that TableDataMgr indexes by id.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 玩家等级表
/// </summary>
public class RoleExpDataTable : ScriptableObject
{
    public List<RoleExpData> roleExpDataTable;
}
