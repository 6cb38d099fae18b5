/// <summary>
/// League tabs, with Recommand (0) as the default value.
/// </summary>
public enum LeagueTag
{
    Recommand = 0,
    Create,
    Search,
    LeagueInfo,
    Technology
}
