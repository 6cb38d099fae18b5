/*
 * Fills the player profile tab with name, level and experience, league, trophies, avatar, and one
 * of two monster lineups, and routes its buttons to other screens. Awake subscribes to the
 * player's name-change event and to each monster slot's click; OnDestroy removes the name
 * subscription. Initialize must then run once to record the tab sibling order, localize labels and
 * attach button listeners. ShowUI reads everything fresh from PlayerModel, LeagueModel and
 * PlunderUIModel and opens the plunder lineup. Avatar clicks are not handled here but passed on
 * through Event_OnAvatarButtonClick.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class UserInfor_UserInfor : MonoBehaviour
{
    public event Action Event_OnAvatarButtonClick;
    /// <summary>
    /// Shown as the league name when the player has no league data.
    /// </summary>
    public const string Default_League_Name = "----";
    public Button avatarButton;
    public Image avatarImage;
    public Image avatarFrameImage;
    public Button changeAvatarButton;
    public Text userName;
    public Button changeNameButton;
    public TextMeshProUGUI levelText;
    public APSlider expSlider;
    public TextMeshProUGUI expText;
    public Image leagueIcon;
    public Text leagueName;
    public TextMeshProUGUI trophyCount;
    public Button defensiveButton;
    public Image defensiveImage;
    public TextMeshProUGUI defensiveLabel;
    public Button plunderButton;
    public Image plunderImage;
    public TextMeshProUGUI plunderLabel;
    public Button settingButton;
    public List<MonsterInfo> monsterItemList;
    public TextMeshProUGUI totalPower;
    public Button confirmButton;
    public TextMeshProUGUI confirmText;
    public Transform content;
    public Transform defensive;
    public Transform plunder;
    /// <summary>
    /// Captured in Initialize; RefreshLabel restores them before moving the active tab.
    /// </summary>
    private int defensiveSiblingIndex;
    private int plunderSiblingIndex;
    private int contentSiblingIndex;

    void Awake()
    {
        PlayerModel.Data.Event_UserNameChange += EventUserNameChange;
        
        foreach (var item in monsterItemList)
        {
            item.Event_OnSelfMonsterClick += Response_OnMonsterClick;
        }
    }

    void EventUserNameChange(string name)
    {
        // The passed name is ignored and the value is reread from PlayerModel.
        userName.text = PlayerModel.Data.UserName;
    }

    void OnDestroy()
    {
        // Unsubscribes from the model so a destroyed panel no longer receives name changes.
        PlayerModel.Data.Event_UserNameChange -= EventUserNameChange;
    }
    public void Initialize()
    {
        defensiveSiblingIndex = defensive.GetSiblingIndex();
        plunderSiblingIndex = plunder.GetSiblingIndex();
        contentSiblingIndex = content.GetSiblingIndex();
        
        defensiveLabel.text = L10NMgr.GetText(27500003);
        plunderLabel.text = L10NMgr.GetText(27500002);
        confirmText.text = L10NMgr.GetText(27500004);

        avatarButton.onClick.AddListener(OnAvatarButtonClick);
        changeAvatarButton.onClick.AddListener(OnChangeAvatarButtonClick);
        changeNameButton.onClick.AddListener(OnChangeNameButtonClick);
        defensiveButton.onClick.AddListener(OnDefensiveButtonClick);
        plunderButton.onClick.AddListener(OnPlunderButtonClick);
        settingButton.onClick.AddListener(OnSettingButtonClick);
        confirmButton.onClick.AddListener(OnConfirmButtonClick);
    }

    #region refreshUI
    private void RefreshUserInfo()
    {
        userName.text = PlayerModel.Data.UserName;
        levelText.text = "Lv." + PlayerModel.Data.Level.ToString();
        int maxExp = TableDataMgr.GetSingleRoleExpData(PlayerModel.Data.Level).exp;
        // The maximum is the table's exp for the current level; for example, 250 of 1000 gives
        // 0.25. Both numbers go through GlobalVariable.IntToString for the label.
        expSlider.Value = (float)PlayerModel.Data.CurrentExp / maxExp;
        expText.text = string.Format("{0}/{1}", GlobalVariable.IntToString(PlayerModel.Data.CurrentExp), GlobalVariable.IntToString(maxExp));
        // With no league data the icon ID is uint.MaxValue, which the unchecked cast to int turns
        // into -1 before GetLeagueIcon receives it.
        int leagueIconId = (int)(LeagueModel.MyLeagueAllData != null ? LeagueModel.MyLeagueAllData.baseData.AllianceIcon : uint.MaxValue);
        leagueIcon.sprite = LeagueModel.GetLeagueIcon(leagueIconId);
        leagueName.text = LeagueModel.MyLeagueAllData != null ? LeagueModel.MyLeagueAllData.baseData.AllianceName : Default_League_Name;
        trophyCount.text = PlayerModel.Data.TrophyCount.ToString();

        avatarImage.sprite = GlobalVariable.GetAvatar(PlayerModel.Data.AvatarID, PlayerModel.Data.AvatarUrl);
        avatarImage.SetNativeSize();

        avatarFrameImage.sprite = GlobalVariable.GetAvatarFrame(PlayerModel.Data.AvatarBoxID);
        avatarFrameImage.SetNativeSize();
        UIUtil.ApplyTexturePivotToImage(avatarFrameImage);
    }

    private void RefreshBattleInfo(bool isShowDefend)
    {
        RefreshLabel(isShowDefend);
        RefreshBattle(isShowDefend);
    }

    private void RefreshLabel(bool isShowDefend)
    {
       // Same tab scheme as the avatar panel: restore the captured order, then move the active tab
       // to the content panel's captured index, so it is drawn after the panel when the tabs come
       // first.
       defensive.SetSiblingIndex(defensiveSiblingIndex);
       plunder.SetSiblingIndex(plunderSiblingIndex);
       content.SetSiblingIndex(contentSiblingIndex);
       if (isShowDefend)
       {
           defensiveImage.sprite = UGUISpriteAtlasMgr.LoadSprite("tab_button_active", string.Empty);
           plunderImage.sprite = UGUISpriteAtlasMgr.LoadSprite("tab_button_inactive", string.Empty);
           defensive.SetSiblingIndex(contentSiblingIndex);
       }
       else
       {
           plunderImage.sprite = UGUISpriteAtlasMgr.LoadSprite("tab_button_active", string.Empty);
           defensiveImage.sprite = UGUISpriteAtlasMgr.LoadSprite("tab_button_inactive", string.Empty);
           plunder.SetSiblingIndex(contentSiblingIndex);
       }
    }

    private void RefreshBattle(bool isShowDefend)
    {
        // true shows the defensive lineup; false shows the battle lineup used for plunder.
        if (isShowDefend)
        {
            RefreshMonsterInfo(PlunderUIModel.defensiveLineUpList);
        }
        else
        {
             RefreshMonsterInfo(PlunderUIModel.battleLineUpList);
        }
    }

    private void RefreshMonsterInfo(PlunderLineUpData[] dataArray)
    {
        int totalPowerCount = 0;
        // The loop runs over the slot list, so each lineup array must hold at least that many
        // entries. A null entry clears its slot and adds nothing; for example, powers 1200 and 800
        // with one empty slot total 2000.
        for (int i = 0; i < monsterItemList.Count; i++)
        {
            if (dataArray[i] != null)
            {
                monsterItemList[i].RefreshOtherUI(dataArray[i]);
                totalPowerCount += GlobalVariable.GetSelfMonsterCombatPowerMessage(dataArray[i].objectdata.id).fightingValue;
            }
            else
            {
                monsterItemList[i].RefreshOtherUI(null);
            }
        }
        UIUtil.ToText(totalPower, totalPowerCount);
    }
    #endregion
    public void ShowUI()
    {
        RefreshUserInfo();
        // The profile always opens on the plunder tab.
        RefreshBattleInfo(false);
    }

    private void OnAvatarButtonClick()
    {
        AvatarButtonEvent();
    }

    private void OnChangeAvatarButtonClick()
    {
        AvatarButtonEvent();
    }

    private void OnChangeNameButtonClick()
    {
        // While rename uses remain, the rename screen opens; at zero the introduction screen opens
        // instead.
        if(PlayerModel.Data.ChangeNameCount > 0)
        {
            UIMgr.ShowUI("ModifyNameUI");
        }
        else
        {
            UIMgr.ShowUI("ModifyNameIntroduceUI");
        }
    }

    private void OnDefensiveButtonClick()
    {
        RefreshBattleInfo(true);
    }

    private void OnPlunderButtonClick()
    {
        RefreshBattleInfo(false);
    }

    private void OnSettingButtonClick()
    {
        UIMgr.ShowUI("SettingUI");
    }

    private void OnConfirmButtonClick()
    {
        UIMgr.HideUI("UserInforUI");
    }


    private void Response_OnMonsterClick(PlunderLineUpData data)
    {
        // Opens the handbook on the clicked monster's unique ID.
        UIMgr.ShowUI("MonsterHandbookUI", data.monsterOnlyId);
    }

    private void AvatarButtonEvent()
    {
        if(Event_OnAvatarButtonClick!=null)
        {
            Event_OnAvatarButtonClick();
        }
    }
}
