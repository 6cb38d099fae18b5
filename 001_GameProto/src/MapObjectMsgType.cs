/// <summary>
/// Map object message kinds: Buy (0) is the default and Show is 1.
/// </summary>
public enum MapObjectMsgType
{
    Buy = 0,
    Show
}
