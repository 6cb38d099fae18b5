/// <summary>
/// Names of the sprite atlases.
/// </summary>
public static class AtlasDef
{
    /// <summary>
    /// These are compile-time constants, so their text is built into each caller and changes need
    /// callers rebuilt.
    /// </summary>
    public const string Invade = "Inavde";
    public const string ChapterAtlas = "ChapterAtlas";
    public const string Shop = "Shop";
    public const string Friend = "Friend";
    public const string AnncouncementsAndMailAtlas = "AnncouncementsAndMailAtlas";
    public const string SettingAtlas = "SettingAtlas";
    public const string AllActivity = "AllActivity";
    public const string SequenceFrame = "SequenceFrame";
}
