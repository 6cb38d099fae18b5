/// <summary>
/// Chat UI channels: World (0), the default value, and Alliance (1).
/// </summary>
public enum ChatUIType
{
    World = 0,
    Alliance
}
