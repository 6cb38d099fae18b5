/// <summary>
/// Attack stats for an IHP object: range, speeds, timings, bullet damage, count and interval, plus
/// Attack().
/// </summary>
public interface IAttack : IHP
{
    float AttackDistance { get; }

    float MoveSpeed { get; }

    float BulletSpeed { get; }

    float FrontTime { get; }

    float RearTime { get; }

    int BulletDamage { get; }

    float BulletInterval { get; }

    int BulletCount { get; }

    void Attack();
}
