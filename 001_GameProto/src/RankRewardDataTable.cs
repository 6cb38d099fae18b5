/*
 * ScriptableObject asset holding the RankRewardData rows that TableDataMgr indexes by id.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// PVP排名奖励配置表
/// </summary>
public class RankRewardDataTable : ScriptableObject
{
    public List<RankRewardData> rankRewardDataTable;
}
