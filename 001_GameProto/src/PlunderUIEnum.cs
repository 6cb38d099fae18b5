/// <summary>
/// Plunder UI screens, with PlunderMainUI (0) as the default value.
/// </summary>
public enum PlunderUIEnum
{
    PlunderMainUI = 0,
    PlunderBattleUI,
    PlunderDefensiveUI,
    PlunderBattleCombatRecordUI,
    PlunderArenaUI
}
