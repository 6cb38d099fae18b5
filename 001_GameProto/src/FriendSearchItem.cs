/*
 * Shows one player from a friend search and offers an add-friend button. Assigning Data redraws
 * the name, level, trophy grade, avatar and frame, online colour and button state; Awake wires the
 * two buttons once. The button's look and its click follow the same order of checks, IsFriend then
 * IsSend, and only a row that is neither raises Event_OnAddFriendButtonClick. FriendSearchItemData
 * carries these two flags on top of FriendBaseData; FriendModel sets them when it builds search
 * results and after a successful application.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;
using GameProto;
using Google.Protobuf;

public class FriendSearchItem : APWrapContentItem
{
    #region 公共变量

    public Button avatarButton;
    public Image avatarImage;
    public Image avatarFrameImage;

    public Text nameText;
    public TextMeshProUGUI levelText;

    public Image plunderGradeImage;
    public TextMeshProUGUI plunderGradeText;

    public TextMeshProUGUI trophyCount;

    public TextMeshProUGUI lastQuitTime;

    public Button addFriendButton;
    public Image addFriendImage;
    public TextMeshProUGUI buttonText;

    #endregion

    #region 公共事件

    public event Action<FriendSearchItemData> Event_OnAddFriendButtonClick;
    public event Action<FriendSearchItemData> Event_OnAvatarButtonClick;

    #endregion

    #region 公共属性

    /// <summary>
    /// Setting Data runs RefreshUI, which reads the data at once, so the value must not be null.
    /// </summary>
    public FriendSearchItemData Data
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

    private FriendSearchItemData data;

    #endregion

    #region 系统函数

    private void Awake()
    {
        addFriendButton.onClick.AddListener(OnAddFriendButtonClick);
        avatarButton.onClick.AddListener(OnAvatarButtonClick);
    }

    #endregion

    #region 成员函数

    private void RefreshUI()
    {
        nameText.text = data.BasicData.Name;
        levelText.text = data.ImportantData.Level.ToString();

        Sprite iconSprite = null;
        string iconLevel = string.Empty;
        int trophyValue = (int)data.ImportantData.Trophy;
        GlobalVariable.GetPlunderGrade(trophyValue, ref iconSprite, ref iconLevel);
        trophyCount.text = trophyValue.ToString();
        plunderGradeImage.sprite = iconSprite;
        plunderGradeImage.SetNativeSize();
        plunderGradeText.text = iconLevel;

        var avatarPair = GlobalVariable.DeserializeAvtarAndAvatarFrame((int)data.BasicData.Icon);
        avatarImage.sprite = GlobalVariable.GetAvatar(avatarPair.Key, data.BasicData.UrlIcon);
        avatarImage.SetNativeSize();

        avatarFrameImage.sprite = GlobalVariable.GetAvatarFrame(avatarPair.Value);
        avatarFrameImage.SetNativeSize();

        // Zero OfflineTime is drawn in the online colour, any other value in the offline colour,
        // as in the friend row.
        lastQuitTime.text = TimerMgr.GetTimeString((int)data.ImportantData.OfflineTime);

        if (data.ImportantData.OfflineTime == 0)
            lastQuitTime.color = FriendUICtrl.Online_Color;
        else
            lastQuitTime.color = FriendUICtrl.Offline_Color;

        UIUtil.ApplyTexturePivotToImage(avatarFrameImage);

        // IsFriend is checked before IsSend, so a row that is both shows the friend state.
        if (data.IsFriend)
        {
            addFriendImage.color = FriendUICtrl.Button_NotClick_Color;
            buttonText.text = L10NMgr.GetText(25300004);
        }
        else if (data.IsSend)
        {
            addFriendImage.color = FriendUICtrl.Button_NotClick_Color;
            buttonText.text = L10NMgr.GetText(25300005);
        }
        else
        {
            addFriendImage.color = FriendUICtrl.Button_CanClick_Color;
            buttonText.text = L10NMgr.GetText(25300003);
        }
    }

    private void OnAddFriendButtonClick()
    {
        // A row that is already a friend or already applied to only shows a tip with the same text
        // as its button; the event fires only in the last branch.
        if (data.IsFriend)
        {
            AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(25300004));
        }
        else if (data.IsSend)
        {
            AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(25300005));
        }
        else
        {
            if (Event_OnAddFriendButtonClick != null)
            {
                Event_OnAddFriendButtonClick(data);
            }
        }
    }

    private void OnAvatarButtonClick()
    {
        if (Event_OnAvatarButtonClick != null)
        {
            Event_OnAvatarButtonClick(data);
        }
    }

    #endregion
}

/// <summary>
/// isSend starts false and is set by CallBack_SendApply in FriendModel once an application
/// succeeds.
/// </summary>
public class FriendSearchItemData : FriendBaseData
{
    private bool isFriend;
    private bool isSend;

    /// <summary>
    /// This constructor leaves isFriend false; FindPlayer uses the two-argument constructor to set
    /// it from friendDic.
    /// </summary>
    public FriendSearchItemData(Friend_data data)
        : base(data)
    {

    }

    public FriendSearchItemData(Friend_data data, bool isFriend)
        : base(data)
    {
        this.isFriend = isFriend;
    }

    public bool IsFriend
    {
        get { return isFriend; }
        set { isFriend = value; }
    }

    public bool IsSend
    {
        get { return isSend; }
        set { isSend = value; }
    }
}
