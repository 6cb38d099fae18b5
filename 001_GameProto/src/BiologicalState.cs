/// <summary>
/// 生物状态
/// </summary>
public enum BiologicalState
{
    /// <summary>
    /// None is the zero default; Battle, Defensive and BattleAndDefensive are implicitly 1, 2 and
    /// 3.
    /// </summary>
    None = 0,
    Battle,//战斗
    Defensive,//防守(挑战模式下没有敌方禽龙时)
    BattleAndDefensive//载入loading界面清缓存时使用
}
