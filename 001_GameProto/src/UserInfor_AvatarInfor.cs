/*
 * Lets the player choose a new avatar and avatar frame, preview each one's unlock state and send
 * the choice to the server. Initialize must run once first: it records the sibling order of the
 * two tab labels and the list panel, sets up both recycling lists, and wires the buttons and
 * captions. ShowUI then resets the selection to the player's saved avatar and frame and opens the
 * avatar tab. Item clicks come back through Response_ClickAvatar and Response_ClickAvatarFrame,
 * which move the selected flag in UserInforModel, refresh the preview and redraw the list. The
 * confirm button reads both selected fields to decide what to send or which tip to show.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Universal.UIAnimation;

public class UserInfor_AvatarInfor : MonoBehaviour
{
    public Button backButton;
    public Button closeButton;
    public Button avatarButton;
    public TextMeshProUGUI avatarLabelText;
    public Button avatarFrameButton;
    public TextMeshProUGUI avatarFrameLabelText;
    public APWrapContent headWrapContent;
    public APWrapContent frameWrapContent;
    public Button confirmButton;
    public Image confirmImage;
    public TextMeshProUGUI confirmText;
    public TextMeshProUGUI previewText;
    public TextMeshProUGUI headText;
    public TextMeshProUGUI frameText;
    public Image avatarFrame;
    public Image avatar;
    public TextMeshProUGUI unlockDescribe;
    public APSlider unlockSlider;
    public TextMeshProUGUI unlockProgress;
    public Image avatarImage;
    public Image avatarFrameImage;
    public Transform content;
    public Transform avatarLabel;
    public Transform avatarFrameLabel;

    /// <summary>
    /// Captured once in Initialize; RefreshLabel restores from these before reordering, so repeated
    /// tab switches always start from the same layout.
    /// </summary>
    private int avatarSiblingIndex;
    private int frameSiblingIndex;
    private int contentSiblingIndex;

    public event Action Event_OnBackButtonClick;
    /// <summary>
    /// Current picks are null until ResetSelectAvatar runs in ShowUI, and the click, confirm and
    /// refresh code reads their fields without a null check, so ShowUI must run before any of them.
    /// </summary>
    private AvatarData selectedAvatar;
    private AvatarData selectedFrame;

    public void Initialize()
    {
        avatarSiblingIndex = avatarLabel.GetSiblingIndex();
        frameSiblingIndex = avatarFrameLabel.GetSiblingIndex();
        contentSiblingIndex = content.GetSiblingIndex();

        headWrapContent.InitializeWrapContent();
        // Each list raises the create event once per pooled item, where the click handler is
        // attached, and the refresh event whenever an item is rebound to a new index.
        headWrapContent.Event_OnCreateWrapContentItem += Response_AvatarWrapContentCreate;
        headWrapContent.Event_OnRefreshWrapContentItem += Response_AvatarWrapContentRefresh;

        frameWrapContent.InitializeWrapContent();
        frameWrapContent.Event_OnCreateWrapContentItem += Response_AvatarFrameWrapContentCreate;
        frameWrapContent.Event_OnRefreshWrapContentItem += Response_AvatarFrameWrapContentRefresh;

        avatarButton.onClick.AddListener(OnAvatarButtonClick);
        avatarFrameButton.onClick.AddListener(OnAvatarFrameButtonClick);
        confirmButton.onClick.AddListener(OnConfirmButtonClick);
        closeButton.onClick.AddListener(OnCloseButtonClick);
        backButton.onClick.AddListener(OnBackButtonClick);

        confirmText.text = L10NMgr.GetText(27500004);
        previewText.text = L10NMgr.GetText(27600003);
        headText.text = L10NMgr.GetText(27600001);
        frameText.text = L10NMgr.GetText(27600002);
    }

    public void ShowUI()
    {
        transform.PlayUIAnimation(UIAnimationEnum.Appear).SetMaskEnable(false);

        // The reset must come before RefreshPreview, because the preview ends in
        // RefreshConfirmButton, which reads both selected fields.
        ResetSelectAvatar();
        RefreshPreview(selectedAvatar);
        RefreshRightUI(true);

        // The saved avatar is shown through GlobalVariable.GetAvatar, which also takes the
        // player's avatar URL, whereas item clicks load from the atlas by ID only.
        avatar.sprite = GlobalVariable.GetAvatar(PlayerModel.Data.AvatarID, PlayerModel.Data.AvatarUrl);
        avatar.SetNativeSize();

        avatarFrame.sprite = GlobalVariable.GetAvatarFrame(PlayerModel.Data.AvatarBoxID);
        avatarFrame.SetNativeSize();
        UIUtil.ApplyTexturePivotToImage(avatarFrame);
    }

    #region WrapContent

    private void Response_AvatarWrapContentCreate(GameObject go)
    {
        go.GetComponent<AvatarItem>().Event_OnAvatarClick += Response_ClickAvatar;
    }
    private void Response_AvatarWrapContentRefresh(GameObject go, int index)
    {
        // The index from the wrap content is used directly in headList, so the count passed to
        // RefreshWrapContent must match the list length.
        go.GetComponent<AvatarItem>().Data = UserInforModel.headList[index];
    }

    private void Response_AvatarFrameWrapContentCreate(GameObject go)
    {
        go.GetComponent<AvatarFrameItem>().Event_OnAvatarFrameClick += Response_ClickAvatarFrame;
    }
    private void Response_AvatarFrameWrapContentRefresh(GameObject go, int index)
    {
        go.GetComponent<AvatarFrameItem>().Data = UserInforModel.frameList[index];
    }
    #endregion
    #region AvatarResponse
    private void Response_ClickAvatar(AvatarData data)
    {
        // The old entry's flag is cleared before the new one's is set, so only one avatar stays
        // marked. Clicking the already selected avatar clears and then re-marks the same ID.
        UserInforModel.SelecteAvatar(selectedAvatar.ID, false);
        selectedAvatar = data;
        UserInforModel.SelecteAvatar(selectedAvatar.ID, true);
        RefreshPreview(data);
        // The atlas sprite name is built from the ID; for example, ID 12 gives "avatar_12".
        avatar.sprite = UGUISpriteAtlasMgr.LoadSprite(string.Format("avatar_{0}", data.ID), string.Empty);
        avatar.SetNativeSize();
        // Redraws the avatar list so its items pick up the moved selected flag.
        RefreshWrapContent(true);
    }

    private void Response_ClickAvatarFrame(AvatarData data)
    {
        // This follows the same pattern as the avatar handler, against the frame list and the
        // "avatar_frame_{ID}" sprite. The pivot helper runs after SetNativeSize, as in ShowUI.
        UserInforModel.SelecteFrame(selectedFrame.ID, false);
        selectedFrame = data;
        UserInforModel.SelecteFrame(selectedFrame.ID, true);
        RefreshPreview(data);
        avatarFrame.sprite = UGUISpriteAtlasMgr.LoadSprite(string.Format("avatar_frame_{0}", data.ID), string.Empty);
        avatarFrame.SetNativeSize();
        UIUtil.ApplyTexturePivotToImage(avatarFrame);
        RefreshWrapContent(false);
    }

    #endregion
    #region RightUIButtonResponse

    private void OnAvatarButtonClick()
    {
        RefreshRightUI(true);
    }

    private void OnAvatarFrameButtonClick()
    {
        RefreshRightUI(false);
    }
    #endregion
    #region ConfirmButtonResponse
    private void OnConfirmButtonClick()
    {
        // Both picks must be unlocked. The confirm colour only signals this and the button is
        // never disabled, so the locked cases are handled here with tips.
        if (selectedAvatar.IsUnlocked && selectedFrame.IsUnlocked)
        {
            // The server message is queued only when ChangeAvatarOrAvatarFrame returns true, but
            // the success tip below is shown in both cases.
            if (PlayerModel.ChangeAvatarOrAvatarFrame(selectedAvatar.ID, selectedFrame.ID))
            {
                GameProto.Modify_base_info_event protoData = new GameProto.Modify_base_info_event();
                protoData.Icon = (uint)PlayerModel.Data.AvatarAndAvatarBox;
                NetMgr.CacheSend(NetAPIDef.eCTS_GAMESER_MODIFY_BASE_INFO, protoData);
            }

            AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(27600017));
        }
        else if (!selectedAvatar.IsUnlocked)
        {
            // The avatar check comes first, so when both picks are locked the avatar message is
            // the one shown.
            AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(27600015));
        }
        else
        {
            AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(27600016));
        }
    }

    #endregion
    #region Button

    private void OnCloseButtonClick()
    {
        UIMgr.HideUI("UserInforUI");
    }
    private void ResetSelectAvatar()
    {
        // On the first ShowUI both fields are null and only the lookups below run. On later opens,
        // marks left by unconfirmed clicks are cleared and the saved IDs are marked again.
        if (selectedAvatar != null)
        {
            UserInforModel.SelecteAvatar(selectedAvatar.ID, false);
            UserInforModel.SelecteAvatar(PlayerModel.Data.AvatarID, true);
        }
        if (selectedFrame != null)
        {
            UserInforModel.SelecteFrame(selectedFrame.ID, false);
            UserInforModel.SelecteFrame(PlayerModel.Data.AvatarBoxID, true);
        }
        selectedAvatar = UserInforModel.GetOneAvatarData(PlayerModel.Data.AvatarID);
        selectedFrame = UserInforModel.GetOneFrameData(PlayerModel.Data.AvatarBoxID);
    }
    private void OnBackButtonClick()
    {
        // The event is raised only when a listener is attached; with none, the back button does
        // nothing.
        if(Event_OnBackButtonClick != null)
        {
            Event_OnBackButtonClick();
        }
    }

    #endregion
    #region Refresh
    private void RefreshRightUI(bool isShowAvatar)
    {
        RefreshLabel(isShowAvatar);
        RefreshWrapContent(isShowAvatar);
    }

    private void RefreshLabel(bool isShowAvatar)
    {
        // The captured order is restored first, then the active tab moves to the list panel's
        // captured index. When the tabs come before the panel, this shifts the panel one place
        // earlier and draws the active tab after it, and so over it.
        avatarFrameLabel.SetSiblingIndex(avatarSiblingIndex);
        avatarLabel.SetSiblingIndex(frameSiblingIndex);
        content.SetSiblingIndex(contentSiblingIndex);
        if (isShowAvatar)
        {
            avatarImage.sprite = UGUISpriteAtlasMgr.LoadSprite("tab_button_active", string.Empty);
            avatarFrameImage.sprite = UGUISpriteAtlasMgr.LoadSprite("tab_button_inactive", string.Empty);
            avatarLabel.SetSiblingIndex(contentSiblingIndex);
        }
        else
        {
            avatarImage.sprite = UGUISpriteAtlasMgr.LoadSprite("tab_button_inactive", string.Empty);
            avatarFrameImage.sprite = UGUISpriteAtlasMgr.LoadSprite("tab_button_active", string.Empty);
            avatarFrameLabel.SetSiblingIndex(contentSiblingIndex);
        }
    }

    private void RefreshWrapContent(bool isShowAvatar)
    {
        // Only one list is active at a time. The hidden one is not refreshed, so its items rebind
        // when its tab is next shown.
        headWrapContent.gameObject.SetActive(isShowAvatar);
        frameWrapContent.gameObject.SetActive(!isShowAvatar);
        if (isShowAvatar)
        {
            headWrapContent.RefreshWrapContent(UserInforModel.headList.Count, false);
        }
        else
        {
            frameWrapContent.RefreshWrapContent(UserInforModel.frameList.Count, false);
        }
    }

    private void RefreshPreview(AvatarData data)
    {
        unlockSlider.gameObject.SetActive(!data.IsUnlocked);
        // The unlock description depends on the type. Default hides it. BuildingLevel fills the
        // text with the localized building name looked up by TargteID. CustomLeague and
        // HightLeagueLevel use the text as is. Any other type fills in the TargteID number itself.
        if(data.UnlockType == (int)Universal.AvatarType.Default)
        {
            unlockDescribe.gameObject.SetActive(false);
        }
        else
        {
            unlockDescribe.gameObject.SetActive(true);

            if (data.UnlockType == (int)Universal.AvatarType.BuildingLevel)
            {
                string buildingName = L10NMgr.GetText(TableDataMgr.GetSingleMapObjectData(data.TargteID).name);
                unlockDescribe.text = string.Format(L10NMgr.GetText(data.DescribeID), buildingName);
            }
            else if (data.UnlockType == (int)Universal.AvatarType.CustomLeague || data.UnlockType == (int)Universal.AvatarType.HightLeagueLevel)
            {
                unlockDescribe.text = L10NMgr.GetText(data.DescribeID);
            }
            else
            {
                unlockDescribe.text = string.Format(L10NMgr.GetText(data.DescribeID), data.TargteID);
            }
        }

        if(!data.IsUnlocked)
        {
            // Float division gives the fill; for example, CurrentCount 3 and NeedCount 10 give 0.3
            // and the label "3/10".
            unlockSlider.Value = (float)data.CurrentCount / (float)data.NeedCount;
            unlockProgress.text = data.CurrentCount + "/" + data.NeedCount;
        }
        // The confirm colour depends on both selections, not only the previewed data, so it is
        // refreshed whenever either pick changes.
        RefreshConfirmButton();
    }


    private void RefreshConfirmButton()
    {
        if (selectedAvatar.IsUnlocked && selectedFrame.IsUnlocked)
        {
            confirmImage.color = FriendUICtrl.Button_CanClick_Color;
        }
        else
        {
            confirmImage.color = FriendUICtrl.Button_NotClick_Color;
        }
    }
    #endregion
}
