/// <summary>
/// Sort direction: Descending (0) is the default value, Ascending is 1.
/// </summary>
public enum SortType
{
    Descending = 0,
    Ascending
}
