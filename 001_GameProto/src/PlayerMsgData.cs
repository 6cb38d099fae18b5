using UnityEngine;

/// <summary>
/// What the player popup (PlayerMsgUI) is opened with: whose it is and where to show it.
/// </summary>
public class PlayerMsgData
{
    public int userId;
    public string userName;
    public Vector3 postion;
}
