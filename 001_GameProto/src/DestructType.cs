/// <summary>
/// Destruction kinds: cannot be destroyed (0), destroyed by enemy, destroyed by ally.
/// </summary>
public enum DestructType
{
    CannotBeDestroy = 0,
    DestroyedByEnemy,
    DestroyedByAlly
}
