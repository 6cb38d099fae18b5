// Stands in for the game server: a plain TCP server on 127.0.0.1 that speaks NetMgr's framing
// (NetMgr.Pack / NetMgr.ReadFrame). It answers each request with the reply id and the reply
// message NetAPI.OnReceiveData parses for it, computed from the request and from what it holds for
// its run: the accounts made on it (account, password, user id, name, icon, experience and level, and
// the scores the ranks use, as the game's requests report them), friend requests, friendships and the
// day's stamina gifts, leagues with their members and applications, each player's mail and events.
// ServerData.json beside this file holds what a live server already holds: other players (some ask
// every new account to be friends, some to join every new league), a league, announcements, a mail,
// events and the check-in's sections. Requests it holds nothing for are
// answered Success with the request's fields carried back. A new account's first tasks and default
// avatars come from the data tables; a raid's AI defends with the monster table's first monster
// (AiDefender), and a raid's result check is answered with the new trophy totals (Verify). The
// game server's web service (https, port 8001: "contact us") logs what it is sent (StartWebService).
// Start: dotnet run --project stubs/GameServer [port]
// (the port defaults to GameServerPort in 001_GameProto/Resources/config.json).
using GameProto;
using Google.Protobuf;
using Google.Protobuf.Reflection;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.Json;
using System.Threading;

public class GameServer
{
    // Reply id -> the message NetAPI parses for it. Other replies are a Game_common_response.
    private static readonly Dictionary<int, MessageDescriptor> replies = new Dictionary<int, MessageDescriptor>
    {
        { NetAPIDef.eSTC_GAMESER_COST_DIAMOND_TOTAL, Response_cost_diamond_total.Descriptor },
        { NetAPIDef.eSTC_ALLIANCE_JOIN, Join_alliance_response.Descriptor },
        { NetAPIDef.eSTC_ALLIANCE_RECOMMEND, Recommend_alliance_response.Descriptor },
        { NetAPIDef.eSTC_ALLIANCE_SEARCH, Search_alliance_response.Descriptor },
        { NetAPIDef.eSTC_ALLIANCE_CREATE, Create_alliance_response.Descriptor },
        { NetAPIDef.eSTC_ALLIANCE_GET_DATA, Alliance_data_response.Descriptor },
        { NetAPIDef.eSTC_ALLIANCE_UPDATE, Alliance_update_response.Descriptor },
        { NetAPIDef.eSTC_ALLIANCE_AGREE_APPLY, Alliance_agree_apply_response.Descriptor },
        { NetAPIDef.eSTC_ALLIANCE_DELETE_APPLY, Alliance_delete_apply_response.Descriptor },
        { NetAPIDef.eSTC_ALLIANCE_APPOINT_LEADER, Alliance_appoint_leader_response.Descriptor },
        { NetAPIDef.eSTC_ALLIANCE_KICKOUT, Alliance_kickout_user_response.Descriptor },
        { NetAPIDef.eSTC_ALLIANCE_DONATE, Alliance_donate_response.Descriptor },
        { NetAPIDef.eSTC_GAMESER_ACT_SHOP, Game_common_response_list.Descriptor },
        { NetAPIDef.eSTC_GAMESER_BUY_PROTECT_TIME, Plunder_data.Descriptor },
        { NetAPIDef.eSTC_PLUNDER_EVENT, Plunder_response.Descriptor },
        { NetAPIDef.eSTC_FRIEND_GET_FRIEND_LIST, Friend_list_response.Descriptor },
        { NetAPIDef.eSTC_FRIEND_ACT_FRIEND, Act_friend_response.Descriptor },
        { NetAPIDef.eSTC_FRIEND_ACT_AP, Friend_ap_response.Descriptor },
        { NetAPIDef.eSTC_FRIEND_FIND_FIRNED, Find_friend_response.Descriptor },
        { NetAPIDef.eSTC_FRIEND_GET_USER_MORE_INFO, Get_more_info_response.Descriptor },
        { NetAPIDef.eSTC_GAMESER_ACT_PURCHASE, Purchase_response.Descriptor },
        { NetAPIDef.eSTC_MESSAGE_GET_MAIL_LIST, Get_mail_list_response.Descriptor },
        { NetAPIDef.eSTC_MESSAGE_NOTICE_DATA_EVENT, Notice_data_response.Descriptor },
        { NetAPIDef.eSTC_MESSAGE_RECEIVED_MAIL, Received_mail_response.Descriptor },
        { NetAPIDef.eSTC_MESSAGE_RECEIVED_ALL, Received_all_mail_response.Descriptor },
        { NetAPIDef.eSTC_GET_SIGNIN_DATA, Response_get_check_activity.Descriptor },
        { NetAPIDef.eSTC_ACT_SIGNIN_DATA, Response_check_reward.Descriptor },
        { NetAPIDef.eSTC_RANK_REQUEST_RANK_EVENT, Rank_response.Descriptor },
        { NetAPIDef.eSTC_PLUNDER_RANK_EVENT, Plunder_rank_response.Descriptor },
        { NetAPIDef.eSTC_GET_ACTIVITY_INFO, Get_all_activity_data_response.Descriptor },
        { NetAPIDef.eSTC_UPDATE_ACTIVITY_INFO, Act_activity_data_response.Descriptor },
        { NetAPIDef.eSTC_GET_ACTIVITY_REWARD, Act_activity_data_response.Descriptor },
        { NetAPIDef.eSTC_GET_SINGLE_ACTIVITY, Get_single_activity_data_response.Descriptor },
    };

    private static readonly HashSet<MessageDescriptor> filled = new HashSet<MessageDescriptor>
    {
        Notice_data_response.Descriptor, Get_mail_list_response.Descriptor, Friend_list_response.Descriptor, Rank_response.Descriptor,
        Plunder_response.Descriptor, Plunder_rank_response.Descriptor,
    };

    private class Session
    {
        public TcpClient client;
        public NetworkStream stream;
        public Account account;
    }

    // A player the server holds: an account made on it, or one of ServerData.json's players.
    private class Account
    {
        public string account;
        public string password;
        public uint id;
        public DateTime created = DateTime.UtcNow;
        public Player_data player = new Player_data();
        public Essential_data essential = new Essential_data();
        public Dictionary<RANK_TYPE, uint> scores = new Dictionary<RANK_TYPE, uint>();
        public HashSet<uint> friends = new HashSet<uint>();
        // Who asked to become this player's friend.
        public List<uint> applies = new List<uint>();
        // The day's stamina gifts (apDay): to whom this player sent, from whom it has one (true: taken).
        public DateTime apDay;
        public HashSet<uint> apSent = new HashSet<uint>();
        public Dictionary<uint, bool> apFrom = new Dictionary<uint, bool>();
        public List<Mail_data> mails = new List<Mail_data>();
        public List<Activity_base_data> events = new List<Activity_base_data>();
        // Whether the raids on this player's camp have been shown (RESET_PLUNDER_SHOW).
        public bool raidsSeen;
    }

    private class League
    {
        public Alliance_base_data baseData;
        public List<uint> members = new List<uint>();
        public List<uint> applies = new List<uint>();
        public Alliance_black_tech tech = new Alliance_black_tech();
        public Dictionary<uint, Donate_data_list> donations = new Dictionary<uint, Donate_data_list>();
    }

    private readonly TcpListener listener;
    private TcpListener web;
    // SendMailUICtrl's address for the web service: https://{GameServerHost}:8001/contact_us.
    private const int WebServicePort = 8001;
    private const uint NewAccountResourceLimit = 1000;
    // A new account's trophies, which its first lost raid lowers.
    private const uint NewAccountTrophies = 100;
    // Gems, as a reward's id (DirectPlayerDataType.Gem).
    private const uint CheckInGem = 3;
    // The most players a rank lists.
    private const int RankLength = 50;
    private readonly List<Session> sessions = new List<Session>();
    // Everything below is the server's state; requests are answered one at a time under this lock.
    private readonly object world = new object();
    private readonly Dictionary<string, Account> accounts = new Dictionary<string, Account>();
    private readonly Dictionary<uint, Account> players = new Dictionary<uint, Account>();
    private readonly Dictionary<uint, League> leagues = new Dictionary<uint, League>();
    private uint lastUserId = 10000;
    private uint lastAllianceId;
    private uint lastMailId;
    // From ServerData.json: the players that ask every new account to be friends, those that ask to
    // join every league a player creates, the raids of its players on every new account (start times
    // from the account's creation), the announcements, the mails and events every account has, the
    // check-in's novice and online-reward sections.
    private readonly List<uint> askEveryone = new List<uint>();
    private readonly List<uint> askLeagues = new List<uint>();
    private readonly List<Plunder_history> raidEveryone = new List<Plunder_history>();
    private Notice_list notices;
    private Mail_data_list mails;
    private Activity_data_list events;
    private Response_get_check_activity checkIn;

    public GameServer(int port)
    {
        listener = new TcpListener(IPAddress.Loopback, port);
        // A restart takes the port again while the last run's connections linger in TIME_WAIT.
        listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
        // ServerData.json is copied beside the program (GameServer.csproj).
        Load(Path.Combine(AppContext.BaseDirectory, "ServerData.json"));
    }

    // What a live server already holds, from the data file. Its times count from the server's start
    // (an event's end, a mail's time), or, in checkIn, from an account's creation.
    private void Load(string path)
    {
        ulong now = (ulong)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(path)))
        {
            JsonElement root = doc.RootElement;
            foreach (JsonElement p in root.GetProperty("players").EnumerateArray())
            {
                Account a = new Account { id = p.GetProperty("userId").GetUInt32(), player = Parse<Player_data>(p, "player"), essential = Parse<Essential_data>(p, "essential") };
                foreach (JsonProperty score in p.GetProperty("scores").EnumerateObject())
                {
                    a.scores[Enum.Parse<RANK_TYPE>(score.Name)] = score.Value.GetUInt32();
                }
                players[a.id] = a;
                if (p.GetProperty("asksNewAccounts").GetBoolean())
                {
                    askEveryone.Add(a.id);
                }
                if (p.TryGetProperty("asksNewLeagues", out JsonElement asks) && asks.GetBoolean())
                {
                    askLeagues.Add(a.id);
                }
                if (p.TryGetProperty("raidsNewAccounts", out JsonElement raid))
                {
                    Plunder_history h = JsonParser.Default.Parse<Plunder_history>(raid.GetRawText());
                    h.EnemyId = a.id;
                    h.PlayerData = a.player;
                    h.Level = a.essential.Level;
                    h.Trophy = a.essential.Trophy;
                    raidEveryone.Add(h);
                }
            }
            foreach (JsonElement l in root.GetProperty("leagues").EnumerateArray())
            {
                League league = new League { baseData = Parse<Alliance_base_data>(l, "baseData"), tech = Parse<Alliance_black_tech>(l, "blackTech") };
                foreach (JsonElement m in l.GetProperty("members").EnumerateArray())
                {
                    league.members.Add(m.GetUInt32());
                    players[m.GetUInt32()].player.AllianceId = league.baseData.AllianceId;
                }
                leagues[league.baseData.AllianceId] = league;
                lastAllianceId = Math.Max(lastAllianceId, league.baseData.AllianceId);
            }
            notices = Parse<Notice_list>(root, "announcements");
            mails = Parse<Mail_data_list>(root, "mails");
            events = Parse<Activity_data_list>(root, "events");
            checkIn = Parse<Response_get_check_activity>(root, "checkIn");
        }
        foreach (Notice_data n in notices.List)
        {
            n.BeginTime += now;
        }
        foreach (Mail_data m in mails.List)
        {
            m.Time += now;
            lastMailId = Math.Max(lastMailId, m.Identity.OnlyId);
        }
        foreach (Activity_base_data e in events.List)
        {
            e.StartTime += now;
            e.EndTime += now;
            if (e.PrizepoolData != null)
            {
                e.PrizepoolData.PauseTime += now;
            }
        }
    }

    private static T Parse<T>(JsonElement parent, string name) where T : IMessage<T>, new()
    {
        return JsonParser.Default.Parse<T>(parent.GetProperty(name).GetRawText());
    }

    /// <summary>
    /// Starts listening; returns the port (a free one when 0 was asked).
    /// </summary>
    public int Start()
    {
        listener.Start();
        Thread thread = new Thread(Accept);
        thread.IsBackground = true;
        thread.Start();
        return ((IPEndPoint)listener.LocalEndpoint).Port;
    }

    // The game server's web service, where SendMailUICtrl posts "contact us" to https://host:8001/contact_us,
    // over TLS with a certificate made here for 127.0.0.1 (the game trusts any: GameMgr.Awake). Each
    // request's body goes to the log; /contact_us is answered 200 with a short JSON body, anything
    // else 404. The port is not shared: a second server on the machine does not serve it.
    public void StartWebService(int port)
    {
        X509Certificate2 cert;
        using (RSA rsa = RSA.Create(2048))
        {
            CertificateRequest request = new CertificateRequest("CN=127.0.0.1", rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            using (X509Certificate2 made = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddYears(1)))
            {
                cert = X509CertificateLoader.LoadPkcs12(made.Export(X509ContentType.Pkcs12), null);
            }
        }
        web = new TcpListener(IPAddress.Loopback, port);
        web.Start();
        Thread thread = new Thread(() =>
        {
            try
            {
                while (true)
                {
                    TcpClient client = web.AcceptTcpClient();
                    new Thread(() => ServeWeb(client, cert)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
        });
        thread.IsBackground = true;
        thread.Start();
    }

    private static void ServeWeb(TcpClient client, X509Certificate2 cert)
    {
        try
        {
            using (client)
            using (SslStream ssl = new SslStream(client.GetStream()))
            {
                ssl.AuthenticateAsServer(cert);
                // The request line and headers, then Content-Length bytes of body.
                List<byte> head = new List<byte>();
                while (head.Count < 4 || head[head.Count - 4] != '\r' || head[head.Count - 3] != '\n' || head[head.Count - 2] != '\r' || head[head.Count - 1] != '\n')
                {
                    int b = ssl.ReadByte();
                    if (b < 0)
                    {
                        return;
                    }
                    head.Add((byte)b);
                }
                string[] lines = Encoding.ASCII.GetString(head.ToArray()).Split("\r\n");
                int length = 0;
                foreach (string line in lines)
                {
                    if (line.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase))
                    {
                        length = int.Parse(line.Substring(15).Trim());
                    }
                }
                byte[] body = new byte[length];
                for (int read = 0; read < length; )
                {
                    int n = ssl.Read(body, read, length - read);
                    if (n <= 0)
                    {
                        return;
                    }
                    read += n;
                }
                string[] requestLine = lines[0].Split(' ');
                string text = Encoding.UTF8.GetString(body);
                Console.WriteLine("web service: " + lines[0] + " " + text);
                bool found = requestLine.Length > 1 && requestLine[1] == "/contact_us";
                byte[] answer = Encoding.UTF8.GetBytes(found ? "{\"status\":\"received\"}" : "not found");
                string header = "HTTP/1.1 " + (found ? "200 OK" : "404 Not Found") + "\r\nContent-Type: application/json\r\nContent-Length: "
                    + answer.Length + "\r\nConnection: close\r\n\r\n";
                ssl.Write(Encoding.ASCII.GetBytes(header));
                ssl.Write(answer);
            }
        }
        catch (IOException)
        {
        }
        catch (System.Security.Authentication.AuthenticationException)
        {
        }
    }

    /// <summary>
    /// Stops listening and closes every connection.
    /// </summary>
    public void Stop()
    {
        listener.Stop();
        if (web != null)
        {
            web.Stop();
        }
        lock (sessions)
        {
            foreach (Session s in sessions)
            {
                s.client.Close();
            }
            sessions.Clear();
        }
    }

    private void Accept()
    {
        try
        {
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                Session s = new Session { client = client, stream = client.GetStream() };
                lock (sessions)
                {
                    sessions.Add(s);
                }
                Thread thread = new Thread(() => Serve(s));
                thread.IsBackground = true;
                thread.Start();
            }
        }
        catch (SocketException)
        {
        }
        catch (ObjectDisposedException)
        {
        }
        catch (InvalidOperationException)
        {
            // Stopped before the first accept.
        }
    }

    private void Serve(Session s)
    {
        try
        {
            int lastFlow = 0;
            MsgData msg;
            while ((msg = NetMgr.ReadFrame(s.stream)) != null)
            {
                // Each message's flow is one up from the last; the first one sets the count.
                if (lastFlow != 0 && msg.flow != lastFlow + 1)
                {
                    Write(s, NetAPIDef.eSTC_ERROR_FLOW, msg.flow, null);
                    break;
                }
                lastFlow = msg.flow;
                lock (world)
                {
                    Answer(s, msg);
                }
            }
        }
        catch (IOException)
        {
        }
        catch (ObjectDisposedException)
        {
        }
        lock (sessions)
        {
            sessions.Remove(s);
        }
        s.client.Close();
    }

    private void Answer(Session s, MsgData msg)
    {
        int cmd = msg.cmd;
        Account me = s.account;
        IMessage held = null;
        switch (cmd)
        {
            case NetAPIDef.eCTS_ACCESS_HEART_PACKET:
                Write(s, NetAPIDef.eSTC_ACCESS_HEART_PACKET, msg.flow, null);
                return;
            case NetAPIDef.eCTS_ACCESS_GET_TIME:
                // Text, as NetAPI reads it: Unix seconds.
                Write(s, NetAPIDef.eSTC_ACCESS_GET_TIME, msg.flow, Encoding.UTF8.GetBytes(DateTimeOffset.UtcNow.ToUnixTimeSeconds().ToString()));
                return;
            case NetAPIDef.eCTS_LOGIN_LOGIN:
            case NetAPIDef.eCTS_LOGIN_CHECK:
            case NetAPIDef.eCTS_LOGIN_BIND:
            case NetAPIDef.eCTS_LOGIN_UPDATE_MAIL:
            case NetAPIDef.eCTS_LOGIN_GUEST_REGISTER:
                Write(s, cmd + 1, msg.flow, Login(s, msg).ToByteArray());
                return;
            case NetAPIDef.eCTS_GAMESER_GET_GAME_INFO:
            case NetAPIDef.eCTS_GAMESER_GET_SAVE_INDEX:
                // A new account's data: every section there, all of them empty, but for the name, icon
                // and league the server holds of the player.
                Login_data data = (Login_data)Empty(Login_data.Descriptor, new List<MessageDescriptor>());
                if (me != null)
                {
                    data.PlayerData.Name = me.player.Name;
                    data.PlayerData.Icon = me.player.Icon;
                    data.PlayerData.AllianceId = me.player.AllianceId;
                    data.EssentialData.Trophy = me.essential.Trophy;
                    // The raids on every new account whose time has come, unseen till the game says so.
                    ulong created = (ulong)new DateTimeOffset(me.created).ToUnixTimeSeconds();
                    foreach (Plunder_history r in raidEveryone)
                    {
                        Plunder_history h = r.Clone();
                        h.StartTime += created;
                        h.ShowFlag = me.raidsSeen;
                        if (h.StartTime <= (ulong)DateTimeOffset.UtcNow.ToUnixTimeSeconds())
                        {
                            data.PlunderData.HistoryList.HistoryInfo.Add(h);
                        }
                    }
                }
                // The resource ceilings, which only the server sets: at 0 the game keeps nothing
                // the player collects.
                data.GameData.LimitMoney = NewAccountResourceLimit;
                data.GameData.LimitStone = NewAccountResourceLimit;
                data.GameData.ApData.Ap = NewAccountAP();
                // The base camp's first tasks, which only the server hands out (the game makes each
                // later one from its predecessor): the heads of the level-0 task chains.
                data.GameData.CampData.TaskData.Add(StartingTasks());
                // The avatars and frames every player has from the start (unlock type 1, Default):
                // the game takes the server's unlocks as they are.
                data.GameData.AvatarData.IndexData.Add(DefaultIcons("HeadIconDataTable"));
                data.GameData.AvatarData.FrameData.Add(DefaultIcons("HeadBoxDataTable"));
                // The first daily chest (the chest table's first row), ready to claim, as the game starts
                // one when it holds none.
                data.GameData.TreasureData.DailyBox.ConfigIndex = 1;
                data.GameData.TreasureData.DailyBox.BoxId = FirstDailyChest();
                data.GameData.TreasureData.DailyBox.Status = Treasure_box_status.Finish;
                Write(s, cmd + 1, msg.flow, data.ToByteArray());
                return;
            case NetAPIDef.eCTS_GET_SIGNIN_DATA:
                Write(s, cmd + 1, msg.flow, CheckActivity(me).ToByteArray());
                return;
            case NetAPIDef.eCTS_ACT_SIGNIN_DATA:
                // The days or stages claimed, handed back as taken, and when the next online reward is due:
                // the data file's wait (dailyTimeStage's timestamp) from now.
                Response_check_reward taken = new Response_check_reward { Status = Game_common_status.Success, Timestamp = (ulong)DateTimeOffset.UtcNow.ToUnixTimeSeconds() + checkIn.DailyTimeStage.Timestamp };
                taken.Index.Add(Recive_check_reward_event.Parser.ParseFrom(msg.data).IdList);
                Write(s, cmd + 1, msg.flow, taken.ToByteArray());
                return;
            case NetAPIDef.eCTS_MESSAGE_WORLD_CHAT_EVENT:
            case NetAPIDef.eCTS_ALLIANCE_CHAT_EVENT:
                Chat(s, msg);
                return;
            case NetAPIDef.eCTS_GAMESER_RESET_PLUNDER_SHOW:
                if (me != null)
                {
                    me.raidsSeen = true;
                }
                break;
            case NetAPIDef.eCTS_MESSAGE_NOTICE_DATA_EVENT:
                held = new Notice_data_response { Status = Game_common_status.Success, List = notices.Clone() };
                break;
        }
        if (me != null && held == null)
        {
            Report(me, cmd, msg.data);
            held = Friends(me, cmd, msg.data) ?? Leagues(me, cmd, msg.data) ?? Mail(me, cmd, msg.data) ?? Events(me, cmd, msg.data);
            if (cmd == NetAPIDef.eCTS_RANK_REQUEST_RANK_EVENT)
            {
                held = Rank(me, Rank_event.Parser.ParseFrom(msg.data).Type);
            }
        }
        if (held != null)
        {
            Write(s, cmd + 1, msg.flow, held.ToByteArray());
            return;
        }
        int reply = cmd == NetAPIDef.eCTS_GAMESER_OBJECT_MERGE ? NetAPIDef.eSTC_GAMESER_OBJECT_MERGE : cmd + 1;
        MessageDescriptor type;
        if (!replies.TryGetValue(reply, out type))
        {
            type = Game_common_response.Descriptor;
        }
        // Replies whose lists the client reads without a check carry them, empty; in others a missing
        // section means none (e.g. the sign-in sections).
        IMessage answer = filled.Contains(type) ? Empty(type, new List<MessageDescriptor>()) : (IMessage)Activator.CreateInstance(type.ClrType);
        CarryBack(msg.data, answer);
        if (answer is Plunder_response raid && Plunder_event.Parser.ParseFrom(msg.data).Operate is Plunder_operate.Match or Plunder_operate.Revenge)
        {
            // The AI met (a match's, or the revenge the first raid is) defends its camp with the first
            // monster of the monster table, at the player's trophies.
            raid.DefenseArmy.Add(AiDefender());
            raid.RankData.Trophy = me != null ? me.essential.Trophy : 0;
        }
        if (answer is Plunder_response verified && me != null && Plunder_event.Parser.ParseFrom(msg.data) is { Operate: Plunder_operate.Verify } check)
        {
            verified.ResultData = Verify(me, check.CheckData);
        }
        if (answer is Rank_response rank)
        {
            rank.Data.Type = Rank_event.Parser.ParseFrom(msg.data).Type;
        }
        if (answer is Friend_list_response friends)
        {
            friends.ApResetTime = NextMidnight();
        }
        foreach (FieldDescriptor f in type.Fields.InDeclarationOrder())
        {
            if (f.FieldType != FieldType.Enum || f.IsRepeated)
            {
                continue;
            }
            if (f.EnumType.ClrType == typeof(Game_common_status))
            {
                f.Accessor.SetValue(answer, Game_common_status.Success);
            }
            else if (f.EnumType.ClrType == typeof(ACTIVITY_RESPONSE_TYPE))
            {
                f.Accessor.SetValue(answer, ACTIVITY_RESPONSE_TYPE.ReceiveActivityResponseSuccess);
            }
            else if (f.EnumType.ClrType == typeof(Plunder_event_state))
            {
                // A raid's opponent is an AI: the stand-in matches no other players.
                f.Accessor.SetValue(answer, Plunder_event_state.PlunderWarStateMatchAi);
            }
        }
        Write(s, reply, msg.flow, answer.ToByteArray());
    }

    // What the game reports of its player: the name and icon it takes, the experience it gains (the
    // level follows RoleExpDataTable, as the game counts it), and the rank scores: tasks finished,
    // handbook finds claimed, the highest chapter finished.
    private void Report(Account me, int cmd, byte[] data)
    {
        switch (cmd)
        {
            case NetAPIDef.eCTS_GAMESER_MODIFY_BASE_INFO:
                Modify_base_info_event info = Modify_base_info_event.Parser.ParseFrom(data);
                if (!string.IsNullOrEmpty(info.Name))
                {
                    me.player.Name = info.Name;
                }
                if (info.Icon != 0)
                {
                    me.player.Icon = info.Icon;
                }
                break;
            case NetAPIDef.eCTS_GAMESER_UPDATE_MATERIAL:
                foreach (Update_material m in Update_material_event.Parser.ParseFrom(data).List)
                {
                    if (m.DataType == MATERIAL_TYPE.MaterialExp && m.Count > 0)
                    {
                        AddExp(me, (uint)m.Count);
                    }
                }
                break;
            case NetAPIDef.eCTS_GAMESER_FINISH_TASK:
                me.scores[RANK_TYPE.Task] = Score(me, RANK_TYPE.Task) + 1;
                break;
            case NetAPIDef.eCTS_GAMESER_UPDATE_SIGN:
                if (Update_sign_event.Parser.ParseFrom(data).Type == Act_sign_type.Create)
                {
                    me.scores[RANK_TYPE.Sign] = Score(me, RANK_TYPE.Sign) + 1;
                }
                break;
            case NetAPIDef.eCTS_GAMESER_FINISH_LEVEL:
                me.scores[RANK_TYPE.Level] = Math.Max(Score(me, RANK_TYPE.Level), Finish_level_event.Parser.ParseFrom(data).Level);
                break;
        }
    }

    // A raid's result check: the new trophy totals of the player and of the AI it raided, from the
    // stars won (the request's), the player's trophies and the AI's the request reports, as the game
    // checks them (PlunderInProgressModel.PlunderCheckData); the player's are kept (its trophies,
    // its raid rank).
    private static Plunder_check_result Verify(Account me, Plunder_check_data check)
    {
        int mine = (int)me.essential.Trophy;
        me.essential.Trophy = (uint)Math.Max(0, mine + Trophies(mine, check.EnemyTrophy, check.StarLevel, true));
        me.scores[RANK_TYPE.Plunder] = me.essential.Trophy;
        uint enemy = (uint)Math.Max(0, check.EnemyTrophy + Trophies(check.EnemyTrophy, mine, check.StarLevel, false));
        return new Plunder_check_result { StarLevel = check.StarLevel, MyRank = new Plunder_rank_data { Trophy = me.essential.Trophy }, EnemyRank = new Plunder_rank_data { Trophy = enemy } };
    }

    // The trophies a raid wins or loses one side (PlunderInProgressModel.GetCupNumber): the attacker
    // wins with a star, the defender without; the k value of the side's row in RankDataTable (the
    // last whose needScore it reaches) times its odds (1000 trophies more: ten to one) and a factor
    // by the stars, rounded up.
    private static int Trophies(int trophies, int other, uint stars, bool attacker)
    {
        float odds = 1 / (1 + (float)Math.Pow(10, (other - trophies) / 1000f));
        float[] factors = attacker ? new float[] { -0.4f, -0.2f, 0, 0.2f } : new float[] { -0.5f, -0.6f, -0.5f, -0.4f };
        float factor = stars < factors.Length ? factors[stars] : 0;
        JsonElement rows = Rows("RankDataTable");
        float k = rows[0].GetProperty("kValue").GetSingle();
        foreach (JsonElement row in rows.EnumerateArray())
        {
            if (row.GetProperty("needScore").GetInt32() <= trophies)
            {
                k = row.GetProperty("kValue").GetSingle();
            }
        }
        return (int)Math.Ceiling(k * ((attacker == stars > 0 ? 1 : 0) - odds) * (1 + factor));
    }

    private static uint Score(Account a, RANK_TYPE type)
    {
        uint score;
        a.scores.TryGetValue(type, out score);
        return score;
    }

    private static void AddExp(Account a, uint exp)
    {
        a.essential.Exp += exp;
        JsonElement rows = Rows("RoleExpDataTable");
        int last = rows.GetArrayLength() - 1;
        while (a.essential.Level < last && a.essential.Exp >= rows[(int)a.essential.Level].GetProperty("exp").GetUInt32())
        {
            a.essential.Exp -= rows[(int)a.essential.Level].GetProperty("exp").GetUInt32();
            a.essential.Level++;
        }
    }

    private Friend_data Friend(uint id)
    {
        Account a = players[id];
        return new Friend_data { UserId = id, Player = a.player.Clone(), Essential = a.essential.Clone() };
    }

    // When the day's stamina gifts start again: the next midnight (UTC). A reset time already past has
    // the client ask for the friend list again at once.
    private static ulong NextMidnight()
    {
        return (ulong)new DateTimeOffset(DateTime.UtcNow.Date.AddDays(1)).ToUnixTimeSeconds();
    }

    // The day's stamina gifts start again at midnight (UTC).
    private static void NewDay(Account a)
    {
        if (a.apDay != DateTime.UtcNow.Date)
        {
            a.apDay = DateTime.UtcNow.Date;
            a.apSent.Clear();
            a.apFrom.Clear();
        }
    }

    // Friend requests, friendships, stamina gifts, a search by name and a player's details. A request
    // to a player from the data file stays pending (no one answers there).
    private IMessage Friends(Account me, int cmd, byte[] data)
    {
        NewDay(me);
        Account other;
        switch (cmd)
        {
            case NetAPIDef.eCTS_FRIEND_GET_FRIEND_LIST:
                Friend_list_response list = new Friend_list_response
                {
                    Status = Game_common_status.Success, FriendList = new Friend_data_list(), SendList = new User_id_list(),
                    RecvList = new Recv_ap_list(), ApplyList = new Friend_data_list(),
                    ApResetTime = NextMidnight(),
                };
                foreach (uint id in me.friends)
                {
                    list.FriendList.List.Add(Friend(id));
                }
                list.SendList.List.Add(me.apSent);
                foreach (KeyValuePair<uint, bool> gift in me.apFrom)
                {
                    list.RecvList.List.Add(new Recv_ap_data { UserId = gift.Key, IsGet = gift.Value });
                }
                foreach (uint id in me.applies)
                {
                    list.ApplyList.List.Add(Friend(id));
                }
                return list;
            case NetAPIDef.eCTS_FRIEND_FIND_FIRNED:
                string name = Find_friend_event.Parser.ParseFrom(data).UserName;
                Find_friend_response found = new Find_friend_response { Status = Game_common_status.Success };
                foreach (Account a in players.Values)
                {
                    if (a != me && a.player.Name.IndexOf(name, StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        found.FriendList.Add(Friend(a.id));
                    }
                }
                return found;
            case NetAPIDef.eCTS_FRIEND_ACT_FRIEND:
                Act_friend_event act = Act_friend_event.Parser.ParseFrom(data);
                Act_friend_response done = new Act_friend_response { Status = Game_common_status.Success, DstUserId = act.DstUserId };
                players.TryGetValue(act.DstUserId, out other);
                if (act.Type == Act_friend_type.Add)
                {
                    if (other == null || other == me)
                    {
                        done.Status = Game_common_status.IdError;
                    }
                    else if (me.friends.Contains(other.id))
                    {
                        done.Status = Game_common_status.FriendExist;
                    }
                    else if (!other.applies.Contains(me.id))
                    {
                        other.applies.Add(me.id);
                    }
                }
                else if (act.Type == Act_friend_type.AgreeApply)
                {
                    me.applies.Remove(act.DstUserId);
                    if (other == null)
                    {
                        done.Status = Game_common_status.IdError;
                    }
                    else if (!me.friends.Add(other.id))
                    {
                        done.Status = Game_common_status.FriendExist;
                    }
                    else
                    {
                        other.friends.Add(me.id);
                        other.applies.Remove(me.id);
                        done.FriendData = Friend(other.id);
                    }
                }
                else if (act.Type == Act_friend_type.DeleteApply)
                {
                    if (act.DeleteAllApply)
                    {
                        me.applies.Clear();
                    }
                    else
                    {
                        me.applies.Remove(act.DstUserId);
                    }
                }
                else if (act.Type == Act_friend_type.Delete)
                {
                    if (!me.friends.Remove(act.DstUserId))
                    {
                        done.Status = Game_common_status.FriendNotExist;
                    }
                    else
                    {
                        other.friends.Remove(me.id);
                    }
                }
                return done;
            case NetAPIDef.eCTS_FRIEND_ACT_AP:
                Friend_ap_event ap = Friend_ap_event.Parser.ParseFrom(data);
                List<uint> ids = ap.IdList == null ? new List<uint>() : new List<uint>(ap.IdList.List);
                Friend_ap_response gifts = new Friend_ap_response { Status = Game_common_status.Success, SendList = new User_id_list(), RecvList = new User_id_list() };
                gifts.DstUserId = ids.Count > 0 ? ids[0] : 0;
                if (ap.Type == Act_ap_type.Send || ap.Type == Act_ap_type.GetAndSend)
                {
                    foreach (uint id in ap.Type == Act_ap_type.Send ? ids : new List<uint>(me.friends))
                    {
                        if (!me.friends.Contains(id))
                        {
                            gifts.Status = Game_common_status.FriendNotExist;
                        }
                        else if (!me.apSent.Add(id))
                        {
                            gifts.Status = ap.Type == Act_ap_type.Send ? Game_common_status.SendApAlready : gifts.Status;
                        }
                        else
                        {
                            gifts.SendList.List.Add(id);
                            NewDay(players[id]);
                            players[id].apFrom[me.id] = false;
                        }
                    }
                }
                if (ap.Type == Act_ap_type.Get || ap.Type == Act_ap_type.GetAndSend)
                {
                    foreach (uint id in ap.Type == Act_ap_type.Get ? ids : new List<uint>(me.apFrom.Keys))
                    {
                        bool got;
                        if (!me.friends.Contains(id))
                        {
                            gifts.Status = Game_common_status.FriendNotExist;
                        }
                        else if (!me.apFrom.TryGetValue(id, out got) || got)
                        {
                            gifts.Status = ap.Type == Act_ap_type.Get ? Game_common_status.GetApAlready : gifts.Status;
                        }
                        else
                        {
                            me.apFrom[id] = true;
                            gifts.RecvList.List.Add(id);
                        }
                    }
                }
                return gifts;
            case NetAPIDef.eCTS_FRIEND_GET_USER_MORE_INFO:
                uint dst = Get_more_info_event.Parser.ParseFrom(data).DstUserId;
                Get_more_info_response more = (Get_more_info_response)Empty(Get_more_info_response.Descriptor, new List<MessageDescriptor>());
                more.DstUserId = dst;
                more.Status = Game_common_status.IdError;
                if (players.TryGetValue(dst, out other))
                {
                    more.Status = Game_common_status.Success;
                    more.Player = other.player.Clone();
                    more.Essential = other.essential.Clone();
                    League league;
                    if (leagues.TryGetValue(other.player.AllianceId, out league))
                    {
                        more.AllianceBase = Base(league);
                        more.BlackTech = league.tech.Clone();
                    }
                }
                return more;
        }
        return null;
    }

    private Alliance_base_data Base(League league)
    {
        Alliance_base_data b = league.baseData.Clone();
        b.MemberCount = (uint)league.members.Count;
        return b;
    }

    private Alliance_user_data Member(League league, uint id)
    {
        Account a = players[id];
        Donate_data_list donated;
        league.donations.TryGetValue(id, out donated);
        return new Alliance_user_data { UserId = id, Player = a.player.Clone(), Essential = a.essential.Clone(), DonateList = donated != null ? donated.Clone() : new Donate_data_list() };
    }

    // A league's base data, members, applications and science, in the reply type asked for (the
    // join, create and league data replies share these fields).
    private T LeagueData<T>(League league, Game_common_status status) where T : IMessage, new()
    {
        T reply = new T();
        MessageDescriptor d = reply.Descriptor;
        d.FindFieldByName("status").Accessor.SetValue(reply, status);
        if (league != null)
        {
            d.FindFieldByName("base_data").Accessor.SetValue(reply, Base(league));
            IList users = (IList)d.FindFieldByName("user_list").Accessor.GetValue(reply);
            IList applies = (IList)d.FindFieldByName("apply_list").Accessor.GetValue(reply);
            league.members.ForEach(id => users.Add(Member(league, id)));
            league.applies.ForEach(id => applies.Add(Member(league, id)));
            d.FindFieldByName("black_tech").Accessor.SetValue(reply, league.tech.Clone());
        }
        return reply;
    }

    private void Leave(Account me, League league)
    {
        // A league left empty stays, to be found and joined.
        league.members.Remove(me.id);
        me.player.AllianceId = 0;
        if (league.baseData.LeaderId == me.id && league.members.Count > 0)
        {
            league.baseData.LeaderId = league.members[0];
        }
    }

    // Leagues: recommended (those of the language asked first), searched by name, created, joined
    // (or applied to, for the leader to agree), left; the leader updates, appoints and kicks out.
    private IMessage Leagues(Account me, int cmd, byte[] data)
    {
        League mine;
        leagues.TryGetValue(me.player.AllianceId, out mine);
        League league;
        bool leader = mine != null && mine.baseData.LeaderId == me.id;
        switch (cmd)
        {
            case NetAPIDef.eCTS_ALLIANCE_RECOMMEND:
                string language = Recommend_alliance_event.Parser.ParseFrom(data).Language;
                Recommend_alliance_response recommended = new Recommend_alliance_response { Status = Game_common_status.Success };
                foreach (League l in leagues.Values.OrderBy(l => l.baseData.Language == language ? 0 : 1))
                {
                    if (l != mine)
                    {
                        recommended.BaseList.Add(Base(l));
                    }
                }
                return recommended;
            case NetAPIDef.eCTS_ALLIANCE_SEARCH:
                string name = Search_alliance_event.Parser.ParseFrom(data).Name;
                Search_alliance_response found = new Search_alliance_response { Status = Game_common_status.Success };
                foreach (League l in leagues.Values)
                {
                    if (l.baseData.AllianceName.IndexOf(name, StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        found.BaseList.Add(Base(l));
                    }
                }
                return found;
            case NetAPIDef.eCTS_ALLIANCE_CREATE:
                Alliance_base_data asked = Create_alliance_event.Parser.ParseFrom(data).BaseData ?? new Alliance_base_data();
                if (mine != null)
                {
                    return LeagueData<Create_alliance_response>(null, Game_common_status.AlreadyInAlliance);
                }
                if (string.IsNullOrWhiteSpace(asked.AllianceName))
                {
                    return LeagueData<Create_alliance_response>(null, Game_common_status.NameError);
                }
                if (leagues.Values.Any(l => l.baseData.AllianceName == asked.AllianceName))
                {
                    return LeagueData<Create_alliance_response>(null, Game_common_status.AllianceNameExist);
                }
                league = new League { baseData = asked.Clone() };
                league.baseData.AllianceId = ++lastAllianceId;
                league.baseData.LeaderId = me.id;
                league.members.Add(me.id);
                leagues[league.baseData.AllianceId] = league;
                me.player.AllianceId = league.baseData.AllianceId;
                // The data file's players that ask every new league, those in none, ask to join it.
                league.applies.AddRange(askLeagues.Where(id => players[id].player.AllianceId == 0));
                return LeagueData<Create_alliance_response>(league, Game_common_status.Success);
            case NetAPIDef.eCTS_ALLIANCE_GET_DATA:
                leagues.TryGetValue(Alliance_data_event.Parser.ParseFrom(data).AllianceId, out league);
                return LeagueData<Alliance_data_response>(league, league != null ? Game_common_status.Success : Game_common_status.NotExist);
            case NetAPIDef.eCTS_ALLIANCE_JOIN:
                if (!leagues.TryGetValue(Join_alliance_event.Parser.ParseFrom(data).AllianceId, out league))
                {
                    return LeagueData<Join_alliance_response>(null, Game_common_status.NotExist);
                }
                if (mine != null)
                {
                    return LeagueData<Join_alliance_response>(null, Game_common_status.AlreadyInAlliance);
                }
                league.members.Add(me.id);
                league.applies.Remove(me.id);
                me.player.AllianceId = league.baseData.AllianceId;
                return LeagueData<Join_alliance_response>(league, Game_common_status.Success);
            case NetAPIDef.eCTS_ALLIANCE_APPLY:
                if (!leagues.TryGetValue(Apply_alliance_event.Parser.ParseFrom(data).AllianceId, out league))
                {
                    return new Game_common_response { Status = Game_common_status.NotExist };
                }
                if (mine != null)
                {
                    return new Game_common_response { Status = Game_common_status.AlreadyInAlliance };
                }
                if (!league.applies.Contains(me.id))
                {
                    league.applies.Add(me.id);
                }
                return new Game_common_response { Status = Game_common_status.Success };
            case NetAPIDef.eCTS_ALLIANCE_QUIT:
                if (mine == null)
                {
                    return new Game_common_response { Status = Game_common_status.NotInAlliance };
                }
                Leave(me, mine);
                return new Game_common_response { Status = Game_common_status.Success };
            case NetAPIDef.eCTS_ALLIANCE_UPDATE:
                Alliance_update_response updated = new Alliance_update_response { Status = leader ? Game_common_status.Success : Game_common_status.NotHavePower };
                if (leader)
                {
                    Alliance_base_data b = Alliance_update_event.Parser.ParseFrom(data).BaseData;
                    mine.baseData.AllianceName = b.AllianceName;
                    mine.baseData.Language = b.Language;
                    mine.baseData.AllianceIcon = b.AllianceIcon;
                    mine.baseData.Condition = b.Condition;
                    mine.baseData.Notice = b.Notice;
                    updated.BaseData = Base(mine);
                }
                return updated;
            case NetAPIDef.eCTS_ALLIANCE_AGREE_APPLY:
            case NetAPIDef.eCTS_ALLIANCE_DELETE_APPLY:
            case NetAPIDef.eCTS_ALLIANCE_APPOINT_LEADER:
            case NetAPIDef.eCTS_ALLIANCE_KICKOUT:
                // These requests all carry one user id.
                uint user = Alliance_kickout_user_event.Parser.ParseFrom(data).UserId;
                Game_common_status status = leader ? Game_common_status.Success : Game_common_status.NotHavePower;
                if (leader && cmd == NetAPIDef.eCTS_ALLIANCE_AGREE_APPLY)
                {
                    Account applicant;
                    if (!mine.applies.Remove(user) || !players.TryGetValue(user, out applicant))
                    {
                        status = Game_common_status.IdError;
                    }
                    else if (applicant.player.AllianceId != 0)
                    {
                        status = Game_common_status.AlreadyInAlliance;
                    }
                    else
                    {
                        mine.members.Add(user);
                        applicant.player.AllianceId = mine.baseData.AllianceId;
                    }
                }
                else if (leader && cmd == NetAPIDef.eCTS_ALLIANCE_DELETE_APPLY)
                {
                    mine.applies.Remove(user);
                }
                else if (leader && !mine.members.Contains(user))
                {
                    status = Game_common_status.IdError;
                }
                else if (leader && cmd == NetAPIDef.eCTS_ALLIANCE_APPOINT_LEADER)
                {
                    mine.baseData.LeaderId = user;
                }
                else if (leader && user != me.id)
                {
                    Leave(players[user], mine);
                }
                if (cmd == NetAPIDef.eCTS_ALLIANCE_APPOINT_LEADER)
                {
                    return new Alliance_appoint_leader_response { Status = status, BaseData = mine != null ? Base(mine) : null };
                }
                Alliance_data_response all = LeagueData<Alliance_data_response>(mine, status);
                if (cmd == NetAPIDef.eCTS_ALLIANCE_DELETE_APPLY)
                {
                    return new Alliance_delete_apply_response { Status = status, ApplyList = { all.ApplyList } };
                }
                if (cmd == NetAPIDef.eCTS_ALLIANCE_AGREE_APPLY)
                {
                    return new Alliance_agree_apply_response { Status = status, UserList = { all.UserList } };
                }
                return new Alliance_kickout_user_response { Status = status, UserList = { all.UserList } };
            case NetAPIDef.eCTS_ALLIANCE_DONATE:
                if (mine == null)
                {
                    return new Alliance_donate_response { Status = Game_common_status.NotInAlliance };
                }
                Alliance_donate_event donate = Alliance_donate_event.Parser.ParseFrom(data);
                Black_tech_data tech = mine.tech.List.FirstOrDefault(t => t.Type == donate.BlackType);
                if (tech == null)
                {
                    mine.tech.List.Add(tech = new Black_tech_data { Type = donate.BlackType });
                }
                tech.Count += donate.Count;
                if (!mine.donations.ContainsKey(me.id))
                {
                    mine.donations[me.id] = new Donate_data_list();
                }
                Donate_data given = mine.donations[me.id].List.FirstOrDefault(g => g.Type == donate.BlackType);
                if (given == null)
                {
                    mine.donations[me.id].List.Add(given = new Donate_data { Type = donate.BlackType });
                }
                given.Count += donate.Count;
                return new Alliance_donate_response { Status = Game_common_status.Success, BlackTech = mine.tech.Clone() };
        }
        return null;
    }

    // The player's mail: listed, read, its attachment claimed (one or all), deleted (one, or all those
    // with nothing left to claim).
    private IMessage Mail(Account me, int cmd, byte[] data)
    {
        Mail_data mail = null;
        if (cmd == NetAPIDef.eCTS_MESSAGE_STATUS_READ || cmd == NetAPIDef.eCTS_MESSAGE_STATUS_NOT_RECEIVED
            || cmd == NetAPIDef.eCTS_MESSAGE_RECEIVED_MAIL || cmd == NetAPIDef.eCTS_MESSAGE_DELETE_MAIL)
        {
            // These requests all carry the mail's identity.
            Mail_identity identity = Delete_mail_event.Parser.ParseFrom(data).Identity ?? new Mail_identity();
            mail = me.mails.FirstOrDefault(m => m.Identity.Equals(identity));
            if (mail == null)
            {
                return cmd == NetAPIDef.eCTS_MESSAGE_RECEIVED_MAIL ? (IMessage)new Received_mail_response { Status = Game_common_status.MailNotExist } : new Game_common_response { Status = Game_common_status.MailNotExist };
            }
        }
        switch (cmd)
        {
            case NetAPIDef.eCTS_MESSAGE_GET_MAIL_LIST:
                Get_mail_list_response list = new Get_mail_list_response { Status = Game_common_status.Success, List = new Mail_data_list() };
                list.List.List.Add(me.mails.Select(m => m.Clone()));
                return list;
            case NetAPIDef.eCTS_MESSAGE_STATUS_READ:
            case NetAPIDef.eCTS_MESSAGE_STATUS_NOT_RECEIVED:
                if (mail.Status == MAIL_STATUS.NotRead)
                {
                    mail.Status = cmd == NetAPIDef.eCTS_MESSAGE_STATUS_READ ? MAIL_STATUS.Read : MAIL_STATUS.NotReceived;
                }
                return new Game_common_response { Status = Game_common_status.Success };
            case NetAPIDef.eCTS_MESSAGE_RECEIVED_MAIL:
                if (mail.RewardList.Count == 0 || mail.Status == MAIL_STATUS.Received)
                {
                    return new Received_mail_response { Status = mail.RewardList.Count == 0 ? Game_common_status.MailNotReward : Game_common_status.MailStatusError };
                }
                mail.Status = MAIL_STATUS.Received;
                return new Received_mail_response { Status = Game_common_status.Success, List = { mail.RewardList } };
            case NetAPIDef.eCTS_MESSAGE_RECEIVED_ALL:
                Received_all_mail_response all = new Received_all_mail_response { Status = Game_common_status.Success };
                foreach (Mail_data m in me.mails.Where(m => m.RewardList.Count > 0 && m.Status != MAIL_STATUS.Received))
                {
                    m.Status = MAIL_STATUS.Received;
                    all.List.Add(m.RewardList);
                }
                return all;
            case NetAPIDef.eCTS_MESSAGE_DELETE_MAIL:
                me.mails.Remove(mail);
                return new Game_common_response { Status = Game_common_status.Success };
            case NetAPIDef.eCTS_MESSAGE_DELETE_ALL:
                me.mails.RemoveAll(m => m.RewardList.Count == 0 || m.Status == MAIL_STATUS.Received);
                return new Game_common_response { Status = Game_common_status.Success };
        }
        return null;
    }

    // The events the player has (the data file's, with the player's progress): all of them, one, a
    // task's progress added, a reward of a known event (what it pays is the game's).
    private IMessage Events(Account me, int cmd, byte[] data)
    {
        Activity_base_data e;
        switch (cmd)
        {
            case NetAPIDef.eCTS_GET_ACTIVITY_INFO:
                Get_all_activity_data_response all = new Get_all_activity_data_response { Status = Game_common_status.Success };
                all.Data.Add(me.events.Select(x => x.Clone()));
                return all;
            case NetAPIDef.eCTS_GET_SINGLE_ACTIVITY:
                e = me.events.FirstOrDefault(x => x.OnlyId == Get_single_activity_data_event.Parser.ParseFrom(data).OnlyId);
                return new Get_single_activity_data_response { Status = e != null ? Game_common_status.Success : Game_common_status.NotExist, Data = e != null ? e.Clone() : null };
            case NetAPIDef.eCTS_UPDATE_ACTIVITY_INFO:
                Activity_data_update_event update = Activity_data_update_event.Parser.ParseFrom(data);
                e = me.events.FirstOrDefault(x => x.OnlyId == update.OnlyId);
                if (e != null)
                {
                    e.Count += update.Count;
                }
                return new Act_activity_data_response { Type = e != null ? ACTIVITY_RESPONSE_TYPE.ReceiveActivityResponseSuccess : ACTIVITY_RESPONSE_TYPE.ReceiveActivityResponseError, Data = e != null ? e.Clone() : null };
            case NetAPIDef.eCTS_GET_ACTIVITY_REWARD:
                e = me.events.FirstOrDefault(x => x.OnlyId == Receive_activity_reward_event.Parser.ParseFrom(data).OnlyId);
                if (e == null)
                {
                    return new Act_activity_data_response { Type = ACTIVITY_RESPONSE_TYPE.ReceiveActivityResponseError };
                }
                return new Act_activity_data_response { Type = ACTIVITY_RESPONSE_TYPE.ReceiveActivityResponseSuccess, Data = e.Clone() };
        }
        return null;
    }

    // A rank of every player the server holds, by the score of the type asked, highest first; the
    // asking player's own row and place (from 1) beside it.
    private Rank_response Rank(Account me, RANK_TYPE type)
    {
        Rank_response rank = new Rank_response { Status = Game_common_status.Success, Data = new Rank_Data { Type = type } };
        List<Account> sorted = players.Values.OrderByDescending(a => Score(a, type)).ThenBy(a => a.id).ToList();
        foreach (Account a in sorted.Take(RankLength))
        {
            rank.Data.Info.Add(RankRow(a, type));
        }
        rank.MyInfo = RankRow(me, type);
        rank.MyRank = sorted.IndexOf(me) + 1;
        return rank;
    }

    private Rank_Info RankRow(Account a, RANK_TYPE type)
    {
        Rank_Info row = new Rank_Info { UserId = a.id, PlayerData = a.player.Clone(), Score = Score(a, type) };
        League league;
        if (leagues.TryGetValue(a.player.AllianceId, out league))
        {
            row.AllncId = league.baseData.AllianceId;
            row.AllncName = league.baseData.AllianceName;
            row.AllncIcon = league.baseData.AllianceIcon;
        }
        return row;
    }

    // An account made on this server: it has the data file's mails and events, and the data file's
    // players that ask every new account ask it to be friends.
    private Account NewAccount(string account, uint id, string password)
    {
        Account a = new Account { account = account, id = id, password = password };
        a.essential.Trophy = NewAccountTrophies;
        a.scores[RANK_TYPE.Plunder] = NewAccountTrophies;
        foreach (Mail_data m in mails.List)
        {
            a.mails.Add(m.Clone());
        }
        a.events.AddRange(events.List.Select(e => e.Clone()));
        a.applies.AddRange(askEveryone);
        accounts[account] = a;
        players[id] = a;
        lastUserId = Math.Max(lastUserId, id);
        return a;
    }

    // The accounts: a guest registered (its password made here), a login checked against the password
    // (a guest account this run has not seen, from a saved profile, is taken as it comes: the server
    // keeps nothing past its run), a third-party account registered on its first check, a bind.
    private Login_response Login(Session s, MsgData msg)
    {
        Login_response res = new Login_response();
        Account a;
        if (msg.cmd == NetAPIDef.eCTS_LOGIN_BIND)
        {
            Login_bind_event bind = Login_bind_event.Parser.ParseFrom(msg.data);
            res.Type = bind.Type;
            res.PlatformUid = bind.PlatformUid;
            res.Status = accounts.TryGetValue(bind.Account, out a) && a == s.account ? Login_status.BindSuccess : Login_status.BindErr;
            res.Account = bind.Account;
            res.UserId = a != null ? a.id : 0;
            return res;
        }
        if (msg.cmd == NetAPIDef.eCTS_LOGIN_UPDATE_MAIL)
        {
            res.Status = s.account != null ? Login_status.UpdateSuccess : Login_status.Failed;
            res.Account = s.account != null ? s.account.account : string.Empty;
            return res;
        }
        Login_event login = Login_event.Parser.ParseFrom(msg.data);
        res.Type = login.Type;
        res.Status = Login_status.LoginSuccess;
        bool thirdParty = login.Type >= Platform_type.Facebook && login.Type < Platform_type.Account;
        uint guestId;
        if (msg.cmd == NetAPIDef.eCTS_LOGIN_GUEST_REGISTER)
        {
            // The account asked for, or (as the game asks) a new guest name carrying the id.
            uint id = lastUserId + 1;
            string name = string.IsNullOrEmpty(login.Account) || accounts.ContainsKey(login.Account) ? "guest" + id : login.Account;
            a = NewAccount(name, id, new Random().Next(100000, 1000000).ToString());
            res.Status = Login_status.RegisterSuccess;
        }
        else if (accounts.TryGetValue(login.Account, out a))
        {
            if (!thirdParty && a.password != login.Password)
            {
                return new Login_response { Status = Login_status.AccountPasswrodErr, Type = login.Type, Account = login.Account };
            }
        }
        else if (thirdParty)
        {
            a = NewAccount(login.Account, lastUserId + 1, string.Empty);
            // The sign-in's name, which the game sends as the login's remarks.
            a.player.Name = login.Remarks;
            res.PlatformUid = login.Account;
            res.Status = msg.cmd == NetAPIDef.eCTS_LOGIN_CHECK ? Login_status.RegisterSuccess : Login_status.LoginSuccess;
        }
        else if (login.Account.StartsWith("guest") && uint.TryParse(login.Account.Substring(5), out guestId) && !players.ContainsKey(guestId))
        {
            // A guest account carries its id in its name, so a restarted server gives it the same id.
            a = NewAccount(login.Account, guestId, login.Password);
        }
        else
        {
            return new Login_response { Status = Login_status.AccountPasswrodErr, Type = login.Type, Account = login.Account };
        }
        s.account = a;
        res.Account = a.account;
        res.Password = a.password;
        res.UserId = a.id;
        return res;
    }

    // A chat message is acknowledged, then pushed to everyone connected.
    private void Chat(Session s, MsgData msg)
    {
        Chat_event chat = Chat_event.Parser.ParseFrom(msg.data);
        if (chat.UserId == 0)
        {
            chat.UserId = s.account != null ? s.account.id : 0;
        }
        chat.Time = (ulong)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        Write(s, msg.cmd + 1, msg.flow, new Game_common_response { Status = Game_common_status.Success }.ToByteArray());
        int push = msg.cmd == NetAPIDef.eCTS_MESSAGE_WORLD_CHAT_EVENT ? NetAPIDef.eSTC_MESSAGE_WORLD_CHAT_MSG : NetAPIDef.eSTC_ALLIANCE_CHAT_MSG;
        Session[] everyone;
        lock (sessions)
        {
            everyone = sessions.ToArray();
        }
        foreach (Session other in everyone)
        {
            Write(other, push, 0, chat.ToByteArray());
        }
    }

    // Copies the request's fields into the reply where the reply has a field of that name and
    // type. The request is the message named like the reply with _event for _response.
    private static void CarryBack(byte[] data, IMessage answer)
    {
        string name = answer.Descriptor.Name;
        Type requestType = name.EndsWith("_response") ? typeof(Login_data).Assembly.GetType("GameProto." + name.Substring(0, name.Length - 9) + "_event") : null;
        if (requestType == null)
        {
            return;
        }
        IMessage request = (IMessage)Activator.CreateInstance(requestType);
        try
        {
            request.MergeFrom(data);
        }
        catch (InvalidProtocolBufferException)
        {
            return;
        }
        foreach (FieldDescriptor f in answer.Descriptor.Fields.InDeclarationOrder())
        {
            FieldDescriptor from = request.Descriptor.FindFieldByName(f.Name);
            if (from == null || f.IsMap || from.FieldType != f.FieldType || from.IsRepeated != f.IsRepeated
                || (f.FieldType == FieldType.Message && from.MessageType != f.MessageType)
                || (f.FieldType == FieldType.Enum && from.EnumType != f.EnumType))
            {
                continue;
            }
            object value = from.Accessor.GetValue(request);
            if (f.IsRepeated)
            {
                IList list = (IList)f.Accessor.GetValue(answer);
                foreach (object item in (IList)value)
                {
                    list.Add(item);
                }
            }
            else
            {
                f.Accessor.SetValue(answer, value);
            }
        }
    }

    // A message with each of its single sub-messages set, empty, down to where a type repeats.
    private static IMessage Empty(MessageDescriptor type, List<MessageDescriptor> path)
    {
        IMessage message = (IMessage)Activator.CreateInstance(type.ClrType);
        path.Add(type);
        foreach (FieldDescriptor f in type.Fields.InDeclarationOrder())
        {
            if (f.FieldType == FieldType.Message && !f.IsRepeated && !path.Contains(f.MessageType))
            {
                f.Accessor.SetValue(message, Empty(f.MessageType, path));
            }
        }
        path.Remove(type);
        return message;
    }

    private static void Write(Session s, int cmd, int flow, byte[] payload)
    {
        byte[] frame = NetMgr.Pack(cmd, flow, payload);
        lock (s)
        {
            try
            {
                s.stream.Write(frame, 0, frame.Length);
            }
            catch (IOException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
        }
    }

    public static void Main(string[] args)
    {
        int port = args.Length > 0 ? int.Parse(args[0]) : ConfiguredPort();
        GameServer server = new GameServer(port);
        try
        {
            server.StartWebService(WebServicePort);
            Console.WriteLine("web service on https://127.0.0.1:" + WebServicePort);
        }
        catch (SocketException e)
        {
            // Another start holds the port: the game runs on without "contact us".
            Console.WriteLine("web service not started: " + e.Message);
        }
        Console.WriteLine("GameServer listening on 127.0.0.1:" + server.Start());
        Thread.Sleep(Timeout.Infinite);
    }

    // The check-in, as the server sets it. In an account's first days (the data file's novice welfare,
    // its end counted from the account's creation) the novice rewards; after them, and on a connection
    // with no account, the month's: a day's reward for each day of this month (UTC), the first day's
    // weekday (Monday 1), the month's end, rewards for 7, 14 and 21 days checked in. An account has the
    // data file's online rewards, the first due at their timestamp after the account's creation, each
    // next as long after the claim of the one before.
    // Nothing is kept of what was claimed.
    private Response_get_check_activity CheckActivity(Account me)
    {
        if (me != null)
        {
            ulong created = (ulong)new DateTimeOffset(me.created).ToUnixTimeSeconds();
            Response_get_check_activity held = new Response_get_check_activity { Status = Game_common_status.Success, DailyTimeStage = checkIn.DailyTimeStage.Clone() };
            held.DailyTimeStage.Timestamp += created;
            if ((ulong)DateTimeOffset.UtcNow.ToUnixTimeSeconds() < created + checkIn.NoviceWelfare.Timestamp)
            {
                held.NoviceWelfare = checkIn.NoviceWelfare.Clone();
                held.NoviceWelfare.Timestamp += created;
                return held;
            }
            held.DailyCheck = CheckActivity(null).DailyCheck;
            held.DailyCheckStage = CheckActivity(null).DailyCheckStage;
            return held;
        }
        DateTime today = DateTime.UtcNow.Date;
        DateTime first = new DateTime(today.Year, today.Month, 1, 0, 0, 0, DateTimeKind.Utc);
        Daily_check_data daily = new Daily_check_data
        {
            DayOfWeek = (uint)((int)first.DayOfWeek == 0 ? 7 : (int)first.DayOfWeek),
            Timestamp = (ulong)new DateTimeOffset(first.AddMonths(1)).ToUnixTimeSeconds(),
        };
        for (int day = 0; day < DateTime.DaysInMonth(today.Year, today.Month); day++)
        {
            daily.RewardList.Add(new Sign_in_common_data { Reward = { new Common_item { Id = CheckInGem, Count = 5 } } });
        }
        Daily_check_stage_data stages = new Daily_check_stage_data();
        foreach (uint days in new uint[] { 7, 14, 21 })
        {
            stages.RewardList.Add(new Sign_in_common_data { Count = days, Reward = { new Common_item { Id = CheckInGem, Count = 20 } } });
        }
        return new Response_get_check_activity { Status = Game_common_status.Success, DailyCheck = daily, DailyCheckStage = stages };
    }

    // The rows of a data table in Resources (its list is named as the table, its first letter small).
    private static JsonElement Rows(string table)
    {
        using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(Path.Combine(ResourcesDir(), table + ".json"))))
        {
            return doc.RootElement.GetProperty(char.ToLowerInvariant(table[0]) + table.Substring(1)).Clone();
        }
    }

    // A new account's AP: full, the VIP table's ceiling (apLimit) at VIP 0. At 0 the first chapter, where
    // the guide sends a new player, cannot be entered for the next 50 minutes.
    private static uint NewAccountAP()
    {
        foreach (JsonElement row in Rows("VIPDataTable").EnumerateArray())
        {
            if (row.GetProperty("id").GetInt32() == 0)
            {
                return (uint)row.GetProperty("apLimit").GetInt32();
            }
        }
        throw new InvalidDataException("VIPDataTable has no VIP 0 row");
    }

    // The daily chest a new account starts with: the first of DailyChestsDataTable.
    private static uint FirstDailyChest()
    {
        return (uint)Rows("DailyChestsDataTable")[0].GetProperty("index").GetInt32();
    }

    // The rows of an avatar or frame table unlocked by default (unlockType 1), as unlocked.
    private static List<Icon_data> DefaultIcons(string table)
    {
        List<Icon_data> icons = new List<Icon_data>();
        foreach (JsonElement row in Rows(table).EnumerateArray())
        {
            if (row.GetProperty("unlockType").GetInt32() == 1)
            {
                icons.Add(new Icon_data { Id = (uint)row.GetProperty("id").GetInt32(), FinishFlag = true });
            }
        }
        return icons;
    }

    // A raid's AI defender: the first row of MonsterAttributesDataTable.
    private static Monster_data AiDefender()
    {
        uint id = (uint)Rows("MonsterAttributesDataTable")[0].GetProperty("id").GetInt32();
        return new Monster_data { Identity = new Monster_identity_data { OnlyId = 1, MonsterId = id } };
    }

    // The level-0 tasks of TaskDataTable that no other task names as its next one.
    private static List<Task_data> StartingTasks()
    {
        List<Task_data> heads = new List<Task_data>();
        JsonElement rows = Rows("TaskDataTable");
        HashSet<int> next = new HashSet<int>();
        foreach (JsonElement row in rows.EnumerateArray())
        {
            next.Add(row.GetProperty("nextTask").GetInt32());
        }
        foreach (JsonElement row in rows.EnumerateArray())
        {
            int id = row.GetProperty("id").GetInt32();
            if (row.GetProperty("level").GetInt32() == 0 && !next.Contains(id))
            {
                heads.Add(new Task_data { Id = (uint)id });
            }
        }
        return heads;
    }

    // GameServerPort from config.json.
    private static int ConfiguredPort()
    {
        using (JsonDocument config = JsonDocument.Parse(File.ReadAllText(Path.Combine(ResourcesDir(), "config.json"))))
        {
            return config.RootElement.GetProperty("GameServerPort").GetInt32();
        }
    }

    // GAME_RESOURCES_DIR, else the first 001_GameProto/Resources found walking up from the current folder.
    private static string ResourcesDir()
    {
        string dir = Environment.GetEnvironmentVariable("GAME_RESOURCES_DIR");
        for (DirectoryInfo d = new DirectoryInfo(Directory.GetCurrentDirectory()); string.IsNullOrEmpty(dir) && d != null; d = d.Parent)
        {
            if (File.Exists(Path.Combine(d.FullName, "001_GameProto", "Resources", "config.json")))
            {
                dir = Path.Combine(d.FullName, "001_GameProto", "Resources");
            }
        }
        return dir;
    }
}
