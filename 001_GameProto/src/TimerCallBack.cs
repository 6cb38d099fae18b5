/// <summary>
/// Delegate that takes one untyped object argument and returns nothing, so value-type arguments
/// arrive boxed.
/// </summary>
public delegate void TimerCallBack(object param);
