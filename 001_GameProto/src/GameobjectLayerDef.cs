/// <summary>
/// Holds GameObject layer names for chapter effects, UI and UI particles.
/// </summary>
public class GameobjectLayerDef
{
    public const string MAP_EFFECT = "UIInGame"; // 章节特效 
    public const string UI = "UI"; // UI层, 
    public const string UI_EFFECT = "UIParticle"; // UI特效层
}
