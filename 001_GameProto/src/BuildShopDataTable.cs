/*
 * Holds building shop rows as a ScriptableObject asset, with the list serialized by Unity.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 建筑购买表
/// </summary>
public class BuildShopDataTable : ScriptableObject
{
    public List<BuildShopData> buildShopDataTable;
}
