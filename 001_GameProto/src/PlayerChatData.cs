/*
 * Holds one chat message: the sender's id and protobuf profile data, the text with its translation
 * and translation state, the message kind and the send time.
 */
using System;
using GameProto;

/// <summary>
/// 一条聊天消息
/// </summary>
public class PlayerChatData
{
    public event Action Event_Translated;

    public int userId;
    public Player_data playerData;
    public Essential_data essentialData;
    /// <summary>
    /// 原文；表情消息为表情图片名
    /// </summary>
    public string currentString = string.Empty;
    public string translateString = string.Empty;
    public TranslateState translteState = TranslateState.UnTranslated;
    public ChatStringAttributes type = ChatStringAttributes.Normol;
    /// <summary>
    /// 发送时间（秒）
    /// </summary>
    public int time;
}
