/// <summary>
/// Sorting layer names (used through ToString()).
/// </summary>
public enum GameLayer
{
    Object,
    ObjectEffect,
    MapEffect,
    UI,
    UIEffect,
    UIParticle,
}
