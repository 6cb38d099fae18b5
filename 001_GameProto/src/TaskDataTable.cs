/*
 * Asset holding the task configuration rows as one serialized list.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Task配置表
/// </summary>
public class TaskDataTable : ScriptableObject
{
    public List<TaskData> taskDataTable;
}
