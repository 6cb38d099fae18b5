/*
 * ScriptableObject asset that keeps the ConstValue rows in one serialized list.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 消息弹出框时间、城墙扣血相关表
/// </summary>
public class ConstValueTable : ScriptableObject
{
    public List<ConstValue> constValueTable;
}
