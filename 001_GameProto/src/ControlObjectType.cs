/// <summary>
/// Whether a controlled object has a position (0) or has none.
/// </summary>
public enum ControlObjectType
{
    HavePosition = 0,
    NoPostion
}
