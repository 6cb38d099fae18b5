/// <summary>
/// Request ids under the names some callers use, passed to NetMgr as they are.
/// </summary>
public static class NetMsgIDEnum
{
    public const int Alliance_donate_event = NetAPIDef.eCTS_ALLIANCE_DONATE;
}
