using UnityEngine;

/// <summary>
/// 表情表
/// </summary>
public class EmojiDataTable : ScriptableObject
{
}
