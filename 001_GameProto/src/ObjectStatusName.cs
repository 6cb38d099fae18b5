/// <summary>
/// Names of a map object's resting state, for code that asks whether an object is free.
/// </summary>
public static class ObjectStatusName
{
    public const StatusName Normal = StatusName.Idle;
}
