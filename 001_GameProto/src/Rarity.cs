/// <summary>
/// Rarity runs 1 to 6, from Common up to Legend.
/// </summary>
public enum Rarity
{
    Common = 1,
    UnCommon = 2,
    Rare = 3,
    Mythic = 4,
    Epic = 5,
    Legend = 6
}
