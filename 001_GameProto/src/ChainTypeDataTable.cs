/*
 * Holds chain type rows as a ScriptableObject asset, with the list serialized by Unity.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 链类型配置表
/// </summary>
public class ChainTypeDataTable : ScriptableObject
{
    public List<ChainTypeData> chainTypeDataTable;
}
