/*
 * Keeps one channel on screen. ShowChat sets the tab and the league check, then reloads the list.
 * While the panel is shown, ChatUIModel's update event reloads it again: OnShow subscribes and
 * OnHide unsubscribes. Sending text or an expression only calls ChatUIModel.SendChatMsg, so this
 * controller never adds the message to the list itself.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Universal.UIAnimation;

/// <summary>
/// World and league chat over ChatUIModel: the chosen channel's messages (ChatItem rows, newest at
/// the bottom), a text line and an expression picker to send with, and the translate and remind
/// switches. The league channel needs a league. A sender's avatar opens PlayerMsgUI.
/// </summary>
public class ChatUICtrl : UIBase
{
    public Transform backGround;
    public Button closeButton;
    public Button worldTabButton;
    public GameObject worldTabSelect;
    public Button allianceTabButton;
    public GameObject allianceTabSelect;
    public APWrapContent chatContent;
    public GameObject noLeagueObject;
    public InputField chatInput;
    public Button sendButton;
    public Button expressionButton;
    public GameObject expressionPanel;
    public List<ChatExpressionItem> expressionItemList;
    public Toggle translateToggle;
    public Toggle remindToggle;

    /// <summary>
    /// Kept across showings, so the panel reopens on the last channel.
    /// </summary>
    private ChatUIType chatType = ChatUIType.World;
    private List<PlayerChatData> chatList = new List<PlayerChatData>();

    public override void OnCreate()
    {
        chatContent.InitializeWrapContent();
        chatContent.Event_OnCreateWrapContentItem += EventChatCreateWrapContentItem;
        chatContent.Event_OnRefreshWrapContentItem += EventChatRefreshWrapContentItem;
        foreach (ChatExpressionItem item in expressionItemList)
        {
            item.Event_ButtonClick += OnExpressionClick;
        }

        closeButton.onClick.AddListener(OnCloseButtonClick);
        worldTabButton.onClick.AddListener(() => ShowChat(ChatUIType.World));
        allianceTabButton.onClick.AddListener(() => ShowChat(ChatUIType.Alliance));
        sendButton.onClick.AddListener(OnSendButtonClick);
        expressionButton.onClick.AddListener(OnExpressionButtonClick);
        // Toggles write straight into ChatUIModel; when OnShow sets them from the model, any
        // change event writes the same value back.
        translateToggle.onValueChanged.AddListener(isOn => ChatUIModel.translateOpen = isOn);
        remindToggle.onValueChanged.AddListener(isOn => ChatUIModel.RemindOpen = isOn);
    }

    public override void OnShow()
    {
        backGround.PlayUIAnimation(UIAnimationEnum.Appear);
        expressionPanel.SetActive(false);
        translateToggle.isOn = ChatUIModel.translateOpen;
        remindToggle.isOn = ChatUIModel.RemindOpen;

        // Removing before adding keeps a single subscription even if OnShow runs twice without
        // OnHide.
        ChatUIModel.Event_ChatListUpdate -= EventChatListUpdate;
        ChatUIModel.Event_ChatListUpdate += EventChatListUpdate;
        ShowChat(chatType);
    }

    public override void OnHide()
    {
        ChatUIModel.Event_ChatListUpdate -= EventChatListUpdate;
    }

    private void ShowChat(ChatUIType type)
    {
        chatType = type;
        worldTabSelect.SetActive(type == ChatUIType.World);
        allianceTabSelect.SetActive(type == ChatUIType.Alliance);
        // In the alliance channel without a league, the list is hidden and the notice shown, but
        // the list is still refreshed underneath.
        bool noLeague = type == ChatUIType.Alliance && !LeagueModel.LeaguePlayer;
        noLeagueObject.SetActive(noLeague);
        chatContent.gameObject.SetActive(!noLeague);
        RefreshChatList();
    }

    /// <summary>
    /// Shows the channel's messages down to the newest; what is shown counts as read.
    /// </summary>
    private void RefreshChatList()
    {
        chatList = ChatUIModel.GetChatList(chatType);
        chatContent.RefreshWrapContent(chatList.Count);
        if (chatList.Count > 0)
        {
            // Scrolls to the last row's offset unclamped, so that row's line sits at the start of
            // the view.
            chatContent.MoveToTargetPosition(chatList.Count - 1);
        }
        // MsgMount is reset on every refresh, including those caused by update events while the
        // panel is open.
        ChatUIModel.MsgMount = 0;
    }

    void EventChatListUpdate(ChatUIType type)
    {
        // Updates for the channel not shown are ignored; the list is read when that tab is opened.
        if (type == chatType)
        {
            RefreshChatList();
        }
    }

    void EventChatCreateWrapContentItem(GameObject obj)
    {
        // Subscribed once per created object; refreshes only replace Data.
        obj.GetComponent<ChatItem>().Event_OnMsgButtonClick += EventChatItemMsgClick;
    }

    void EventChatRefreshWrapContentItem(GameObject obj, int index)
    {
        obj.GetComponent<ChatItem>().Data = chatList[index];
    }

    void EventChatItemMsgClick(ChatItem item)
    {
        PlayerMsgData msgData = new PlayerMsgData();
        msgData.userId = (int)item.Data.userId;
        msgData.userName = item.Data.playerData.Name;
        // The popup is anchored at the row's msgPostion, not at the click point.
        msgData.postion = item.msgPostion.position;
        UIMgr.ShowUI("PlayerMsgUI", msgData);
    }

    private void OnSendButtonClick()
    {
        string msg = chatInput.text;
        // Empty or whitespace-only text is not sent, and the input keeps it.
        if (string.IsNullOrWhiteSpace(msg))
        {
            return;
        }
        ChatUIModel.SendChatMsg(chatType, msg, ChatStringAttributes.Normol);
        // The input is cleared as soon as the send call returns, without waiting for any reply.
        chatInput.text = string.Empty;
    }

    private void OnExpressionButtonClick()
    {
        // The expression button toggles the picker; picking an expression also closes it.
        expressionPanel.SetActive(!expressionPanel.activeSelf);
    }

    /// <summary>
    /// An expression is sent as its sprite's name.
    /// </summary>
    private void OnExpressionClick(string spriteName)
    {
        expressionPanel.SetActive(false);
        ChatUIModel.SendChatMsg(chatType, spriteName, ChatStringAttributes.Image);
    }

    private void OnCloseButtonClick()
    {
        Hide();
    }
}
