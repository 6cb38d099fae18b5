/// <summary>
/// 关卡表的一行
/// </summary>
[System.Serializable]
public class LevelData
{
    /// <summary>编号</summary>
    public int id;
    /// <summary>名字文字id</summary>
    public int name;
    /// <summary>图片</summary>
    public string imagePath;
    /// <summary>需要体力</summary>
    public int needAP;
    /// <summary>是否挑战关卡</summary>
    public bool challengeLevel;
    /// <summary>挑战第一阶段时间（秒）</summary>
    public int challengeLevel1;
    /// <summary>挑战第二阶段时间（秒）</summary>
    public int challengeLevel2;
    /// <summary>挑战第三阶段时间（秒）</summary>
    public int challengeLevel3;
    /// <summary>挑战奖励（id，数量）</summary>
    public int[] challengeReward;
    /// <summary>一星分数</summary>
    public int normalLevel1;
    /// <summary>二星分数</summary>
    public int normalLevel2;
    /// <summary>三星分数</summary>
    public int normalLevel3;
    /// <summary>限时宝箱id</summary>
    public int[] chestList;
    /// <summary>钻石上限</summary>
    public int diamondCap;
    /// <summary>完成条件物体id</summary>
    public int finishCondition;
    /// <summary>完成条件数量</summary>
    public int needCount;
    /// <summary>免费奖励</summary>
    public OutputData freeReward1;
    /// <summary>免费奖励（未选）</summary>
    public OutputData freeReward2;
    /// <summary>付费奖励1</summary>
    public OutputData payReward1;
    /// <summary>付费奖励2</summary>
    public OutputData payReward2;
    /// <summary>付费奖励3</summary>
    public OutputData payReward3;
    /// <summary>付费奖励4</summary>
    public OutputData payReward4;
    /// <summary>付费奖励（未选）</summary>
    public OutputData payReward5;
    /// <summary>关卡出生物</summary>
    public OutputData levelSpawn;
    /// <summary>奖励展示</summary>
    public int[] rewardShow;
    /// <summary>阶段奖励</summary>
    public int stageReward;
    /// <summary>任务id</summary>
    public int[] taskList;
    /// <summary>通关后解锁的关卡</summary>
    public int[] unlockLevelList;
    /// <summary>是否有敌人</summary>
    public int hasEnemy;
    /// <summary>挑战关卡的商店物品id</summary>
    public int[] productList;
    /// <summary>风产出物品</summary>
    public OutputData windItems;
    /// <summary>风间隔（最小，最大）</summary>
    public int[] windInterval;
    /// <summary>风产出数量（最小，最大）</summary>
    public int[] windOutputCount;
    /// <summary>风产出间隔（最小，最大）</summary>
    public int[] windOutputInterval;
    /// <summary>风速（最小，最大）</summary>
    public float[] windOutputSpeed;
}
