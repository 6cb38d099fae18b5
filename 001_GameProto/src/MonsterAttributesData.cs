/// <summary>
/// 怪物属性表的一行
/// </summary>
[System.Serializable]
public class MonsterAttributesData
{
    /// <summary>怪物物体id</summary>
    public int id;
    /// <summary>类型</summary>
    public int type;
    /// <summary>体力</summary>
    public int ap;
    /// <summary>血量</summary>
    public int bloodVolume;
    /// <summary>子弹伤害</summary>
    public int bulletDamage;
    /// <summary>子弹数</summary>
    public int bulletCount;
    /// <summary>子弹间隔</summary>
    public float bulletInterval;
    /// <summary>前摇</summary>
    public float frontTime;
    /// <summary>后摇</summary>
    public float rearTime;
    /// <summary>建造速率</summary>
    public float buildRate;
    /// <summary>采集速率</summary>
    public float collectRate;
    /// <summary>移动速度</summary>
    public float moveSpeed;
    /// <summary>属性图（千分比）</summary>
    public int[] diagram;
    /// <summary>龙力</summary>
    public int dragonPower;
    /// <summary>战斗力</summary>
    public int fightingValue;
}
