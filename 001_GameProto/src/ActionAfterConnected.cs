/// <summary>
/// Actions to take once a connection is up, with None (0) as default.
/// </summary>
public enum ActionAfterConnected
{
    None = 0,
    RegistGuestAccount,
    RegistThirdpartyAccount,
    GuestAccountLogin,
    ThirdpartyAccountLogin
}
