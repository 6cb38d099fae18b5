/*
 * Asset holding the tips configuration rows as one serialized list.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Tips配置表
/// </summary>
public class TipsDataTable : ScriptableObject
{
    public List<TipsData> tipsDataTable;
}
