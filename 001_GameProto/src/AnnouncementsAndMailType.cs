/// <summary>
/// Selects between announcements (0) and mail (1), the default being announcements.
/// </summary>
public enum AnnouncementsAndMailType
{
    Accouncements = 0,
    Mail
}
