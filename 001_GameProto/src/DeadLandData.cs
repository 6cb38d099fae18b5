/// <summary>
/// 死地表的一行: a dead land level; purifying a cell of it takes id points and gives exp.
/// </summary>
[System.Serializable]
public class DeadLandData
{
    /// <summary>死地等级</summary>
    public int id;
    /// <summary>净化后得到的经验</summary>
    public int exp;
    /// <summary>关卡提示不需要净化</summary>
    public bool ignorePure;
}
