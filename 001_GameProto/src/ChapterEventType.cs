/// <summary>
/// Chapter events for entering, exiting and caching a chapter, default InChpater.
/// </summary>
public enum ChapterEventType
{
    InChpater = 0,
    ExitChapter,
    CacheChapter
}
