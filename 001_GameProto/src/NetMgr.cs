using Google.Protobuf;
using System;
using System.Buffers.Binary;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using UnityEngine;

/// <summary>
/// The link to the game server: one TCP connection carrying protobuf messages.
/// A frame is, in network byte order: int32 length of what follows, int32 message id (cmd),
/// int32 flow, then the payload (a protobuf message, or UTF-8 text from SendString). The flow
/// numbers every message the client writes, one up from the last, and the server answers a
/// request with the request's flow; a push from the server carries flow 0.
/// A background thread connects and reads. Everything else (writes, callbacks, events) runs on
/// the main thread, in the calls the game makes and in Update, which GameMgr calls each frame.
/// </summary>
public static class NetMgr
{
    /// <summary>
    /// Bytes of a frame before its payload: length, cmd, flow.
    /// </summary>
    public const int HEAD_SIZE = 12;

    /// <summary>
    /// Seconds between heartbeats, and seconds of silence after which the link counts as lost.
    /// </summary>
    private const double HEART_INTERVAL = 10;
    private const double HEART_TIMEOUT = 30;

    /// <summary>
    /// Raised on the main thread once the connection StartConnect asked for stands.
    /// </summary>
    public static event Action Event_CompleteConnect;

    /// <summary>
    /// Raised when an open or opening link closes: CloseConnect, the server closing it, a failed
    /// connect, or a heartbeat timeout.
    /// </summary>
    public static event Action OnDisconnected;

    /// <summary>
    /// Parses a received message into its reply; NetAPI.Init attaches it.
    /// </summary>
    public static Func<MsgData, IMessage> OnReceiveData;

    private static SocketState state = SocketState.Closed;
    private static TcpClient client;
    private static NetworkStream stream;
    // Counts connections; what a background thread reports is kept only while its connection
    // is the current one.
    private static int link;
    private static int flow;
    // CacheSend messages go out only once a login reply has come on this connection.
    private static bool loggedIn;
    private static double lastSent;
    private static double lastHeard;
    private static readonly System.Diagnostics.Stopwatch clock = System.Diagnostics.Stopwatch.StartNew();
    // In arrival order: a received message, a connect (both null) or a close (its reason).
    private static readonly ConcurrentQueue<(int link, MsgData msg, string closed)> events = new ConcurrentQueue<(int, MsgData, string)>();
    private static readonly Dictionary<int, Callback> callbacks = new Dictionary<int, Callback>();
    private static readonly Dictionary<int, Callback> pushHandlers = new Dictionary<int, Callback>();
    private static readonly Queue<(int cmd, byte[] data)> cacheQueue = new Queue<(int, byte[])>();

    /// <summary>
    /// True while CacheSend messages wait for a link to go out on (the local cache holds changes
    /// the server has not had yet), or when the user's local cache holds a saved game: the game
    /// data then loads from the local cache. Read after LocalCache.Init, as GameMgr does.
    /// </summary>
    public static bool shouldLoadDataFromLocal
    {
        get
        {
            return cacheQueue.Count > 0 || LocalCache.LoadTable("user_data").Rows.Count > 0;
        }
    }

    private static double Now
    {
        get
        {
            return clock.Elapsed.TotalSeconds;
        }
    }

    /// <summary>
    /// Starts with no link and nothing waiting. The receive handler and the push handlers that
    /// NetAPI.Init set before this stay.
    /// </summary>
    public static void Init()
    {
        Drop();
        ClearAllMessages();
    }

    /// <summary>
    /// Opens a connection to host:port, dropping any link that stands; Event_CompleteConnect
    /// follows once it is made, OnDisconnected if it fails.
    /// </summary>
    public static void StartConnect(string host, int port)
    {
        Drop();
        state = SocketState.Connecting;
        int current = link;
        TcpClient tcp = client = new TcpClient();
        tcp.NoDelay = true;
        Thread thread = new Thread(() => Receive(current, tcp, host, port));
        thread.IsBackground = true;
        thread.Start();
    }

    private static void Receive(int current, TcpClient tcp, string host, int port)
    {
        string reason = "服务端断开连接";
        try
        {
            tcp.Connect(host, port);
            events.Enqueue((current, null, null));
            NetworkStream netStream = tcp.GetStream();
            MsgData msg;
            while ((msg = ReadFrame(netStream)) != null)
            {
                events.Enqueue((current, msg, null));
            }
        }
        catch (Exception e)
        {
            reason = e.Message;
        }
        events.Enqueue((current, null, reason));
    }

    /// <summary>
    /// Closes the link and raises OnDisconnected; with no link open it does nothing.
    /// </summary>
    public static void CloseConnect(string reason)
    {
        if (state == SocketState.Closed)
        {
            return;
        }
        Debug.Log("NetMgr.CloseConnect: " + reason);
        Drop();
        if (OnDisconnected != null)
        {
            OnDisconnected();
        }
    }

    private static void Drop()
    {
        link++;
        if (client != null)
        {
            client.Close();
        }
        client = null;
        stream = null;
        state = SocketState.Closed;
        loggedIn = false;
        callbacks.Clear();
    }

    /// <summary>
    /// How many requests sent on this link wait for their replies.
    /// </summary>
    public static int WaitingReplies
    {
        get
        {
            return callbacks.Count;
        }
    }

    public static SocketState GetClientState()
    {
        return state;
    }

    /// <summary>
    /// Forgets the requests waiting for replies and the CacheSend messages not yet sent.
    /// </summary>
    public static void ClearAllMessages()
    {
        callbacks.Clear();
        cacheQueue.Clear();
    }

    /// <summary>
    /// Handles, in order, what the link brought since the last frame, then keeps the heartbeat.
    /// </summary>
    public static void Update()
    {
        (int link, MsgData msg, string closed) item;
        while (events.TryDequeue(out item))
        {
            if (item.link != link)
            {
                continue;
            }
            if (item.msg != null)
            {
                Dispatch(item.msg);
            }
            else if (item.closed != null)
            {
                CloseConnect(item.closed);
            }
            else
            {
                state = SocketState.Connected;
                stream = client.GetStream();
                lastSent = lastHeard = Now;
                if (Event_CompleteConnect != null)
                {
                    Event_CompleteConnect();
                }
            }
        }
        if (state == SocketState.Connected)
        {
            if (Now - lastHeard > HEART_TIMEOUT)
            {
                CloseConnect("心跳超时");
            }
            else if (Now - lastSent >= HEART_INTERVAL)
            {
                Write(NetAPIDef.eCTS_ACCESS_HEART_PACKET, null);
            }
        }
    }

    /// <summary>
    /// Parses one message through OnReceiveData and hands it to the callback of the request it
    /// answers, or else to the handler registered for its id.
    /// </summary>
    private static void Dispatch(MsgData msg)
    {
        lastHeard = Now;
        if (msg.cmd == NetAPIDef.eSTC_ACCESS_HEART_PACKET)
        {
            return;
        }
        if (msg.cmd >= NetAPIDef.eSTC_LOGIN_LOGIN && msg.cmd <= NetAPIDef.eSTC_LOGIN_GUEST_REGISTER)
        {
            loggedIn = true;
        }
        Callback callback;
        if (callbacks.TryGetValue(msg.flow, out callback))
        {
            callbacks.Remove(msg.flow);
        }
        else
        {
            pushHandlers.TryGetValue(msg.cmd, out callback);
        }
        IMessage response = OnReceiveData != null ? OnReceiveData(msg) : null;
        if (callback != null)
        {
            callback(msg.flow, response, msg.isSucceed);
        }
        FlushCache();
    }

    /// <summary>
    /// Sends a request now; the reply goes to callback. Returns the request's number, which the
    /// callback gets as its msgID.
    /// </summary>
    public static int Send(int id, IMessage message, Callback callback)
    {
        int number = Write(id, message == null ? null : message.ToByteArray());
        if (callback != null && state == SocketState.Connected)
        {
            callbacks[number] = callback;
        }
        return number;
    }

    /// <summary>
    /// Queues a message with no callback; the queue goes out in order while the link is logged in.
    /// </summary>
    public static void CacheSend(int id, IMessage message)
    {
        cacheQueue.Enqueue((id, message == null ? null : message.ToByteArray()));
        FlushCache();
    }

    /// <summary>
    /// As CacheSend, with text for the payload.
    /// </summary>
    public static void SendString(int id, string text)
    {
        cacheQueue.Enqueue((id, Encoding.UTF8.GetBytes(text)));
        FlushCache();
    }

    public static void RegisterServerPushMessage(int id, Callback callback)
    {
        pushHandlers[id] = callback;
    }

    private static void FlushCache()
    {
        while (loggedIn && state == SocketState.Connected && cacheQueue.Count > 0)
        {
            (int cmd, byte[] data) next = cacheQueue.Peek();
            Write(next.cmd, next.data);
            if (state == SocketState.Connected)
            {
                cacheQueue.Dequeue();
            }
        }
    }

    private static int Write(int cmd, byte[] payload)
    {
        int number = ++flow;
        if (state == SocketState.Connected)
        {
            try
            {
                byte[] frame = Pack(cmd, number, payload);
                stream.Write(frame, 0, frame.Length);
                lastSent = Now;
            }
            catch (Exception e)
            {
                // Closed in the next Update, so a caller of Send never sees OnDisconnected run
                // inside its call.
                state = SocketState.Closing;
                events.Enqueue((link, null, e.Message));
            }
        }
        return number;
    }

    /// <summary>
    /// One frame: length, cmd, flow, payload. The game server stand-in writes with this too.
    /// </summary>
    public static byte[] Pack(int cmd, int flow, byte[] payload)
    {
        int size = payload == null ? 0 : payload.Length;
        byte[] frame = new byte[HEAD_SIZE + size];
        BinaryPrimitives.WriteInt32BigEndian(frame.AsSpan(0), HEAD_SIZE - 4 + size);
        BinaryPrimitives.WriteInt32BigEndian(frame.AsSpan(4), cmd);
        BinaryPrimitives.WriteInt32BigEndian(frame.AsSpan(8), flow);
        if (size > 0)
        {
            Buffer.BlockCopy(payload, 0, frame, HEAD_SIZE, size);
        }
        return frame;
    }

    /// <summary>
    /// Reads one frame; null when the stream ends.
    /// </summary>
    public static MsgData ReadFrame(Stream input)
    {
        byte[] head = new byte[HEAD_SIZE];
        if (input.ReadAtLeast(head, HEAD_SIZE, false) < HEAD_SIZE)
        {
            return null;
        }
        MsgData msg = new MsgData();
        msg.cmd = BinaryPrimitives.ReadInt32BigEndian(head.AsSpan(4));
        msg.flow = BinaryPrimitives.ReadInt32BigEndian(head.AsSpan(8));
        msg.data = new byte[BinaryPrimitives.ReadInt32BigEndian(head) - (HEAD_SIZE - 4)];
        if (input.ReadAtLeast(msg.data, msg.data.Length, false) < msg.data.Length)
        {
            return null;
        }
        return msg;
    }
}
