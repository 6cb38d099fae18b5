/// <summary>
/// Read-only current and maximum hit points, which IAttack also inherits.
/// </summary>
public interface IHP
{
    int CurrentHP { get; }

    int MaxHP { get; }
}
