/// <summary>
/// Top-level game modes, with LoginModel (0) as the default value.
/// </summary>
public enum GameState
{
    LoginModel = 0,
    MainSceneMode,
    PlunderMode,
    LevelModel,
    ChooseLevelMode
}
