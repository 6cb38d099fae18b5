/*
 * ScriptableObject asset holding the ProductIdData rows that TableDataMgr indexes by id.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// ProductId配置表
/// </summary>
public class ProductIdDataTable : ScriptableObject
{
    public List<ProductIdData> productIdDataTable;
}
