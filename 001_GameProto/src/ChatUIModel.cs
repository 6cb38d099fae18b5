/*
 * Keeps the world and alliance chat messages in memory, counts unread messages and holds the
 * translate and remind switches. InitData clears everything and reads the switches back from the
 * local cache. SendChatMsg fills a Chat_event from the player's own data and hands it to
 * NetMgr.CacheSend. Incoming pushes go through the two handlers into AddChatMsg, which converts
 * the message to PlayerChatData, appends it, raises the unread count for other players' messages
 * and raises Event_ChatListUpdate. Expression messages carry EXPRESSION_PREFIX on the wire: the
 * prefix is added when sending and removed when receiving.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GameProto;
using Google.Protobuf;

/// <summary>
/// 聊天数据：世界与联盟消息（服务器推送Chat_event）、未读数量、翻译与提醒开关（本地缓存chat_set）。
/// </summary>
public static class ChatUIModel
{
    #region 聊天条目布局
    public const float INIT_WIDTH = 1000f;
    public const float INIT_HEIGHT = 160f;
    /// <summary>
    /// 条目顶部到文字的高度
    /// </summary>
    public const float CHAT_TEXT_PosY = 75f;
    public const float Expression_Image_Height = 128f;
    #endregion

    /// <summary>
    /// 表情消息在msg_buf中以此开头，后接表情图片名
    /// </summary>
    public const string EXPRESSION_PREFIX = "[expression]";

    /// <summary>
    /// Raised with the value MsgMount returns, so listeners receive 0 while reminders are off.
    /// </summary>
    public static event Action<int> Event_ChatUnreadMountUpdate;
    public static event Action<bool> Event_RemindOpenStateChange;
    public static event Action<ChatUIType> Event_ChatListUpdate;

    /// <summary>
    /// Defaults to false and is set from the chat_set row in InitData.
    /// </summary>
    public static bool translateOpen = false;

    private static bool remindOpen = true;
    /// <summary>
    /// 是否提醒未读消息
    /// </summary>
    public static bool RemindOpen
    {
        get { return remindOpen; }
        set
        {
            // Changing this also changes what MsgMount returns (the stored count or 0), but only
            // Event_RemindOpenStateChange is raised here.
            remindOpen = value;
            if (Event_RemindOpenStateChange != null)
            {
                Event_RemindOpenStateChange(value);
            }
        }
    }

    private static int msgMount = 0;
    /// <summary>
    /// 未读消息数量，提醒关闭时为0
    /// </summary>
    public static int MsgMount
    {
        // The stored count keeps growing while reminders are off, so turning them back on shows
        // the whole backlog: 3 messages arrive with remind off, the getter returns 0, and once
        // remind is on it returns 3.
        get { return remindOpen ? msgMount : 0; }
        set
        {
            // The raw count is stored even while reminders are off; the event then passes the
            // masked getter value.
            msgMount = value;
            if (Event_ChatUnreadMountUpdate != null)
            {
                Event_ChatUnreadMountUpdate(MsgMount);
            }
        }
    }

    private static List<PlayerChatData> worldChatList = new List<PlayerChatData>();
    private static List<PlayerChatData> allianceChatList = new List<PlayerChatData>();

    public static void InitData()
    {
        worldChatList.Clear();
        allianceChatList.Clear();
        // The fields are written directly rather than through the properties, so InitData raises
        // no events.
        msgMount = 0;
        translateOpen = false;
        remindOpen = true;
        // Each row overwrites both switches, so the last row wins; an empty table leaves translate
        // off and remind on.
        foreach (DataRow row in LocalCache.LoadTable("chat_set").Rows)
        {
            translateOpen = Convert.ToInt32(row["translate"]) == 1;
            remindOpen = Convert.ToInt32(row["remind"]) == 1;
        }
    }

    public static List<PlayerChatData> GetChatList(ChatUIType type)
    {
        // Any type other than World selects the alliance list, and callers receive the live list
        // rather than a copy.
        return type == ChatUIType.World ? worldChatList : allianceChatList;
    }

    /// <summary>
    /// 发送一条消息；表情消息的msg为表情图片名
    /// </summary>
    public static void SendChatMsg(ChatUIType type, string msg, ChatStringAttributes attributes)
    {
        Chat_event chat = new Chat_event();
        chat.UserId = (uint)PlayerModel.Data.UserID;
        chat.Player = new Player_data();
        chat.Player.Name = PlayerModel.Data.UserName ?? string.Empty;
        chat.Player.Icon = (uint)GlobalVariable.SerializeAvatarAndAvatarFrame(PlayerModel.Data.AvatarID, PlayerModel.Data.AvatarBoxID);
        chat.Player.VipLevel = (uint)PlayerModel.Data.VipLevel;
        chat.Player.AllianceId = (uint)PlayerModel.Data.LeagueId;
        chat.Essential = new Essential_data();
        chat.Essential.Level = (uint)PlayerModel.Data.Level;
        // For example, "smile" sent as Image becomes "[expression]smile"; AddChatMsg strips the
        // prefix again on receipt.
        chat.MsgBuf = attributes == ChatStringAttributes.Image ? EXPRESSION_PREFIX + msg : msg;
        NetMgr.CacheSend(type == ChatUIType.World ? NetAPIDef.eCTS_MESSAGE_WORLD_CHAT_EVENT : NetAPIDef.eCTS_ALLIANCE_CHAT_EVENT, chat);
    }

    /// <summary>
    /// 世界聊天推送
    /// </summary>
    public static void RequestWorldChatMsgFromSql(int msgID, IMessage response, bool isSucceed)
    {
        // msgID and isSucceed are ignored; a response that is not a Chat_event makes the cast
        // throw InvalidCastException.
        AddChatMsg(ChatUIType.World, (Chat_event)response);
    }

    /// <summary>
    /// 联盟聊天推送
    /// </summary>
    public static void RequestAllianceChatMsgFromSql(int msgID, IMessage response, bool isSucceed)
    {
        AddChatMsg(ChatUIType.Alliance, (Chat_event)response);
    }

    /// <summary>
    /// 收到的消息加入列表；别人的消息计入未读（打开的聊天界面显示后清零）
    /// </summary>
    private static void AddChatMsg(ChatUIType type, Chat_event chat)
    {
        PlayerChatData data = new PlayerChatData();
        data.userId = (int)chat.UserId;
        // A missing Player or Essential block is replaced with an empty object, so the list never
        // holds nulls for these.
        data.playerData = chat.Player ?? new Player_data();
        data.essentialData = chat.Essential ?? new Essential_data();
        data.time = (int)chat.Time;
        data.currentString = chat.MsgBuf;
        // Any message text that starts with the prefix is read as an expression, including text
        // typed by hand.
        if (chat.MsgBuf.StartsWith(EXPRESSION_PREFIX))
        {
            data.type = ChatStringAttributes.Image;
            data.currentString = chat.MsgBuf.Substring(EXPRESSION_PREFIX.Length);
        }
        GetChatList(type).Add(data);
        // The player's own messages come back through the push as well; comparing user ids keeps
        // them out of the unread count.
        if (data.userId != PlayerModel.Data.UserID)
        {
            // Assigning through the setter is what raises Event_ChatUnreadMountUpdate.
            MsgMount = msgMount + 1;
        }
        if (Event_ChatListUpdate != null)
        {
            Event_ChatListUpdate(type);
        }
    }
}
