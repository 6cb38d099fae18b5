/// <summary>
/// Server commands NetAPI.OnReceiveData takes by this name.
/// </summary>
public enum Game_common_command
{
    /// <summary>
    /// Alliance_id_response: the player's alliance id changed (joined, left or was removed).
    /// </summary>
    CmdUserJoinGuildBroadcast = NetAPIDef.eSTC_GAMESER_UPDATE_ALLIANCE_ID,
}
