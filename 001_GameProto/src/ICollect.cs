/*
 * Contract for collectable objects: rates, crit rate, current and maximum amounts, and a
 * destroy-on-amount flag, plus start and end hooks, a success callback taking the working
 * MapObject and calls that stop or find collecting monsters.
 */
using UnityEngine;
public interface ICollect
{
    float WeightSpeed { get; }

    float CollectRate { get; }

    float CollectCritRate { get; }

    int CurrentCollectMount { get; }

    int CurrentMaxCollectMount { get; }

    bool CollectAmountReachDestory { get; }

    /// <summary>
    /// 开始采集
    /// </summary>
    void StartCollect();

    /// <summary>
    /// 结束采集
    /// </summary>
    void EndCollect();

    void CollectSuccess(MapObject workingTarget);

    void StopAllWorkingMonster(bool stopAll);

    void FindOneMonsterCollect();
} 
