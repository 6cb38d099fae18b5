/*
 * Holds chain group rows as a ScriptableObject asset, with the list serialized by Unity.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 链组配置表
/// </summary>
public class ChainGroupDataTable : ScriptableObject
{
    public List<ChainGroupData> chainGroupDataTable;
}
