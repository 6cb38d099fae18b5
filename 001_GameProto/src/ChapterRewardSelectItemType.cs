/// <summary>
/// Whether a chapter reward selection is free (0) or bought with diamonds.
/// </summary>
public enum ChapterRewardSelectItemType
{
    Free = 0,
    DiamondBuy
}
