/// <summary>
/// Names of the system screens opened through UIMgr.
/// </summary>
public static class UIInfo
{
    public const string NetErrorUI = "NetErrorUI";
}
