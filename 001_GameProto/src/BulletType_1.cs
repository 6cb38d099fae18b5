/*
 * A bullet whose image faces left, so it is turned to point along its flight line when launched
 * and again on arrival. It calls Destruct on the target before being recycled.
 */
using UnityEngine;

/// <summary>
/// 用于BulletType_1 类型使用的子弹
/// </summary>
public class BulletType_1 : BulletBase
{

    /// <summary>
    /// 默认的图片朝向
    /// </summary>
    static Vector3 Default_Image_Direction = Vector3.left;

    public override void SetBulletData(BulletData data, Vector3 startPosition)
    {
        this.data = data;
        transform.position = startPosition;
        targetPos = data.TargetObject.hitPosition.position;
        // FromToRotation turns the left-facing image toward the hit point, e.g. a target straight
        // to the left needs no rotation at all.
        transform.rotation = Quaternion.FromToRotation(Default_Image_Direction, targetPos - transform.position);
    }

    protected override void BulletMove()
    {
        if (data != null)
        {
            if (ReturnIsAchieve())
            {
                // Destruct runs first, while data still holds the target, and only then is the
                // bullet moved and pooled.
                data.TargetObject.Destruct(this);
                transform.position = data.TargetObject.transform.position;
                // Recomputed after the snap, so it now points from the target's position to its
                // hit point.
                transform.rotation = Quaternion.FromToRotation(Default_Image_Direction, targetPos - transform.position);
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
    protected override bool ReturnIsAchieve()
    {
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
}
