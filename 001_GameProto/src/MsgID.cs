/// <summary>
/// Plunder request ids under the names PlunderInitialPromptUIModel uses.
/// </summary>
public enum MsgID
{
    /// <summary>
    /// One free plunder used up.
    /// </summary>
    Plunder_del_count_CS = NetAPIDef.eCTS_GAMESER_FREE_PLUNDER,
    Buy_plunder_time_CS = NetAPIDef.eCTS_GAMESER_BUY_PROTECT_TIME,
    Plunder_del_dark_CS = NetAPIDef.eCTS_GAMESER_DEL_DARK_COORD,
}
