/// <summary>
/// Maps to clear: BaseCamp (0) is the default, then Chapter and Plunder.
/// </summary>
public enum MapClearType
{
    BaseCamp = 0,
    Chapter,
    Plunder
}
