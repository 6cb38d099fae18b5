/********************************************************
 *  Function:       实体类型
 * ******************************************************/
public enum EntityType
{
    /// <summary>
    /// Dragon is 0, so a default-initialized EntityType is Dragon, not Other.
    /// </summary>
    Dragon = 0,
    Zombie,
    Seed,
    Cloud,
    Trophy,
    LifeParticle,
    Other
}
