/// <summary>
/// Request ids named after their messages, passed to NetMgr as they are.
/// </summary>
public static class NetProto
{
    public const int Monster_rename_event = NetAPIDef.eCTS_GAMESER_RENAME_MONSTER_NAME;
}
