/*
 * Asset holding the text layout rows as one serialized list.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 文字排版表
/// </summary>
public class TextDataTable : ScriptableObject
{
    public List<TextData> textDataTable;
}
