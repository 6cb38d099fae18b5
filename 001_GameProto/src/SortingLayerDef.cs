/*
 * Sorting layer names for chapter effects, UI, 3D models and NPCs, and UI effects.
 */
using System;

public class SortingLayerDef
{
    public const string MAP_EFFECT = "MapEffect"; // 章节特效
    public const string UI = "UI"; // UI层
    public const string Object = "Object";   // 3D模型层，NPC
    public const string UI_EFFECT = "UIEffect"; // UI特效层
}
