/*
 * Renders one entry in the friend request list and passes its avatar, accept and refuse clicks out
 * as events carrying the entry's data. Setting Data redraws the whole entry at once, so the list
 * only assigns data and subscribes to the events. Accept is passed on only while the friend list
 * is below its limit; otherwise a tip is shown instead.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class FriendApplyItem : APWrapContentItem
{
    #region 数据
    private FriendBaseData data;
    #endregion

    #region 组件

    public Transform animationTrans;

    public Button avatarButton;
    public Image avatarImage;
    public Image avatarFrameImage;

    //名称等级
    public Text nameText;
    public TextMeshProUGUI levelText;

    public Image plunderGradeImage;
    public TextMeshProUGUI plunderGradeText;
    public TextMeshProUGUI trophyCount;
    public TextMeshProUGUI lastQuitTime;
    //接收或拒绝
    public Button acceptButton;
    public Button refuseButton;

    //事件
    public event Action<FriendBaseData> Event_OnAvatarButtonClick;
    public event Action<FriendBaseData> Event_OnAcceptButtonClick;
    public event Action<FriendBaseData> Event_OnRefuseButtonClick;
    #endregion
    #region 属性

    public FriendBaseData Data
    {
        get { return data; }
        set
        {
            // Each assignment redraws, even when the same object is assigned again.
            data = value;
            RefreshUI();
        }
    }

    #endregion

    #region 方法

    private void Awake()
    {
        avatarButton.onClick.AddListener(OnAvatarButtonClick);
        acceptButton.onClick.AddListener(OnAcceptButtonClick);
        refuseButton.onClick.AddListener(OnRefuseButtonClick);
    }

    private void RefreshUI()
    {
        nameText.text = data.BasicData.Name;
        levelText.text = data.ImportantData.Level.ToString();

        int trophy = (int)data.ImportantData.Trophy;
        Sprite sprite = null;
        string des = string.Empty;
        // The trophy count picks the grade icon and description, returned through the two ref
        // arguments.
        GlobalVariable.GetPlunderGrade(trophy, ref sprite, ref des);

        trophyCount.text = trophy.ToString();
        plunderGradeImage.sprite = sprite;
        plunderGradeImage.SetNativeSize();
        plunderGradeText.text = des;

        // One icon number packs both choices: Key is the avatar index and Value the frame index;
        // the URL icon is passed alongside the avatar index.
        KeyValuePair<int, int> avatarIndexPair = GlobalVariable.DeserializeAvtarAndAvatarFrame((int)data.BasicData.Icon);
        avatarImage.sprite = GlobalVariable.GetAvatar(avatarIndexPair.Key, data.BasicData.UrlIcon);

        avatarImage.SetNativeSize();
        avatarFrameImage.sprite = GlobalVariable.GetAvatarFrame(avatarIndexPair.Value);
        avatarFrameImage.SetNativeSize();
        UIUtil.ApplyTexturePivotToImage(avatarFrameImage);

        lastQuitTime.text = TimerMgr.GetTimeString((int)data.ImportantData.OfflineTime);
        // An offline time of 0 is shown in the online color, any other value in the offline color.
        lastQuitTime.color = data.ImportantData.OfflineTime == 0 ? FriendUICtrl.Online_Color : FriendUICtrl.Offline_Color;
    }

    private void OnAvatarButtonClick()
    {
        // Null checks let clicks pass silently when nothing has subscribed.
        if (Event_OnAvatarButtonClick != null)
        {
            Event_OnAvatarButtonClick(data);
        }
    }

    private void OnRefuseButtonClick()
    {
        if (Event_OnRefuseButtonClick != null)
        {
            Event_OnRefuseButtonClick(data);
        }
    }

    private void OnAcceptButtonClick()
    {
        // At the limit, e.g. 50 friends with FriendLimit 50, accept shows a tip instead of raising
        // the event.
        if (FriendModel.FriendList.Count < FriendModel.FriendLimit)
        {
            if (Event_OnAcceptButtonClick != null)
            {
                Event_OnAcceptButtonClick(data);
            }
        }
        else
        {
            AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(25100011));
        }
    }

    #endregion
}
