/*
 * A bullet that flies straight to the target's hit point and calls Destruct on the target before
 * returning itself to BulletMgr.
 */
using UnityEngine;

/// <summary>
/// 用于BulletType_3_1 类型使用的子弹
/// </summary>
public class BulletType_3 : BulletBase
{

    protected override void BulletMove()
    {
        if (data != null)
        {
            if (ReturnIsAchieve())
            {
                // Destruct is called while data is still set, then the bullet snaps to the target
                // and is recycled.
                data.TargetObject.Destruct(this);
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
    /// Uses the same 0.1-per-axis arrival box as BulletBase, checked against the target's current
    /// hit point.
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
