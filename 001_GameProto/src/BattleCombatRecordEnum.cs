/// <summary>
/// Tags a battle combat record as an attack (0) or a defence (1).
/// </summary>
public enum BattleCombatRecordEnum
{
    Attack = 0,
    Defence
}
