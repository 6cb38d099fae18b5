/*
 * Holds one shot's settings, filled once through the constructor and only read afterwards, through
 * getter-only properties, by the bullet classes and BulletMgr.
 */
using UnityEngine;

/// <summary>
/// 发射子弹的时候记录一下当前的子弹数据
/// </summary>
public class BulletData
{
    /// <summary>
    /// 子弹的速度
    /// </summary>
    float speed;
    /// <summary>
    /// 伤害
    /// </summary>
    int damage;
    /// <summary>
    /// 子弹目标
    /// </summary>
    MapObject targetObject;
    /// <summary>
    /// 子弹信息表
    /// </summary>
    BulletInfoData inforData;
    /// <summary>
    /// No argument is checked. Bullet movement dereferences targetObject and recycling dereferences
    /// inforData, so both must be non-null for a launched bullet.
    /// </summary>
    public BulletData(float speed, int damage, MapObject targetObject, BulletInfoData inforData)
    {
        this.speed = speed;
        this.damage = damage;
        this.targetObject = targetObject;
        this.inforData = inforData;
    }

    /// <summary>
    /// 子弹的速度
    /// </summary>
    public float Speed
    {
        get
        {
            return speed;
        }
    }

    /// <summary>
    /// 伤害
    /// </summary>
    public int Damage
    {
        get
        {
            return damage;
        }
    }

    /// <summary>
    /// 子弹目标
    /// </summary>
    public MapObject TargetObject
    {
        get
        {
            return targetObject;
        }
    }

    /// <summary>
    /// 子弹信息表
    /// </summary>
    public BulletInfoData InforData
    {
        get
        {
            return inforData;
        }
    }

}
