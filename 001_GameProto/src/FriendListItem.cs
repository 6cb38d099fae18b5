/*
 * Shows one friend row in a scrolling friend list and turns its clicks into events. Assigning Data
 * stores a FriendListItemData and redraws the labels, trophy grade, avatar, frame, online colour
 * and the send and receive button looks from it. Awake wires the three buttons once. Each click
 * handler re-checks the same flags RefreshUI used, so a button that looks unavailable only shows a
 * tip and raises no event. FriendListItemData adds a give flag, a receive state and a list type to
 * FriendBaseData; FriendModel sets these flags, and CanGive reads its shared remaining allowance.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;
using GameProto;
using Google.Protobuf;

public class FriendListItem : APWrapContentItem
{
    #region 公共变量

    public Transform animationTrans;

    public Button avatarButton;
    public Image avatarImage;
    public Image avatarFrameImage;

    public Text nameText;
    public TextMeshProUGUI levelText;

    public Image gradeImage;
    public TextMeshProUGUI gradeLevel;

    public TextMeshProUGUI trophyCount;

    public TextMeshProUGUI lastQuitTime;

    public Button sendButton;
    public Image sendImage;
    public TextMeshProUGUI sendText;

    public Button receiveButton;
    public Image receiveImage;
    public TextMeshProUGUI receiveText;

    #endregion

    #region 公共事件

    public event Action<FriendListItemData> Event_OnAvatarButtonClick;
    public event Action<FriendListItemData> Event_OnSendButtonClick;
    public event Action<FriendListItemData> Event_OnReceiveButtonClick;

    #endregion

    #region 公共属性

    /// <summary>
    /// Setting Data redraws at once, so the item needs a non-null value. Re-assigning the same
    /// object is how a changed flag gets shown again.
    /// </summary>
    public FriendListItemData Data
    {
        get { return data; }
        set
        {
            data = value;
            RefreshUI();
        }
    }

    #endregion

    #region 成员变量

    private FriendListItemData data;

    #endregion

    #region 系统函数

    /// <summary>
    /// Listeners are added once per instance. The handlers read the current data field, so a reused
    /// item only needs a new Data value.
    /// </summary>
    private void Awake()
    {
        avatarButton.onClick.AddListener(OnAvatarButtonClick);
        sendButton.onClick.AddListener(OnSendButtonClick);
        receiveButton.onClick.AddListener(OnReceiveButtonClick);
    }

    #endregion

    #region 成员函数

    private void RefreshUI()
    {
        nameText.text = data.BasicData.Name;
        levelText.text = data.ImportantData.Level.ToString();

        Sprite iconSprite = null;
        string iconLevel = string.Empty;
        // The trophy value drives both the number text and the grade sprite and label, which
        // GetPlunderGrade fills through its ref arguments.
        int trophyValue = (int)data.ImportantData.Trophy;
        GlobalVariable.GetPlunderGrade(trophyValue, ref iconSprite, ref iconLevel);
        trophyCount.text = trophyValue.ToString();
        gradeImage.sprite = iconSprite;
        gradeImage.SetNativeSize();
        gradeLevel.text = iconLevel;

        lastQuitTime.text = TimerMgr.GetTimeString((int)data.ImportantData.OfflineTime);

        // Zero OfflineTime is drawn in the online colour; any other value uses the offline colour.
        if (data.ImportantData.OfflineTime == 0)
            lastQuitTime.color = FriendUICtrl.Online_Color;
        else
            lastQuitTime.color = FriendUICtrl.Offline_Color;

        // Icon holds the avatar and the frame together: Key picks the avatar, with UrlIcon also
        // passed, and Value picks the frame.
        var avatarPair = GlobalVariable.DeserializeAvtarAndAvatarFrame((int)data.BasicData.Icon);
        avatarImage.sprite = GlobalVariable.GetAvatar(avatarPair.Key, data.BasicData.UrlIcon);
        avatarImage.SetNativeSize();

        avatarFrameImage.sprite = GlobalVariable.GetAvatarFrame(avatarPair.Value);
        avatarFrameImage.SetNativeSize();

        UIUtil.ApplyTexturePivotToImage(avatarFrameImage);

        #region Send

        //送出
        if (data.IsGiven)
        {
            // IsGiven is tested before CanGive, so a friend already given to keeps this text even
            // while allowance remains.
            sendText.text = L10NMgr.GetText(25400006);
            sendImage.color = FriendUICtrl.Button_NotClick_Color;
        }
        else if (data.CanGive)
        {
            sendText.text = L10NMgr.GetText(25400004);
            sendImage.color = FriendUICtrl.GiveButton_CanClick_Color;
        }
        else
        {
            // CanGive reads the shared FriendModel allowance, so once it reaches zero every row
            // not yet given to shows the default text in the not-clickable colour.
            sendText.text = L10NMgr.GetText(25400004);
            sendImage.color = FriendUICtrl.Button_NotClick_Color;
        }

        #endregion

        #region Receive

        //接受
        if (data.ReceiveStatus == FriendListItemData.FriendReceiveStatus.NotGiven)
        {
            // NotGiven and CanReceive share the same text and differ only in colour.
            receiveText.text = L10NMgr.GetText(25400003);
            receiveImage.color = FriendUICtrl.Button_NotClick_Color;
        }
        else if (data.ReceiveStatus == FriendListItemData.FriendReceiveStatus.Received)
        {
            receiveText.text = L10NMgr.GetText(25400005);
            receiveImage.color = FriendUICtrl.Button_NotClick_Color;
        }
        else if (data.ReceiveStatus == FriendListItemData.FriendReceiveStatus.CanReceive)
        {
            receiveText.text = L10NMgr.GetText(25400003);
            receiveImage.color = FriendUICtrl.ReceiveButton_CanClick_Color;
        }
        #endregion
    }

    /// <summary>
    /// 头像按钮
    /// </summary>
    private void OnAvatarButtonClick()
    {
        if (Event_OnAvatarButtonClick != null)
        {
            Event_OnAvatarButtonClick(data);
        }
    }

    /// <summary>
    /// 领取体力
    /// </summary>
    private void OnReceiveButtonClick()
    {
        // The same three states as in RefreshUI decide the action: the first two only show a tip,
        // and only CanReceive raises the event with this row's data.
        if (data.ReceiveStatus == FriendListItemData.FriendReceiveStatus.NotGiven)
        {
            AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(25400017));
        }
        else if (data.ReceiveStatus == FriendListItemData.FriendReceiveStatus.Received)
        {
            AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(25400005));
        }
        else if (data.ReceiveStatus == FriendListItemData.FriendReceiveStatus.CanReceive)
        {
            if (Event_OnReceiveButtonClick != null)
            {
                Event_OnReceiveButtonClick(data);
            }
        }
    }

    /// <summary>
    /// 赠送体力
    /// </summary>
    private void OnSendButtonClick()
    {
        //已赠送
        if (data.IsGiven)
        {
            // Follows the same branch order as the send part of RefreshUI, so what the button
            // shows and what a click does stay in step; only the CanGive case raises
            // Event_OnSendButtonClick.
            AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(25400006));
        }
        //可以送出
        else if (data.CanGive)
        {
            if (Event_OnSendButtonClick != null)
            {
                Event_OnSendButtonClick(data);
            }
        }
        //今日已赠送
        else
        {
            AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(30300064));
        }
    }

    #endregion
}

/// <summary>
/// Friend row data built from a server Friend_data. The two local fields start as false and
/// NotGiven, the enum's first value, until FriendModel applies the send and receive lists.
/// </summary>
public class FriendListItemData : FriendBaseData
{
    public enum DataTypeEnum
    {
        Friend,
        Search,
        Apply
    }

    public enum FriendReceiveStatus
    {
        NotGiven,
        CanReceive,
        Received
    }

    public FriendListItemData(Friend_data data) : base(data)
    {

    }

    public bool IsGiven
    {
        get { return isGiven; }
        set { isGiven = value; }
    }

    public bool CanGive
    {
        // Not stored per friend: it is true for every item while FriendModel.RemainingStrength is
        // above zero. For example, with a limit of 20 and a gift of 10 it becomes false after two
        // sends.
        get { return FriendModel.RemainingStrength > 0; }
    }

    public FriendReceiveStatus ReceiveStatus
    {
        get { return receiveStatus; }
        set { receiveStatus = value; }
    }

    public DataTypeEnum DataType
    {
        get { return dataType; }
    }

    private bool isGiven;
    private FriendReceiveStatus receiveStatus;
    private DataTypeEnum dataType;
}
