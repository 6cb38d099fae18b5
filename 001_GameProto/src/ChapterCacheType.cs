/// <summary>
/// Chapter cache status: none cached (0), cached, or caching in progress.
/// </summary>
public enum ChapterCacheType
{
    Cache_NO = 0,
    Cache_Have,
    Cache_InProgress
}
