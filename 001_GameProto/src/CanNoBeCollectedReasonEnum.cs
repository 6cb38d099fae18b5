/********************************************************
 *  Function:       不能被采集的原因
 * ******************************************************/
public enum CanNoBeCollectedReasonEnum
{
    /// <summary>
    /// Normal, the zero value, means collectable; every other value names a blocking reason.
    /// </summary>
    Normal = 0,//正常情况
    IsLock,//处于锁定状态
    MountNotEnough,//当前采集量不满足输送条件
    MonsterFull,//怪物状态机已经满员
    InNotCanHarvest,//建筑后已失去采集的功能
    IsDrag,  //正在被拖动
    ReadyMergrStatus   //准备合成状态,处于这个状态下的怪物不能进入下个状态
}
