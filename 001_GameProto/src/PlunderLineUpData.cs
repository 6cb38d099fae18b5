/// <summary>
/// 掠夺阵容中的一只生物：阵容界面、掠夺战斗共用。
/// One creature of the base camp (or of the enemy) as the plunder line-ups hold it.
/// </summary>
public class PlunderLineUpData
{
    /// <summary>
    /// 生物的表数据
    /// </summary>
    public MapObjectData objectdata;
    /// <summary>
    /// 大本营中生物的唯一id
    /// </summary>
    public int monsterOnlyId;
    public string monsterName = string.Empty;
    /// <summary>
    /// 在进攻/防守阵容中的状态
    /// </summary>
    public BiologicalState lineUpState = BiologicalState.None;
    /// <summary>
    /// 掠夺战斗中的实例（由PlunderMgr创建）
    /// </summary>
    public MapObject monsterObject;
    public bool GoToBattle;
    public bool IsDie;
}
