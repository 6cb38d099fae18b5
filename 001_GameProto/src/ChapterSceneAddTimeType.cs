/// <summary>
/// Reasons for adding chapter scene time: button click or failed challenge.
/// </summary>
public enum ChapterSceneAddTimeType
{
    ClickButton = 0,
    ChallengeFaile
}
