/// <summary>
/// Mail kinds: SystemMail (0) is the default, then MonthlyCard and ActivityMail.
/// </summary>
public enum MailType
{
    SystemMail = 0,
    MonthlyCard,
    ActivityMail
}
