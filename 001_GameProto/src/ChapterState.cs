/// <summary>
/// Chapter states from None (0) through ChapterEnd; MaxTypeCount follows the last real state.
/// </summary>
public enum ChapterState
{
    None = 0,
    ChapterScelet,
    InChapterScene,
    ChallengeCountDown,
    ChapterStart,
    ChapterRun,
    ChapterPause,
    ChapterSuccess,
    ChapterFailed,
    ChapterRearedSelect,
    ChapterEnd,
    MaxTypeCount
}
