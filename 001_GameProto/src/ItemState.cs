/// <summary>
/// Item states: Lock (0) is the default, then hidden, displayed and sold out.
/// </summary>
public enum ItemState
{
    Lock = 0,
    UnlockButNoDisplay,
    Display,
    SoldOut
}
