/*
 * Draws one row of a scrolling mail list from a MailData. Assigning Data fills the title and date,
 * then applies the selected or unselected colours, the mail type icon and the unread marker.
 * Clicking the row notifies the Event_MailBeSelect listener, then marks the mail selected and read
 * and redraws the row.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System;

public class MailItem : APWrapContentItem {

	public Action<MailItem> Event_MailBeSelect;

	public Image itemBackGround;
	public Image itemBackGround_Kuang;
	public Image typeIcon;
	public Text titleText;
	public TextMeshProUGUI timeText;
	public TextMeshProUGUI typeText;

	public GameObject tipGameObject;
	public Button mailItemButton;

	private MailData data;
	#region 邮件选中和未被选中的颜色信息
	/// <summary>
	/// Each pair holds the unselected (General) and selected (BeSelect) colour of one element;
	/// RefreshColor picks by data.isSelect.
	/// </summary>
	private readonly Color General_Color_BG = new Color(196f / 255f, 174f / 255f, 145f / 255f, 255f / 255f);
	private readonly Color BeSelect_Color_BG = new Color(115f / 255f, 120f / 255f, 148f / 255f, 255f / 255f);

	private readonly Color General_Color_Frame = ColorExtend.ParseHexString("d4bf9f");
	private readonly Color BeSelect_Color_Frame = ColorExtend.ParseHexString("8a8fac");

	private readonly Color General_Color_Title = ColorExtend.ParseHexString("914477FF");
	private readonly Color BeSelect_Color_Title = ColorExtend.ParseHexString("F2F3E4FF");

	private readonly Color General_Color_Time = ColorExtend.ParseHexString("7D5526FF");
	private readonly Color BeSelect_Color_Time = ColorExtend.ParseHexString("FFCA28FF");
    #endregion

    #region 初始化信息
    public MailData Data {
        get {
            return data;
        }
        set {
            this.data = value;
            this.titleText.text = data.title;
            DateTime dateTime = TimerMgr.GetDateTime(data.time);
            // Date parts are joined without zero padding, so month 3 shows as "3", not "03".
            this.timeText.text = dateTime.Year + "-" + dateTime.Month + "-" + dateTime.Day;
            RefreshColor();
            ReadMail();
        }
    }
    private void Awake() {
        mailItemButton.onClick.AddListener(OnMailItemButtonClick);
    }
	#endregion

	/// <summary>
	/// 根据已读状态刷新未读提示
	/// </summary>
	public void ReadMail() {
		tipGameObject.SetActive(!data.isRead);
	}

    public void RefreshColor() {
        if (data.isSelect) {
            itemBackGround.color = BeSelect_Color_BG;
            itemBackGround_Kuang.color = BeSelect_Color_Frame;
            titleText.color = BeSelect_Color_Title;
            timeText.color = BeSelect_Color_Time;
        } else {
            itemBackGround.color = General_Color_BG;
            itemBackGround_Kuang.color = General_Color_Frame;
            titleText.color = General_Color_Title;
            timeText.color = General_Color_Time;
        }

        // Mails with rewards show a gift icon that differs for received and unreceived; mails
        // without rewards show a plain mail icon.
        if (data.rewardList.Count > 0) {

            if (data.isReceive) {
                typeIcon.sprite = UGUISpriteAtlasMgr.LoadSprite("mail_icon_gift1", AtlasDef.AnncouncementsAndMailAtlas);

            } else {
                typeIcon.sprite = UGUISpriteAtlasMgr.LoadSprite("mail_icon_gift", AtlasDef.AnncouncementsAndMailAtlas);

            }
        } else {
            typeIcon.sprite = UGUISpriteAtlasMgr.LoadSprite("mail_icon_mail", AtlasDef.AnncouncementsAndMailAtlas);
        }
        // Native size is applied after each sprite swap because the three icons may differ in
        // size.
        typeIcon.SetNativeSize();



    }

    private void OnMailItemButtonClick() {
        if (Event_MailBeSelect != null) {
            // The listener runs before this mail's isSelect and isRead are set, so it sees the
            // previous state.
            Event_MailBeSelect(this);
        }
        data.isSelect = true;
        data.isRead = true;
        RefreshColor();
        ReadMail();

    }

}
