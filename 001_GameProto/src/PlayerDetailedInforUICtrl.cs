/*
 * Fills a profile panel from a Get_more_info_response and plays the appear animation when the
 * panel is shown. ShowUI must be called once the panel is open. It keeps the response so that the
 * delete button can pass it on to DeleteFriendConfirmUI. Parts missing from the response show as
 * blank fields rather than failing.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using GameProto;
using Universal.UIAnimation;

/// <summary>
/// Another player's profile from a Get_more_info_response: avatar, name, level, VIP, trophies and
/// league. Opened from the friend list it also offers to delete the friend.
/// </summary>
public class PlayerDetailedInforUICtrl : UIBase
{
    public Transform backGround;
    public Image avatarImage;
    public Image avatarFrameImage;
    public Text nameText;
    public TextMeshProUGUI levelText;
    public Image vipIcon;
    public TextMeshProUGUI trophyText;
    public Text leagueNameText;
    public Button deleteFriendButton;
    public Button closeButton;

    private Get_more_info_response data;

    public override void OnCreate()
    {
        deleteFriendButton.onClick.AddListener(OnDeleteFriendButtonClick);
        closeButton.onClick.AddListener(OnCloseButtonClick);
    }

    public override void OnShow()
    {
        backGround.PlayUIAnimation(UIAnimationEnum.Appear);
    }

    public void ShowUI(Get_more_info_response data, bool showDel)
    {
        this.data = data;
        // A response without Player falls back to an empty Player_data, so the lines below read
        // default values instead of throwing.
        Player_data player = data.Player ?? new Player_data();
        // Icon packs the avatar and the frame together: the pair's Key names the avatar sprite and
        // its Value names the frame sprite.
        var avatarFrame = GlobalVariable.DeserializeAvtarAndAvatarFrame((int)player.Icon);
        avatarImage.sprite = UGUISpriteAtlasMgr.LoadSprite(string.Format("avatar_{0}", avatarFrame.Key));
        avatarFrameImage.sprite = UGUISpriteAtlasMgr.LoadSprite(string.Format("avatar_frame_{0}", avatarFrame.Value));
        nameText.text = player.Name;
        // The VIP icon shows only for levels above 0. At level 0 the previous sprite stays in
        // place but is hidden.
        vipIcon.enabled = player.VipLevel > 0;
        if (player.VipLevel > 0)
        {
            vipIcon.sprite = GlobalVariable.GetVipSprite((int)player.VipLevel);
        }
        levelText.text = data.Essential == null ? string.Empty : data.Essential.Level.ToString();
        trophyText.text = data.Essential == null ? string.Empty : data.Essential.Trophy.ToString();
        leagueNameText.text = data.AllianceBase == null ? string.Empty : data.AllianceBase.AllianceName;
        // Callers pass false from places other than the friend list, as PlayerMsgUICtrl does, so
        // the delete option stays hidden there.
        deleteFriendButton.gameObject.SetActive(showDel);
    }

    private void OnDeleteFriendButtonClick()
    {
        // Hides this panel first, then opens the confirm panel with the stored response.
        Hide();
        UIMgr.ShowUI("DeleteFriendConfirmUI", data);
    }

    private void OnCloseButtonClick()
    {
        Hide();
    }
}
