/*
 * A bullet that plays a particle effect placed at the target's hit point when launched, and calls
 * Destruct on the target before being pooled.
 */
using UnityEngine;

/// <summary>
/// 用于BulletType_2_1/2 类型使用的子弹
/// </summary>
public class BulletType_2 : BulletBase
{

    public ParticleSystem bulletEffect;

    protected override void BulletMove()
    {
        if (data != null)
        {
            if (ReturnIsAchieve())
            {
                data.TargetObject.Destruct(this);
                transform.position = data.TargetObject.transform.position;
                BulletMgr.RecycleOneBullet(this);
            }
            else
            {
                // Heads for the live hit point each frame, while the effect is kept at targetPos,
                // which the inherited ReturnIsAchieve refreshes to the current hit point on every
                // call.
                transform.position = Vector3.MoveTowards(transform.position, data.TargetObject.hitPosition.position, data.Speed * Time.deltaTime);
                bulletEffect.transform.position = targetPos;
            }
        }
    }

    /// <summary>
    /// 设置子弹的信息
    /// </summary>
    /// <param name="data"></param>
    /// <param name="startPosition">子弹出生位置</param>
    public override void SetBulletData(BulletData data, Vector3 startPosition)
    {
        this.data = data;
        transform.position = startPosition;
        targetPos = data.TargetObject.hitPosition.position;
        bulletEffect.transform.position = targetPos;
        bulletEffect.Play();
    }
}
