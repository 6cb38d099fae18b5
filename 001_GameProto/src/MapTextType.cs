/// <summary>
/// Text ids (TextDataTable) of the texts shown over map objects.
/// </summary>
public enum MapTextType
{
    CountdownText = 23600003,
}
