/// <summary>
/// Hidden-shop reasons for the chapter scene: None, AddTime or ChallengeFailure.
/// </summary>
public enum ChapterSceneHideShopType
{
    None = 0,
    AddTime,
    ChallengeFailure
}
