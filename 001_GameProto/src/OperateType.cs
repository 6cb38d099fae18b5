/// <summary>
/// Internal operation kinds within this assembly: move (0) or rotate (1).
/// </summary>
internal enum OperateType
{
    move = 0,
    rotate
}
