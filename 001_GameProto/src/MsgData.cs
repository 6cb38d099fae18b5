/// <summary>
/// One message as it travels between NetMgr and the game server: the message id, the request
/// number (flow) that ties a reply to its request, and the payload. NetAPI.OnReceiveData sets
/// isSucceed while it parses a reply.
/// </summary>
public class MsgData
{
    public int cmd;

    public int flow;

    public byte[] data;

    public bool isSucceed;
}
