/*
 * Fills one leaderboard row from a LeaderboardData and reacts to clicks on it. Setting Data to a
 * non-null value runs Init at once, and Init reads RandIndex, so set RandIndex before Data. Init
 * fills the rank badge, the arrow for the ranking change, the avatar and frame, name, VIP,
 * alliance, grade and score. It ends with PersonalLabel, which recolors the row when it belongs to
 * the local player. Clicking the avatar frame opens PlayerMsgUI for other players, and clicking
 * the alliance button passes the row's data to Event_AllianceIconButtonClick.
 */
using Google.Protobuf;
using GameProto;
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using TMPro;

public class PlunderArenaRandItem : BindableMonoBehaviour
{

    public static bool SendGetMsg = false;

    /// <summary>
    /// Parsed once when the class loads; PersonalLabel uses white for the local player's row and
    /// brown or purple for other rows.
    /// </summary>
    public static Color WHITE_COLOR = ColorExtend.ParseHexString("f2f3e4");
    public static Color BROWN_COLOR = ColorExtend.ParseHexString("7A5522");
    public static Color PURPLE_COLOR = ColorExtend.ParseHexString("914477");


    /// <summary>
    /// Receives this row's data when the alliance button is clicked; if nothing is subscribed, the
    /// click does nothing.
    /// </summary>
    public Action<LeaderboardData> Event_AllianceIconButtonClick;

    public Image bGImage;
    public Image defaultBGImage;
    public Image defaultImage;
    public Image specialImage;
    public TextMeshProUGUI randText;

    public Image randVarietyImage;
    public TextMeshProUGUI randVarietyText;

    public Image avatarFrameImage;
    public Image peopleIconImage;
    public Text peopleNameText;
    public Image vipIconImage;
    public Button allianceIconButton;
    public Image allianceIconImage;
    public Text allianceText;

    public Image segmentImage;
    public TextMeshProUGUI segmentLevelText;
    public TextMeshProUGUI trophyMountText;


    /// <summary>
    /// Rank shown as text; values of 3 or less show the sprite from GetRankSprite instead of the
    /// number.
    /// </summary>
    private int randIndex;

    private LeaderboardData data;
  

    public LeaderboardData Data
    {
        get
        {
            return data;
        }
        set
        {
            // A null value is stored but the row is not refreshed, so the widgets keep showing the
            // previous data.
            data = value;
            if(data != null)
            {
                Init();
            }
        }
    }

    public int RandIndex { get => randIndex; set => randIndex = value; }

    void Awake()
    {
        // The avatar frame must carry a Button component for this listener to attach.
        avatarFrameImage.GetComponent<Button>().onClick.AddListener(OnAvatarFrameImageClick);
        allianceIconButton.onClick.AddListener(OnAllianceIconButtonClick);
    }



    void OnAllianceIconButtonClick()
    {
        if(Event_AllianceIconButtonClick != null)
        {
            Event_AllianceIconButtonClick(data);
        }
    }

    void OnAvatarFrameImageClick()
    {
        // Clicks on the local player's own avatar are ignored.
        if((long)(ulong)Data.info.UserId != PlayerModel.Data.UserID)
        {
            PlayerMsgData a = new PlayerMsgData();
            a.userId = (int)Data.info.UserId;
            a.userName = Data.info.PlayerData.Name;
            // The popup is placed 0.6 world units to the right of the frame.
            a.postion = avatarFrameImage.transform.position + new Vector3(0.6f, 0, 0);
            UIMgr.ShowUI("PlayerMsgUI", a);
        }
    }

    public void Init()
    {
        // The text is always written, even when it is hidden below, so the branches only have to
        // toggle visibility.
        randText.text = RandIndex.ToString();
        // For example, RandIndex 2 hides the number and the default images and shows the rank
        // sprite, while RandIndex 7 shows the default background with "7".
        if(RandIndex <= 3)
        {
            defaultImage.gameObject.SetActive(false);
            defaultBGImage.enabled = false;
            specialImage.gameObject.SetActive(true);
            randText.gameObject.SetActive(false);
            specialImage.sprite = GlobalVariable.GetRankSprite(RandIndex);
        }
        else
        {
            defaultBGImage.enabled = true;
            specialImage.gameObject.SetActive(false);
            randText.gameObject.SetActive(true);
            defaultImage.gameObject.SetActive(true);
        }
        // Init can run again on the same row, and an earlier zero change hid the text, so both
        // widgets are re-enabled before each case is decided.
        randVarietyImage.gameObject.SetActive(true);
        randVarietyText.gameObject.SetActive(true);
        if(data.rankingChange == 0)
        {
            randVarietyText.gameObject.SetActive(false);
        }
        // For a change of +4, the arrow points up at y 14 and shows "4". For -4, the same sprite
        // is flipped by a y scale of -1 and Mathf.Abs shows "4". For 0, the "equal" sprite is used
        // at y 0 with the text hidden.
        if (data.rankingChange > 0)
        {
            randVarietyImage.sprite = UGUISpriteAtlasMgr.LoadSprite("filter_arrow", string.Empty);
            randVarietyImage.rectTransform.anchoredPosition = new Vector2(-324.7f, 14);
            randVarietyImage.color = GlobalVariable.upColor;
            randVarietyText.color = GlobalVariable.upColor;
            randVarietyImage.transform.localScale = new Vector3(1, 1, 1);
            randVarietyText.text = data.rankingChange.ToString();
        }
        else if(data.rankingChange < 0)
        {
            randVarietyImage.sprite = UGUISpriteAtlasMgr.LoadSprite("filter_arrow", string.Empty);
            randVarietyImage.rectTransform.anchoredPosition = new Vector2(-324.7f, 14);
            randVarietyImage.color = GlobalVariable.downColor;
            randVarietyText.color = GlobalVariable.downColor;
            randVarietyImage.transform.localScale = new Vector3(1, -1, 1);
            randVarietyText.text =  Mathf.Abs(data.rankingChange).ToString();
        }
        else
        {
            // Resets any flip left over from an earlier negative change.
            randVarietyImage.transform.localScale = new Vector3(1, 1, 1);
            randVarietyImage.sprite = UGUISpriteAtlasMgr.LoadSprite("equal", string.Empty);
            randVarietyImage.color = GlobalVariable.normolColor;
            randVarietyImage.rectTransform.anchoredPosition = new Vector2(-324.7f, 0);
        }

        // One Icon value holds both ids: the Key gives the avatar_{id} sprite name and the Value
        // gives avatar_frame_{id}.
        KeyValuePair<int, int> kv = GlobalVariable.DeserializeAvtarAndAvatarFrame((int)data.info.PlayerData.Icon);
        int avtarId = kv.Key;
        int avatarFrameId = kv.Value;
        peopleIconImage.sprite = UGUISpriteAtlasMgr.LoadSprite(string.Format("avatar_{0}", avtarId), string.Empty);
        peopleIconImage.SetNativeSize();
        avatarFrameImage.sprite = UGUISpriteAtlasMgr.LoadSprite(string.Format("avatar_frame_{0}", avatarFrameId), string.Empty);
        avatarFrameImage.SetNativeSize();
        UIUtil.ApplyTexturePivotToImage(avatarFrameImage);
        peopleNameText.text = data.info.PlayerData.Name;
        vipIconImage.sprite = GlobalVariable.GetVipSprite((int)data.info.PlayerData.VipLevel);
        // An AllianceId of 0 means the player has no alliance: the icon for -1 is used, the name
        // is cleared and the button moves to y 0 instead of 18.75.
        if(data.info.PlayerData.AllianceId != 0)
        {

            allianceIconImage.sprite = LeagueModel.GetLeagueIcon((int)data.info.AllncIcon);
            allianceText.text = data.info.AllncName;
            allianceIconButton.GetComponent<RectTransform>().anchoredPosition = new Vector2(250f,18.75f);
        }
        else
        {
            allianceIconImage.sprite = LeagueModel.GetLeagueIcon(-1);
            allianceText.text = string.Empty;
            allianceIconButton.GetComponent<RectTransform>().anchoredPosition = new Vector2(250f, 0);
        }
        Sprite sprite = null;
        string lvel = string.Empty;
        // The ref arguments start as null and empty, and GetPlunderGrade fills them from the
        // score.
        GlobalVariable.GetPlunderGrade((int)data.info.Score,ref sprite,ref lvel);
        segmentImage.sprite = sprite;
        segmentLevelText.text = lvel;
        trophyMountText.text = data.info.Score.ToString();
        // Only the y of the name changes, and x is kept: -34 when the VIP icon is shown, -3 when
        // it is hidden.
        if(data.info.PlayerData.VipLevel > 0)
        {
            vipIconImage.gameObject.SetActive(true);
            Vector2 temp1 = peopleNameText.rectTransform.anchoredPosition;
            temp1.y = -34;
            peopleNameText.rectTransform.anchoredPosition = temp1;
        }
        else
        {
            vipIconImage.gameObject.SetActive(false);
            Vector2 temp1 = peopleNameText.rectTransform.anchoredPosition;
            temp1.y = -3;
            peopleNameText.rectTransform.anchoredPosition = temp1;
        }
        // Runs last because it overrides the arrow and text colors chosen above.
        PersonalLabel();
    }


    /// <summary>
    /// Both branches set every color and the visibility of bGImage, so a row reused for another
    /// player loses any earlier highlight.
    /// </summary>
    void PersonalLabel()
    {
        
        if ((long)(ulong)data.info.UserId == PlayerModel.Data.UserID)
        {
            // The local player's row uses the per* colors in place of the normal up, down and
            // neutral colors.
            if (data.rankingChange > 0)
            {
                randVarietyImage.color = GlobalVariable.perUpColor;
                randVarietyText.color = GlobalVariable.perUpColor;
            }
            else if (data.rankingChange < 0)
            {

                randVarietyImage.color = GlobalVariable.perDownColor;
                randVarietyText.color = GlobalVariable.perDownColor;
            }
            else
            {
                randVarietyImage.color = GlobalVariable.perNormolColor;
                randVarietyText.color = GlobalVariable.perNormolColor;
            }
            bGImage.gameObject.SetActive(true);
            defaultBGImage.color = WHITE_COLOR;
            allianceText.color = WHITE_COLOR;
            peopleNameText.color = WHITE_COLOR;
            trophyMountText.color = WHITE_COLOR;
        }
        else
        {
            defaultBGImage.color = Color.black;
            allianceText.color = BROWN_COLOR;
            peopleNameText.color = PURPLE_COLOR;
            trophyMountText.color = BROWN_COLOR;
            bGImage.gameObject.SetActive(false);
        }

    }
}
