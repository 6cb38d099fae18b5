/// <summary>
/// Sort keys for monster illustration items, with Power (0) as the default.
/// </summary>
public enum MonsterllustrationItemSortEnum
{
    Power = 0,
    MonsterPower,
    Rarity,
    Level
}
