/*
 * ScriptableObject asset holding the RankData rows that TableDataMgr indexes by id.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 名字称号表
/// </summary>
public class RankDataTable : ScriptableObject
{
    public List<RankData> rankDataTable;
}
