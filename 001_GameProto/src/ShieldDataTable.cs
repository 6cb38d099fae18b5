/*
 * A Unity ScriptableObject asset that holds the shield shop table as a serialized list of rows.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 护盾商店配置表
/// </summary>
public class ShieldDataTable : ScriptableObject
{
    public List<ShieldData> shieldDataTable;
}
