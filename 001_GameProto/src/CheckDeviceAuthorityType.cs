/// <summary>
/// Device authority check kinds, with Notification (0) as the only member.
/// </summary>
public enum CheckDeviceAuthorityType
{
    Notification = 0
}
