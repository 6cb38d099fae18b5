/// <summary>
/// Socket states: Closed (0) by default, then closing, connected, connecting, listening.
/// </summary>
public enum SocketState
{
    Closed = 0,
    Closing,
    Connected,
    Connecting,
    Listening
}
