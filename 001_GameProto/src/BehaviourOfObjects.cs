/********************************************************
 *  Function:       怪物的行动/行为
 * ******************************************************/
public enum BehaviourOfObjects
{
    /// <summary>
    /// None is the zero default; behaviours follow declaration order from 1.
    /// </summary>
    None = 0,
    NormalAttack,//战斗[掠夺]
    PlunderAttack,//掠夺[挑战]
    Pollute,//污染
    Collect,//采集
    Build,//建构
    Sleep,//睡眠
    Transport//运输
}
