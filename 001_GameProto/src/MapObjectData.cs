/// <summary>
/// 地表物配置表的一行：物品、建筑、怪物
/// </summary>
[System.Serializable]
public class MapObjectData
{
    /// <summary>编号</summary>
    public int id;
    /// <summary>名字文字id</summary>
    public int name;
    /// <summary>等级</summary>
    public int level;
    /// <summary>稀有度</summary>
    public int rarity;
    /// <summary>描述文字id</summary>
    public int describe;
    /// <summary>图鉴组id</summary>
    public int illustration;
    /// <summary>物体类型</summary>
    public int objectType;
    /// <summary>任务标签</summary>
    public int[] targetTag;
    /// <summary>是否脱离地块</summary>
    public bool detachGrid;
    /// <summary>占地大小（宽，高）</summary>
    public int[] area;
    /// <summary>链效果</summary>
    public int chainEffect;
    /// <summary>图鉴分数</summary>
    public int chainScore;
    /// <summary>收获分数</summary>
    public int harvestScore;
    /// <summary>掠夺时锁定地形</summary>
    public bool scrambleLockTerrain;
    /// <summary>出售价格</summary>
    public int price;
    /// <summary>出售方式（0不可卖，1卖金币，2其他）</summary>
    public int canSell;
    /// <summary>可拖动</summary>
    public bool canDrag;
    /// <summary>可合并</summary>
    public bool canMerge;
    /// <summary>可产出</summary>
    public bool canSpawn;
    /// <summary>可收获</summary>
    public bool canHarvest;
    /// <summary>可点击</summary>
    public bool canClick;
    /// <summary>初始锁定</summary>
    public bool initLock;
    /// <summary>出售需确认</summary>
    public bool ensureSale;
    /// <summary>完成关卡的物体id</summary>
    public int isLevelComplete;
    /// <summary>存在时间</summary>
    public int[] liveTime;
}
