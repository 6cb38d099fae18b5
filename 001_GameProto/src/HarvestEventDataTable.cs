/*
 * Unity asset that stores HarvestEventData entries in one serialized list.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 收获事件表
/// </summary>
public class HarvestEventDataTable : ScriptableObject
{
    public List<HarvestEventData> harvestEventDataTable;
}
