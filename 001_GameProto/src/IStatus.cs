using UnityEngine;
/// <summary>
/// Each status reports its StatusName and owning MapObject, plus enter, update and quit hooks.
/// </summary>
public interface IStatus
{
    StatusName Name { get; }

    MapObject Owner { get; }

    void StatusEnter();
    void StatusUpdate();
    void StatusQuit();

}






public enum ItemStatus
{
    None = 0,
    CollectTarget = 1,//收集目标狀態
    BeCollecting = 2,//正在被采集
    CollectMonsterFull = 3,//采集者已达工作位置最大数目
    AttackTarget = 4,//攻击目标
    BeAttacking = 5,//正在被攻击
    PolluteTarget = 6,//污染目標狀態
    BePollute = 7,//正在被污染
    BuildTarget = 8,//建筑目标狀態
    BeBuilding = 9,//正在被建构
    SleepTarget = 10,//睡眠目標狀態
    SleepBuildingWorking = 11//建筑内睡眠狀態
}
