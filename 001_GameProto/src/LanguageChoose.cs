/// <summary>
/// Contexts for language selection: game, recommended, created or modified league.
/// </summary>
public enum LanguageChoose
{
    Game = 0,
    RecommandLeague,
    CreateLeague,
    ModifyLeague
}
