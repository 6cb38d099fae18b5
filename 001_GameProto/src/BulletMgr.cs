/*
 * Keeps one object pool per bullet ID, created lazily the first time that ID is requested. Bullets
 * go back to the pool keyed by their data's InforData.id, so that id must match the ID they were
 * fetched with.
 */
using UnityEngine;
using System.Collections.Generic;

public static class BulletMgr
{

    /// <summary>
    /// 子弹1 预制体名字
    /// </summary>
    public static int Bullet_Type_1 = 1;

    /// <summary>
    /// 子弹2预制体名字
    /// </summary>
    public static int Bullet_Type_2 = 2;

    /// <summary>
    /// 子弹预制体名字格式
    /// </summary>
    static string Bullet_Name = "BulletPrefab_{0}";

    /// <summary>
    /// 一类子弹处理类
    /// </summary>
    public static Dictionary<int, MonoBehaviourPool<BulletBase>> bulletDic = new Dictionary<int, MonoBehaviourPool<BulletBase>>();

    /// <summary>
    /// 获得子弹
    /// </summary>
    /// <param name="bulletID">子弹ID 1或者2 3 子弹的Key一定要和子弹ID保持一致，不然会出错</param>
    /// <returns></returns>
    public static BulletBase GetOneBullet(int bulletID)
    {
        if (!bulletDic.ContainsKey(bulletID))
        {
            // The prefab is loaded by formatted name, so ID 2 loads "BulletPrefab_2", and new
            // instances are parented under CommonObjectMgr.PoolParent.
            MonoBehaviourPool<BulletBase> bulletPool = new MonoBehaviourPool<BulletBase>(ResMgr.Load<BulletBase>(string.Format(Bullet_Name, bulletID)), CommonObjectMgr.PoolParent);
            bulletDic.Add(bulletID, bulletPool);
        }
        BulletBase bullet = bulletDic[bulletID].GetInstance();
        return bullet;
    }

    /// <summary>
    /// 回收一个子弹
    /// </summary>
    /// <param name="bullet"></param>
    public static void RecycleOneBullet(BulletBase bullet)
    {
        int newKey = bullet.Data.InforData.id;
        // A bullet whose id has no pool is left as it is, neither recycled nor destroyed.
        if (bulletDic.ContainsKey(newKey))
        {
            bulletDic[newKey].RecycleInstance(bullet);
        }
    }
}
