/// <summary>
/// Parameterless delegate type used to show a previous panel.
/// </summary>
public delegate void ShowPreviousPanelDelegate();
