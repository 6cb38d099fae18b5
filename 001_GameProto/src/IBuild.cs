/// <summary>
/// Build stats: current AP, its ceiling and the build rate.
/// </summary>
public interface IBuild
{
    int CurrentAP { get; }

    int APCeiling { get; }

    float BuildRate { get; }
}
