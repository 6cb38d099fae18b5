/// <summary>
/// Load source: Cache (0) is the default, then Server (1).
/// </summary>
public enum LoadModeEnum
{
    Cache = 0,
    Server
}
