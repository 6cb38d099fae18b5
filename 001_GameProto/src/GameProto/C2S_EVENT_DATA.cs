namespace GameProto
{
    /// <summary>
    /// Request ids under the names PlayerModel uses; each is its NetAPIDef request.
    /// </summary>
    public enum C2S_EVENT_DATA
    {
        ModifyBaseInfoEvent = NetAPIDef.eCTS_GAMESER_MODIFY_BASE_INFO,
        SkyUpdatematerial = NetAPIDef.eCTS_GAMESER_UPDATE_MATERIAL,
    }
}
