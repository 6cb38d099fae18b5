namespace GameProto
{
    /// <summary>
    /// Request ids under the names LeaderboardModel uses; each is its NetAPIDef request.
    /// </summary>
    public enum MessageType
    {
        MSG_RANK_EVENT = NetAPIDef.eCTS_RANK_REQUEST_RANK_EVENT,
        MSG_ALLIANCE_GET_DATA_EVENT = NetAPIDef.eCTS_ALLIANCE_GET_DATA,
    }
}
