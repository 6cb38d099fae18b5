/// <summary>
/// Monster roles: None (0) is the default, then five working roles.
/// </summary>
public enum MonsterType
{
    None = 0,
    Normal,
    Harvester,
    Builder,
    Attacker,
    Defender
}
