/// <summary>
/// Request ids under the names some callers use; each is its NetAPIDef request.
/// </summary>
public enum MsgIDDefine
{
    ActFriendMsg = NetAPIDef.eCTS_FRIEND_ACT_FRIEND,
    GetDailyBoxMsg = NetAPIDef.eCTS_GAMESER_GET_DAILY_BOX,
}
