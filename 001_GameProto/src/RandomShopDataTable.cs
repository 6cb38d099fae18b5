/*
 * ScriptableObject asset holding the RandomShopData rows that TableDataMgr indexes by id.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 随机商店表
/// </summary>
public class RandomShopDataTable : ScriptableObject
{
    public List<RandomShopData> randomShopDataTable;
}
