// Stands in for the game server: a plain TCP server on 127.0.0.1 that speaks NetMgr's framing
// (NetMgr.Pack / NetMgr.ReadFrame). It answers each request with the reply id and the reply
// message NetAPI.OnReceiveData parses for it, status Success, carrying back the request's fields
// where the reply has them (lists the client reads unchecked there, empty). It keeps no game state: only the
// user id of each account, for its run (a guest account's id is read back from its name), and the
// name a connection's player took, for that connection. A new account's first tasks and default
// avatars come from the data tables; the month's check-in is a plain one (CheckActivity); a raid's AI
// defends with the monster table's first monster (AiDefender).
// Start: dotnet run --project stubs/GameServer [port]
// (the port defaults to GameServerPort in 001_GameProto/Resources/config.json).
using GameProto;
using Google.Protobuf;
using Google.Protobuf.Reflection;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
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
        public string account;
        public string name;
        public uint userId;
    }

    private readonly TcpListener listener;
    private const uint NewAccountResourceLimit = 1000;
    // A new account's AP: full (the VIP table's ceiling at VIP 0). At 0 the first chapter, where the
    // guide sends a new player, cannot be entered for the next 50 minutes.
    private const uint NewAccountAP = 50;
    // Gems, as a reward's id (DirectPlayerDataType.Gem).
    private const uint CheckInGem = 3;
    private readonly List<Session> sessions = new List<Session>();
    private readonly Dictionary<string, uint> accounts = new Dictionary<string, uint>();
    private uint lastUserId = 10000;

    public GameServer(int port)
    {
        listener = new TcpListener(IPAddress.Loopback, port);
        // A restart takes the port again while the last run's connections linger in TIME_WAIT.
        listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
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

    /// <summary>
    /// Stops listening and closes every connection.
    /// </summary>
    public void Stop()
    {
        listener.Stop();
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
                Answer(s, msg);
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
                // A new account's data: every section there, all of them empty, but for the name
                // the player took on this connection (Modify_base_info), handed back as a server does.
                Login_data data = (Login_data)Empty(Login_data.Descriptor, new List<MessageDescriptor>());
                data.PlayerData.Name = s.name ?? string.Empty;
                // The resource ceilings, which only the server sets: at 0 the game keeps nothing
                // the player collects.
                data.GameData.LimitMoney = NewAccountResourceLimit;
                data.GameData.LimitStone = NewAccountResourceLimit;
                data.GameData.ApData.Ap = NewAccountAP;
                // The base camp's first tasks, which only the server hands out (the game makes each
                // later one from its predecessor): the heads of the level-0 task chains.
                data.GameData.CampData.TaskData.Add(StartingTasks());
                // The avatars and frames every player has from the start (unlock type 1, Default):
                // the game takes the server's unlocks as they are.
                data.GameData.AvatarData.IndexData.Add(DefaultIcons("HeadIconDataTable", "headIconDataTable"));
                data.GameData.AvatarData.FrameData.Add(DefaultIcons("HeadBoxDataTable", "headBoxDataTable"));
                // The first daily chest (the chest table's first row), ready to claim, as the game starts
                // one when it holds none.
                data.GameData.TreasureData.DailyBox.ConfigIndex = 1;
                data.GameData.TreasureData.DailyBox.BoxId = FirstDailyChest();
                data.GameData.TreasureData.DailyBox.Status = Treasure_box_status.Finish;
                Write(s, cmd + 1, msg.flow, data.ToByteArray());
                return;
            case NetAPIDef.eCTS_GET_SIGNIN_DATA:
                Write(s, cmd + 1, msg.flow, CheckActivity().ToByteArray());
                return;
            case NetAPIDef.eCTS_ACT_SIGNIN_DATA:
                // The days or stages claimed, handed back as taken.
                Response_check_reward taken = new Response_check_reward { Status = Game_common_status.Success, Timestamp = (ulong)DateTimeOffset.UtcNow.ToUnixTimeSeconds() };
                taken.Index.Add(Recive_check_reward_event.Parser.ParseFrom(msg.data).IdList);
                Write(s, cmd + 1, msg.flow, taken.ToByteArray());
                return;
            case NetAPIDef.eCTS_GAMESER_MODIFY_BASE_INFO:
                s.name = Modify_base_info_event.Parser.ParseFrom(msg.data).Name;
                break;
            case NetAPIDef.eCTS_MESSAGE_WORLD_CHAT_EVENT:
            case NetAPIDef.eCTS_ALLIANCE_CHAT_EVENT:
                Chat(s, msg);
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
            // monster of the monster table.
            raid.DefenseArmy.Add(AiDefender());
        }
        if (answer is Rank_response rank)
        {
            rank.Data.Type = Rank_event.Parser.ParseFrom(msg.data).Type;
        }
        if (answer is Friend_list_response friends)
        {
            // The day's stamina gifts reset at the next midnight (UTC): a reset time already past
            // has the client ask for the list again at once.
            friends.ApResetTime = (ulong)new DateTimeOffset(DateTime.UtcNow.Date.AddDays(1)).ToUnixTimeSeconds();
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
                // A raid's opponent is an AI: the stand-in has no other players.
                f.Accessor.SetValue(answer, Plunder_event_state.PlunderWarStateMatchAi);
            }
        }
        Write(s, reply, msg.flow, answer.ToByteArray());
    }

    private Login_response Login(Session s, MsgData msg)
    {
        Login_response res = new Login_response();
        string account;
        if (msg.cmd == NetAPIDef.eCTS_LOGIN_BIND)
        {
            Login_bind_event bind = Login_bind_event.Parser.ParseFrom(msg.data);
            account = bind.Account;
            res.Type = bind.Type;
            res.PlatformUid = bind.PlatformUid;
            res.Status = Login_status.BindSuccess;
        }
        else if (msg.cmd == NetAPIDef.eCTS_LOGIN_UPDATE_MAIL)
        {
            account = s.account;
            res.Status = Login_status.UpdateSuccess;
        }
        else
        {
            Login_event login = Login_event.Parser.ParseFrom(msg.data);
            account = login.Account;
            res.Type = login.Type;
            res.Password = login.Password;
            res.Status = msg.cmd == NetAPIDef.eCTS_LOGIN_GUEST_REGISTER ? Login_status.RegisterSuccess : Login_status.LoginSuccess;
        }
        lock (accounts)
        {
            if (string.IsNullOrEmpty(account))
            {
                account = s.account ?? "guest" + (lastUserId + 1);
            }
            uint id;
            if (!accounts.TryGetValue(account, out id))
            {
                // A guest account made here carries its id in its name, so a restarted server gives it the same id.
                if (!account.StartsWith("guest") || !uint.TryParse(account.Substring(5), out id))
                {
                    id = lastUserId + 1;
                }
                lastUserId = Math.Max(lastUserId, id);
                accounts[account] = id;
            }
            s.account = account;
            s.userId = id;
        }
        res.Account = account;
        res.UserId = s.userId;
        return res;
    }

    // A chat message is acknowledged, then pushed to everyone connected.
    private void Chat(Session s, MsgData msg)
    {
        Chat_event chat = Chat_event.Parser.ParseFrom(msg.data);
        if (chat.UserId == 0)
        {
            chat.UserId = s.userId;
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
        Console.WriteLine("GameServer listening on 127.0.0.1:" + server.Start());
        Thread.Sleep(Timeout.Infinite);
    }

    // The month's check-in, as the server sets it: a day's reward for each day of this month (UTC),
    // the first day's weekday (Monday 1), the month's end; rewards for 7, 14 and 21 days checked in.
    // Nothing is kept of what was claimed.
    private static Response_get_check_activity CheckActivity()
    {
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

    // The rows of an avatar or frame table unlocked by default (unlockType 1), as unlocked.
    private static uint FirstDailyChest()
    {
        using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(Path.Combine(ResourcesDir(), "DailyChestsDataTable.json"))))
        {
            return (uint)doc.RootElement.GetProperty("dailyChestsDataTable")[0].GetProperty("index").GetInt32();
        }
    }

    private static List<Icon_data> DefaultIcons(string table, string rowsName)
    {
        List<Icon_data> icons = new List<Icon_data>();
        using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(Path.Combine(ResourcesDir(), table + ".json"))))
        {
            foreach (JsonElement row in doc.RootElement.GetProperty(rowsName).EnumerateArray())
            {
                if (row.GetProperty("unlockType").GetInt32() == 1)
                {
                    icons.Add(new Icon_data { Id = (uint)row.GetProperty("id").GetInt32(), FinishFlag = true });
                }
            }
        }
        return icons;
    }

    // A raid's AI defender: the first row of MonsterAttributesDataTable.
    private static Monster_data AiDefender()
    {
        using (JsonDocument table = JsonDocument.Parse(File.ReadAllText(Path.Combine(ResourcesDir(), "MonsterAttributesDataTable.json"))))
        {
            uint id = (uint)table.RootElement.GetProperty("monsterAttributesDataTable")[0].GetProperty("id").GetInt32();
            return new Monster_data { Identity = new Monster_identity_data { OnlyId = 1, MonsterId = id } };
        }
    }

    // The level-0 tasks of TaskDataTable that no other task names as its next one.
    private static List<Task_data> StartingTasks()
    {
        List<Task_data> heads = new List<Task_data>();
        using (JsonDocument table = JsonDocument.Parse(File.ReadAllText(Path.Combine(ResourcesDir(), "TaskDataTable.json"))))
        {
            JsonElement rows = table.RootElement.GetProperty("taskDataTable");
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
