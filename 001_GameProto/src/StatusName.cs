/********************************************************
 *  Function:       状态名称
 * ******************************************************/
public enum StatusName
{
    /// <summary>
    /// Explicit values run 0 to 23 with no gaps; a duplicate value would still compile, so check
    /// before adding one.
    /// </summary>
    Idle = 0,

    MoveToAttack = 1,//移动到攻击
    AttackFront = 2,//攻击前摇
    AttackAnimation = 3,//攻击动画
    ShootWait = 4,//子弹等待发射
    AttackRear = 5,//攻击后摇

    MoveToPollute = 6,//移动到污染
    Polluting = 7,//污染动画

    MoveToCollect = 8,//移动到采集
    Collecting = 9,//采集动画
    
    Select = 10,//选中状态
    Drag = 11,//拖着状态
    
    MoveToBuild = 12,//移动到建造状态
    Build = 13,//建造动画

    MoveToSleep = 14,//移动到睡觉地点的状态
    EnterHomeAnimation = 15,//进屋的动画
    Sleeping = 16,//睡眠状态
    QuitHomeAnimation=17,//推出屋的动画

    WanderStatus = 18,//游荡状态

    Transport = 19,//搬运状态
    MergeAnimationStatus = 20,//合成动画状态
    FreezeStatus = 21,//冰冻状态
    DeadAnimationStatus = 22,//死亡动画状态
    DeadStatus=23,//死亡状态
}
