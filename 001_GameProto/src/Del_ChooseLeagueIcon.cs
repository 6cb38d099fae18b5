/// <summary>
/// Delegate type for a handler that receives the chosen league icon's index.
/// </summary>
public delegate void Del_ChooseLeagueIcon(int chooseIndex);
