/*
 * Unity asset that stores HeadIconData entries in one serialized list.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 头像配置表
/// </summary>
public class HeadIconDataTable : ScriptableObject
{
    public List<HeadIconData> headIconDataTable;
}
