/*
 * Asset holding the VIP level rows as one serialized list.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// VIP配置表
/// </summary>
public class VIPDataTable : ScriptableObject
{
    public List<VIPData> vIPDataTable;
}
