/*
 * Unity asset that stores HeadBoxData entries in one serialized list.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 头像框配置表
/// </summary>
public class HeadBoxDataTable : ScriptableObject
{
    public List<HeadBoxData> headBoxDataTable;
}
