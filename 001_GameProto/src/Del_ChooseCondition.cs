/// <summary>
/// Delegate type for a handler that receives the chosen condition's index.
/// </summary>
public delegate void Del_ChooseCondition(int chooseIndex);
