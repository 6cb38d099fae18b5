/// <summary>
/// Currency of a price; the values match PlayerDataType's CurrentGold, CurrentStone and CurrentGem.
/// </summary>
public enum CurrencyType
{
    Money = 1,
    Resource = 2,
    Diamond = 3
}
