/// <summary>
/// Login phases from Idle (0) through Logout, used as a login type.
/// </summary>
public enum LoginType
{
    Idle = 0,
    FirstLogin,
    ThirdpartyLogin,
    AccountLogin,
    LoadGameCacheDataLogin,
    LoadGameServerDataLogin,
    Logout
}
