/*
 * Moves a pooled bullet every frame straight toward its target's hit point, then returns it to
 * BulletMgr once it arrives. Nothing happens until SetBulletData supplies data. Subclasses
 * override the three virtual methods to add rotation, effects or a hit call.
 */
using UnityEngine;

/// <summary>
/// 子弹基类
/// </summary>
public class BulletBase : MonoBehaviour
{

    /// <summary>
    /// 子弹数据
    /// </summary>
    protected BulletData data;

    /// <summary>
    /// Read by BulletMgr.RecycleOneBullet, which uses Data.InforData.id to pick the pool the bullet
    /// goes back to.
    /// </summary>
    public BulletData Data
    {
        get
        {
            return data;
        }
    }

    /// <summary>
    /// 子弹移动的最终位置
    /// </summary>
    protected Vector3 targetPos;

    // Update is called once per frame
    void Update()
    {
        BulletMove();
    }

    /// <summary>
    /// 子弹移动
    /// </summary>
    protected virtual void BulletMove()
    {
        if (data != null)
        {
            if (ReturnIsAchieve())
            {
                // Snaps to the target object's own position, not its hit point, before being
                // pooled.
                transform.position = data.TargetObject.transform.position;
                BulletMgr.RecycleOneBullet(this);
            }
            else
            {
                transform.position = Vector3.MoveTowards(transform.position, targetPos, data.Speed * Time.deltaTime);
            }
        }
    }

    /// <summary>
    /// 返回是否达到目标
    /// </summary>
    protected virtual bool ReturnIsAchieve()
    {
        // Re-read on each call so a moving target is chased. Arrival means every axis is within
        // 0.1 of it, e.g. (5.05, 2, 0) counts as reaching (5, 2, 0).
        targetPos = data.TargetObject.hitPosition.position;
        if (transform.position.x <= targetPos.x + 0.1f && transform.position.x >= targetPos.x - 0.1)
        {
            if (transform.position.y <= targetPos.y + 0.1f && transform.position.y >= targetPos.y - 0.1)
            {
                if (transform.position.z <= targetPos.z + 0.1f && transform.position.z >= targetPos.z - 0.1)
                {
                    return true;
                }
            }
        }
        return false;

    }

    /// <summary>
    /// 设置子弹的信息
    /// </summary>
    /// <param name="data"></param>
    /// <param name="startPosition">子弹出生位置</param>
    public virtual void SetBulletData(BulletData data, Vector3 startPosition)
    {
        this.data = data;
        transform.position = startPosition;
        targetPos = data.TargetObject.hitPosition.position;
    }
}
