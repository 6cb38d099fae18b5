/*
 * Shows one alliance member as a row of the member list and reports taps on it. The owning list
 * sets BaseData and then UserData, and the UserData setter redraws the row through Refresh for any
 * non-null value. Refresh reads BaseData for the alliance icon and the leader badge, so BaseData
 * has to be set first. A tap on the detail button raises Event_ShowButtonPanel with the tap's
 * world position, the member, the row's inherited index and its transform.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using GameProto;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UserInfoItem : APWrapContentItem
{
    public    Material                                         onLine;
    public    Material                                         offLine;
    private   Alliance_user_data                               userData;
    private   Alliance_base_data                               baseData;
    public    Image                                            headIcon;
    public    Image                                            avatorImage;
    public    Text                                             userName;
    public    TextMeshProUGUI                                  level;
    public    TextMeshProUGUI                                  trophyText;
    public    Image                                            leagueIcon;
    public    TextMeshProUGUI                                  contribution;
    public    TextMeshProUGUI                                  onlineText;
    public    Button                                           ShowInfoDetailBtn;
    public    Image                                            vipImage;
    public    TextMeshProUGUI                                  memeber;
    public    Image                                            trophyIcon;
    public    TextMeshProUGUI                                  trophyLevel;
    public    Image                                            selfbg; 
    public event Action<Vector3, Alliance_user_data, int, Transform> Event_ShowButtonPanel;

    public Alliance_user_data UserData
    {
        get => userData;
        set
        {
            userData = value;
            // Assigning null stores it but leaves the previous member's text and images showing.
            if (value != null)
            {
                Refresh();
            }
        }
    }

    public Alliance_base_data BaseData
    {
        get => baseData;
        set => baseData = value;
    }
    // Use this for initialization
    void Awake()
    {
        ShowInfoDetailBtn.onClick.AddListener(ShowUserRelation);
    }

    public void Refresh()
    {
        // The packed Icon value splits into an avatar key and a frame value; the avatar also takes
        // the member's UrlIcon.
        var avatarPair = GlobalVariable.DeserializeAvtarAndAvatarFrame((int) UserData.Player.Icon);
        headIcon.sprite   = GlobalVariable.GetAvatar(avatarPair.Key, UserData.Player.UrlIcon);
        avatorImage.sprite = GlobalVariable.GetAvatarFrame(avatarPair.Value);
        headIcon.SetNativeSize();
        avatorImage.SetNativeSize();
        UIUtil.ApplyTexturePivotToImage(avatorImage);
        if (UserData.Player.Name == null)
        {
            userName.text = UserData.Player.Name;
        }
        else
        {
            userName.text = UserData.Player.Name;
        }
        // Clamping between 0 and the level itself keeps a non-negative level unchanged and turns a
        // negative one into 0, so 12 shows as LV.12.
        level.text     = "LV." + Mathf.Clamp(UserData.Essential.Level, 0, UserData.Essential.Level);
        // The player's own row shows PlayerModel's trophy count, while the grade below uses the
        // member record's Trophy for every row.
        if(UserData.UserId == PlayerModel.Data.UserID)
        {
            trophyText.text = PlayerModel.Data.TrophyCount.ToString();
        }
        else
        {
            trophyText.text = UserData.Essential.Trophy.ToString();
        }
        Sprite iconSprite = null;
        string tmp = string.Empty;
        GlobalVariable.GetPlunderGrade((int) UserData.Essential.Trophy, ref iconSprite, ref tmp);
        trophyLevel.text = tmp;
        trophyIcon.sprite = iconSprite;
        leagueIcon.sprite = LeagueModel.GetLeagueIcon((int) BaseData.AllianceIcon);
        int contributionCount = 0;
        foreach (var data in UserData.DonateList.List)
        {
            contributionCount += (int) data.Count;
        }

        // Thousands and millions are cut by integer division, not rounded: 999 shows 999, 1500
        // shows 1K and 2500000 shows 2M.
        if (contributionCount < 1000)
        {
            contribution.text = contributionCount.ToString();
        }
        else if (contributionCount < 1000000)
        {
            contribution.text = contributionCount / 1000 + "K";
        }
        else
        {
            contribution.text = contributionCount / 1000000 + "M";
        }

        // A zero offline time only changes the colour tag; both texts come from
        // TimerMgr.GetTimeString.
        if ((int) UserData.Essential.OfflineTime == 0)
        {
            onlineText.text              = string.Format("<color=#914477FF>{0}</color>",TimerMgr.GetTimeString((int) UserData.Essential.OfflineTime));
            onlineText.fontMaterial      = offLine;
        }
        else
        {
            onlineText.text              = string.Format("<color=#7D5526FF>{0}</color>", TimerMgr.GetTimeString((int)UserData.Essential.OfflineTime));
            onlineText.fontMaterial      = offLine;
        }

        // The VIP sprite is assigned even at level 0, where the image is simply disabled.
        vipImage.enabled = (long) UserData.Player.VipLevel != 0;
        vipImage.sprite  = GlobalVariable.GetVipSprite((int) UserData.Player.VipLevel);
        // BaseData must be set by now, since its LeaderId decides between the leader label and the
        // member label.
        if (baseData.LeaderId == UserData.UserId)
        {
            memeber.text = L10NMgr.GetText(25500019);
            memeber.GetComponent<Graphic>().color = new Color(227/255f,148/255f,74/255f,1);
        }
        else
        {
            memeber.text = L10NMgr.GetText(25500020);
            memeber.GetComponent<Graphic>().color = new Color(148/255f,163/255f,182/255f,1);
        }
        selfbg.enabled = UserData.UserId == PlayerModel.Data.UserID;
    }

    public void ShowUserRelation()
    {
        // The popup is requested only when a handler is attached, LeagueModel.LeaguePlayer is true
        // and the row is not LoginUIModel's account. The tap position is the mouse position
        // converted through the UI camera, with z set to 0.
        if (Event_ShowButtonPanel != null && LeagueModel.LeaguePlayer && UserData.UserId != LoginUIModel.UserAccount.userID)
        {
            var pos = CameraGestureMgr.Instance.uiCamera.ScreenToWorldPoint(Input.mousePosition);
            pos.z = 0;
            Event_ShowButtonPanel(pos, UserData, index, transform);
        }
    }
}
