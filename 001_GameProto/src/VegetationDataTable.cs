/*
 * Asset holding the vegetation configuration rows as one serialized list.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 植被配置表
/// </summary>
public class VegetationDataTable : ScriptableObject
{
    public List<VegetationData> vegetationDataTable;
}
