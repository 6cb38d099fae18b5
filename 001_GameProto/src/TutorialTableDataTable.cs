/*
 * Asset holding the tutorial popup rows as one serialized list.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 新手弹框表
/// </summary>
public class TutorialTableDataTable : ScriptableObject
{
    public List<TutorialTableData> tutorialTableDataTable;
}
