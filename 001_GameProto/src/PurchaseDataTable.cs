/*
 * ScriptableObject asset holding the PurchaseData rows that TableDataMgr indexes by id.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Purchase配置表
/// </summary>
public class PurchaseDataTable : ScriptableObject
{
    public List<PurchaseData> purchaseDataTable;
}
