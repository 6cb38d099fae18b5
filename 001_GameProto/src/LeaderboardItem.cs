/*
 * LeaderboardItem draws one leaderboard row from a LeaderboardData. Assigning Data stores the
 * record and, when it is not null, calls RefreshUI. RefreshUI recolours the row when it belongs to
 * the local player, picks the rank badge, the rank-change arrow or equal icon, the avatar and
 * frame, the VIP badge, the name and the alliance. Start wires the row's buttons to three
 * delegates, so the object that owns the list decides what a click opens. The row only opens a
 * panel itself in one case: ShowLeague shows a localized tip when the player has no alliance.
 */
using System;
using System.Collections.Generic;
using Facebook.Unity;
using GameProto;
using TMPro;
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// One row's server record plus the ranking numbers RefreshUI reads; only displayRanking and
/// rankingChange affect what is drawn here.
/// </summary>
public class LeaderboardData
{
    public Rank_Info info;
    public int actualRanking;
    /// <summary>
    /// A value of -1 is drawn as "∞". Any other value up to 3 uses the trophy sprite from
    /// GlobalVariable.GetRankSprite. Larger values show the plain number.
    /// </summary>
    public int displayRanking;
    /// <summary>
    /// 名次变化
    /// </summary>
    public int rankingChange;
}

public class LastRankData
{
    /// <summary>
    /// 上一次排行榜同时期排名数据--USERID
    /// </summary>
    public int userID;
    /// <summary>
    /// 上一次排行榜同时期排名数据--名次
    /// </summary>
    public int rankIndex;
}


public class LeaderboardItem : APWrapContentItem
{

    /// <summary>
    /// Receives the item's Index, the item and its transform, so the owner can place a button panel
    /// beside this row. When no handler is set, clicks do nothing.
    /// </summary>
    public Action<int, LeaderboardItem, Transform> Event_ShowButtonPanel;
    public Action Event_CloseButtonPanel;
    /// <summary>
    /// Raised only from ShowLeague, and only for a player whose PlayerData.AllianceId is nonzero.
    /// </summary>
    public Action<LeaderboardData> Even_ShowAllianceInfo;
    /// <summary>
    /// Assigning null stores null without redrawing, so the row keeps showing its previous values.
    /// RefreshUI reads data without a null check.
    /// </summary>
    public LeaderboardData Data
    {
        get { return data; }
        set
        {
            data = value;
            if (data != null)
            {
                RefreshUI();
            }
        }
    }
    private LeaderboardData data;
    //◈══════════════════Data End════════════════════◈//
    //◈════════════════Component Start═════════════════◈//
    //排行奖杯
    public Image defaultImageBg;
    public Image defaultImage;
    public Image specialImage;
    public Image myselfBg;
    public TextMeshProUGUI rankText;
    public Image rankVarietyBg;
    public Image rankVarietyImage;
    public TextMeshProUGUI rankVarietyText;
    public Image peopleIconImage;
    public Image avatorImage;
    public Text peopleNameText;
    public Image vipImage;
    public TextMeshProUGUI vipText;
    public Image allianceIconImage;
    public Text allianceText;
    public TextMeshProUGUI score;
    public Button infoBtn;
    public Button alliaceBtn;
    public GameObject equal;
    public Button closeButtonPanel;
    ///◈══════════════════Component End════════════════════◈//

    private void Start()
    {
        // Start runs once per component, so assigning Data again later does not add duplicate
        // listeners.
        if (infoBtn != null)
        {
            avatorImage.GetComponent<Button>().onClick.AddListener(ShowMoreInfoPanel);
        }
        if (alliaceBtn != null)
        {
            alliaceBtn.onClick.AddListener(ShowLeague);
        }

        if (closeButtonPanel != null)
        {
            closeButtonPanel.onClick.AddListener(CloseButtonPanel);
        }
    }

    public void RefreshUI()
    {
        // The local player's row gets an opaque myselfBg and a light score colour. Other rows keep
        // myselfBg enabled but set its alpha to 0.
        if (data.info.UserId == PlayerModel.Data.UserID)
        {
            myselfBg.color = Color.white;
            score.text = "<color=#f2f3e4ff>" + Data.info.Score.ToString() + "</color>";
        }
        else
        {
            myselfBg.color = new Color(1, 1, 1, 0);
            score.text = string.Format("<color=#7D5526FF>{0}</color>", Data.info.Score);
        }
        // The number written here is overwritten with "∞" in the -1 branch below.
        rankText.text = Data.displayRanking.ToString();
        // This test must come before the <= 3 test, or -1 would fall into the trophy branch.
        if (Data.displayRanking == -1)
        {

            specialImage.gameObject.SetActive(false);
            defaultImage.gameObject.SetActive(true);
            defaultImageBg.enabled = true;
            rankText.gameObject.SetActive(true);
            if (data.info.UserId != PlayerModel.Data.UserID)
            {
                defaultImageBg.color = new Color(0.09019608f, 0.023529412f, 0.06666667f, 1);
            }
            else
            {
                defaultImageBg.color = new Color(0.9490196f, 0.9529412f, 0.89411765f, 1);
            }
            rankText.text = "∞";
        }
        else if (Data.displayRanking <= 3)
        {
            defaultImageBg.enabled = false;
            rankText.gameObject.SetActive(false);
            defaultImage.gameObject.SetActive(false);
            specialImage.gameObject.SetActive(true);
            specialImage.sprite = GlobalVariable.GetRankSprite(Data.displayRanking);
            specialImage.SetNativeSize();
            // Besides disabling defaultImageBg, its alpha is set to 0, so the trophy rows also
            // carry a transparent colour if the image is enabled again later.
            defaultImageBg.color = new Color(0.09019608f, 0.023529412f, 0.06666667f, 0);
        }
        else
        {
            defaultImageBg.enabled = true;
            rankText.gameObject.SetActive(true);
            specialImage.gameObject.SetActive(false);
            defaultImage.gameObject.SetActive(true);
            if (data.info.UserId != PlayerModel.Data.UserID)
            {
                defaultImageBg.color = new Color(0.09019608f, 0.023529412f, 0.06666667f, 1);
            }
            else
            {
                defaultImageBg.color = new Color(0.9490196f, 0.9529412f, 0.89411765f, 1);
            }
        }
        // Only the size of the change is printed; its sign picks the branch. For example, -4 shows
        // "4" under a down arrow, and 0 clears the text.
        rankVarietyText.text = Mathf.Abs(Data.rankingChange).ToString();
        if (Data.rankingChange > 0)
        {
            equal.SetActive(false);
            rankVarietyBg.gameObject.SetActive(true);
            // eulerAngles is absolute, so it is reset to zero here in case the arrow was flipped
            // for an earlier negative value.
            rankVarietyBg.transform.eulerAngles = Vector3.zero;
            if (data.info.UserId != PlayerModel.Data.UserID)
            {
                rankVarietyImage.color = new Color(0.5294118f, 0.70980394f, 0.43137255f, 1);
                rankVarietyText.color = new Color(0.5294118f, 0.70980394f, 0.43137255f, 1);
            }
            else
            {
                rankVarietyImage.color = new Color(0.7137255f, 0.8980392f, 0.39607844f, 1);
                rankVarietyText.color = new Color(0.7137255f, 0.8980392f, 0.39607844f, 1);
            }
        }
        else if (Data.rankingChange == 0)
        {
            rankVarietyText.text = string.Empty;
            rankVarietyText.color = new Color(0.9647059f, 0.85490197f, 0.46666667f, 1);
            rankVarietyBg.gameObject.SetActive(false);
            if (data.info.UserId != PlayerModel.Data.UserID)
            {
                // A rank change of 0 hides the arrow and shows the equal icon. Its sprite depends
                // on whether the row is the local player's.
                equal.GetComponent<Image>().sprite = UGUISpriteAtlasMgr.LoadSprite("rank_other_equal");
            }
            else
            {
                equal.GetComponent<Image>().sprite = UGUISpriteAtlasMgr.LoadSprite("rank_self_equal");
            }
            equal.SetActive(true);
        }
        else
        {
            rankVarietyBg.gameObject.SetActive(true);
            // Rotating 180° about z turns the same arrow image to point down for a drop in rank.
            rankVarietyBg.transform.eulerAngles = Vector3.forward * 180;
            if (data.info.UserId != PlayerModel.Data.UserID)
            {
                rankVarietyImage.color = new Color(0.99607843f, 0.36862746f, 0.36862746f, 1);
                rankVarietyText.color = new Color(0.99607843f, 0.36862746f, 0.36862746f, 1);
            }
            else
            {
                rankVarietyImage.color = new Color(1, 0.4117647f, 0.5803922f, 1);
                rankVarietyText.color = new Color(1, 0.4117647f, 0.5803922f, 1);
            }
            equal.SetActive(false);
        }
        //head
        KeyValuePair<int, int> kv = GlobalVariable.DeserializeAvtarAndAvatarFrame((int)Data.info.PlayerData.Icon);
        peopleIconImage.sprite = GlobalVariable.GetAvatar(kv.Key, Data.info.PlayerData.UrlIcon);
        avatorImage.sprite = GlobalVariable.GetAvatarFrame(kv.Value);
        peopleIconImage.SetNativeSize();
        avatorImage.SetNativeSize();
        UIUtil.ApplyTexturePivotToImage(avatorImage);
        //vip
        vipImage.gameObject.SetActive(Data.info.PlayerData.VipLevel != 0);
        vipImage.sprite = GlobalVariable.GetVipSprite((int)Data.info.PlayerData.VipLevel);
        vipText.text = string.Empty;
        if (Data.info.PlayerData.VipLevel > 0)
        {
            peopleNameText.transform.localPosition = new Vector3(peopleNameText.transform.localPosition.x, -28f, peopleNameText.transform.localPosition.z);
        }
        else
        {
            peopleNameText.transform.localPosition = new Vector3(peopleNameText.transform.localPosition.x, 0f, peopleNameText.transform.localPosition.z);
        }
        peopleNameText.text = Data.info.PlayerData.Name;
        // Membership is tested on PlayerData.AllianceId, but the icon and name come from
        // info.AllncIcon and info.AllncName. With no alliance, the "not_in_league" sprite is
        // lowered to y = -13.4 and the name is cleared.
        if (Data.info.PlayerData.AllianceId != 0)
        {
            allianceIconImage.sprite = LeagueModel.GetLeagueIcon((int)Data.info.AllncIcon);
            allianceText.text = Data.info.AllncName;
            allianceIconImage.transform.localPosition = new Vector3(allianceIconImage.transform.localPosition.x, 0, 0);
        }
        else
        {
            allianceIconImage.sprite = UGUISpriteAtlasMgr.LoadSprite("not_in_league");
            allianceText.text = string.Empty;
            allianceIconImage.transform.localPosition = new Vector3(allianceIconImage.transform.localPosition.x, -13.4f, 0);
        }


        if (data.info.UserId == PlayerModel.Data.UserID)
        {
            allianceText.color = new Color(0.9490196f, 0.9529412f, 0.89411765f, 1);
        }
        else
        {
            allianceText.color = new Color(0.49019608f, 0.33333334f, 0.14901961f, 1);
        }
    }
    /// <summary>
    /// Forwards a click to the owner along with this row's Index and transform.
    /// </summary>
    public void ShowMoreInfoPanel()
    {
        if (Event_ShowButtonPanel != null)
        {
            Event_ShowButtonPanel.Invoke(Index, this, this.transform);
        }
    }
    /// <summary>
    /// With an alliance, the owner gets the whole LeaderboardData. Without one, a localized
    /// third-level tip is played and no event is raised.
    /// </summary>
    public void ShowLeague()
    {
        if (data.info.PlayerData.AllianceId != 0)
        {
            if (Even_ShowAllianceInfo != null)
            {
                Even_ShowAllianceInfo.Invoke(data);
            }
        }
        else
        {
            AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(30200014));
        }
    }
    /// <summary>
    /// Forwards the close click to the owner, which does the actual closing.
    /// </summary>
    public void CloseButtonPanel()
    {
        if (Event_CloseButtonPanel != null)
        {
            Event_CloseButtonPanel.Invoke();
        }
    }
}
