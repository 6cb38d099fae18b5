/*
 * A Unity ScriptableObject asset that holds the normal shop table as a serialized list of rows.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shop配置表
/// </summary>
public class ShopDataTable : ScriptableObject
{
    public List<ShopData> shopDataTable;
}
