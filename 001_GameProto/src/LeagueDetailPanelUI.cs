/*
 * Shows one league's details from the Alliance_data_response passed to OnShow: icon, join
 * condition, name, member count, language flag, notice, and a member list sortable by level,
 * trophies, contribution or time. OnCreate runs Init once to hook up the list and the buttons.
 * Sort directions live in the shared LeagueModel.SortDic. Clicking the selected column flips its
 * direction and saves it; clicking another column selects it with the direction it already has.
 * Every change ends in RefreshContent, which reorders leagueData.userList and redraws the rows.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Linq;
using GameProto;
using Universal.UIAnimation;
using TMPro;

public class LeagueDetailPanelUI : UIBase
{

    public Transform leagueDetailPanel;
    public APWrapContent scrollComponent;
    public Button closeBtn;
    public Image[] leagueIcons;
    public GameObject cup;
    public TextMeshProUGUI markText;
    public TextMeshProUGUI conditionDes;
    public Text leagueName;
    public TextMeshProUGUI memberCount;
    public Image countryIcon;
    public TextMeshProUGUI announcementText;
    public Text announcementInfo;

    public Button levelBtn;
    public TextMeshProUGUI levelText;
    public Button cupBtn;
    public TextMeshProUGUI cuplText;
    public Button contributionBtn;
    public TextMeshProUGUI contributionlText;
    public Button timeLenthBtn;
    public TextMeshProUGUI timeLenthText;

    public Transform levelTag;
    public Transform cupTag;
    public Transform contributionTag;
    public Transform timeLenthTag;

    /// <summary>
    /// Tint for the selected column button; unChooseColor is used for the others.
    /// </summary>
    public Color chooseColor = new Color(145f / 255f, 68f / 255f, 119f / 255f, 1f);
    public Color unChooseColor = new Color(134f / 255f, 161f / 255f, 92f / 255f, 1f);

    /// <summary>
    /// Column the member list is currently sorted by.
    /// </summary>
    private SortTag selectTag;

    /// <summary>
    /// Result of converting the response given to OnShow; sorting reorders or replaces its
    /// userList.
    /// </summary>
    private LeagueAllData leagueData;

    public void Init()
    {
        scrollComponent.InitializeWrapContent();
        scrollComponent.Event_OnRefreshWrapContentItem += OnRefreshWrapContentItem;
        closeBtn.onClick.AddListener(OnCloseButtonClick);

        levelText.text = L10NMgr.GetText(25500008);
        cuplText.text = L10NMgr.GetText(25500009);
        contributionlText.text = L10NMgr.GetText(25500010);
        timeLenthText.text = L10NMgr.GetText(25500011);

        announcementText.text = L10NMgr.GetText(25600005);

        levelBtn.onClick.AddListener(OnLevelBtnClick);
        cupBtn.onClick.AddListener(OnCupBtnClick);
        contributionBtn.onClick.AddListener(OnContributionBtnClick);
        timeLenthBtn.onClick.AddListener(OnTimelenthBtnClick);
    }

    /// <summary>
    /// Wiring happens here once per creation, so repeated OnShow calls don't add listeners again.
    /// </summary>
    public override void OnCreate()
    {
        Init();
    }

    public override void OnShow(object param1)
    {
        Alliance_data_response leagueInfo = (Alliance_data_response)param1;
        TransformExpansion.PlayUIAnimation(leagueDetailPanel, UIAnimationEnum.Appear);
        leagueData = DataConvert.ConverLeagueData(leagueInfo);

        // Every entry of leagueIcons gets the same alliance icon.
        for (int i = 0; i < leagueIcons.Length; i++)
        {
            leagueIcons[i].sprite = LeagueModel.GetLeagueIcon((int)leagueData.baseData.AllianceIcon);
        }

        // The cup is hidden and the condition text cleared; only the matching branch below turns
        // one of them back on.
        cup.SetActive(false);

        conditionDes.text = string.Empty;

        // Nil and Trophy both show the cup with localised text for a value of 0, or '>' plus the
        // value, for example '>300'. Forbid shows only a text, and any other type shows neither.
        if (leagueData.baseData.Condition.Type == Condition_type.Nil)
        {
            cup.SetActive(true);
            if (leagueData.baseData.Condition.Value == 0)
            {
                markText.text = L10NMgr.GetText(25800001);
            }
            else
            {
                markText.text = ">" + leagueData.baseData.Condition.Value;
            }
        }
        else if (leagueData.baseData.Condition.Type == Condition_type.Forbid)
        {
            conditionDes.text = L10NMgr.GetText(25800002);
        }
        else if (leagueData.baseData.Condition.Type == Condition_type.Trophy)
        {
            cup.SetActive(true);
            if (leagueData.baseData.Condition.Value == 0)
            {
                markText.text = L10NMgr.GetText(25800001);
            }
            else
            {
                markText.text = ">" + leagueData.baseData.Condition.Value;
            }
        }

        leagueName.text = leagueData.baseData.AllianceName;
        memberCount.text = leagueData.baseData.MemberCount + "/" + LeagueModel.MaxMember;
        // The flag sprite is looked up by the language string itself.
        countryIcon.sprite = UGUISpriteAtlasMgr.LoadSprite(leagueData.baseData.Language.ToString());

        // An empty or null notice shows a localised placeholder.
        if (string.IsNullOrEmpty(leagueData.baseData.Notice))
        {
            announcementInfo.text = L10NMgr.GetText(25500021);
        }
        else
        {
            announcementInfo.text = leagueData.baseData.Notice;
        }

        // Each show starts on the time column in Descending order, and this reset is not saved
        // with SaveSortValue.
        selectTag = SortTag.Timelenth;
        LeagueModel.SortDic[selectTag] = SortType.Descending;

        gameObject.SetActive(true);
        RefreshTagRotate();
        RefreshButtonColor();
        RefreshContent();
    }

    /// <summary>
    /// Each button's first child Image is reset to unChooseColor, then only the selected column's
    /// is tinted with chooseColor.
    /// </summary>
    public void RefreshButtonColor()
    {
        levelBtn.transform.GetChild(0).GetComponent<Image>().color = unChooseColor;
        cupBtn.transform.GetChild(0).GetComponent<Image>().color = unChooseColor;
        contributionBtn.transform.GetChild(0).GetComponent<Image>().color = unChooseColor;
        timeLenthBtn.transform.GetChild(0).GetComponent<Image>().color = unChooseColor;

        if (selectTag == SortTag.Level)
            levelBtn.transform.GetChild(0).GetComponent<Image>().color = chooseColor;
        else if (selectTag == SortTag.Cup)
            cupBtn.transform.GetChild(0).GetComponent<Image>().color = chooseColor;
        else if (selectTag == SortTag.Contribution)
            contributionBtn.transform.GetChild(0).GetComponent<Image>().color = chooseColor;
        else if (selectTag == SortTag.Timelenth)
            timeLenthBtn.transform.GetChild(0).GetComponent<Image>().color = chooseColor;
    }

    /// <summary>
    /// The arrow angle is (1 - stored direction value) * 180 degrees, so a stored value of 0 gives
    /// 180 degrees and 1 gives 0.
    /// </summary>
    public void RefreshTagRotate()
    {
        levelTag.transform.eulerAngles = Vector3.forward * (1 - (int)LeagueModel.SortDic[SortTag.Level]) * 180f;
        cupTag.transform.eulerAngles = Vector3.forward * (1 - (int)LeagueModel.SortDic[SortTag.Cup]) * 180f;
        contributionTag.transform.eulerAngles = Vector3.forward * (1 - (int)LeagueModel.SortDic[SortTag.Contribution]) * 180f;
        timeLenthTag.transform.eulerAngles = Vector3.forward * (1 - (int)LeagueModel.SortDic[SortTag.Timelenth]) * 180f;
    }

    void OnCloseButtonClick()
    {
        Hide();
    }

    public void RefreshContent()
    {
        // Level and trophy sorts use LINQ and assign a new list, while contribution and time sort
        // the existing list in place with comparer classes; a tag not listed leaves the order as
        // it is.
        if (LeagueModel.SortDic[selectTag] == SortType.Descending)
        {
            switch (selectTag)
            {
                case SortTag.Contribution:
                    leagueData.userList.Sort(new ItemDescendingDonateComparer());
                    break;
                case SortTag.Cup:
                    // OrderByDescending is stable, so members with equal trophies keep their
                    // current relative order.
                    leagueData.userList = leagueData.userList.OrderByDescending((u => u.Essential.Trophy)).ToList();
                    break;
                case SortTag.Level:
                    leagueData.userList = leagueData.userList.OrderByDescending((u => u.Essential.Level)).ToList();
                    break;
                case SortTag.Timelenth:
                    leagueData.userList.Sort(new ItemDescendingTimeComparer());
                    break;
                default:
                    break;
            }
        }
        else
        {
            switch (selectTag)
            {
                case SortTag.Contribution:
                    leagueData.userList.Sort(new ItemAscendingDonateComparer());
                    break;
                case SortTag.Cup:
                    leagueData.userList = leagueData.userList.OrderBy(u => u.Essential.Trophy).ToList();
                    break;
                case SortTag.Level:
                    leagueData.userList = leagueData.userList.OrderBy(u => u.Essential.Level).ToList();
                    break;
                case SortTag.Timelenth:
                    leagueData.userList.Sort(new ItemAscendingTimeComparer());
                    break;
                default:
                    break;
            }
        }
        // The row count follows the list after sorting.
        scrollComponent.RefreshWrapContent(leagueData.userList.Count);
    }

    public void OnRefreshWrapContentItem(GameObject arg1, int arg2)
    {
        // Each row gets the league's base data as well as its member; indexes outside userList are
        // ignored.
        if (arg2 >= 0 && arg2 < leagueData.userList.Count)
        {
            arg1.GetComponent<UserInfoItem>().BaseData = leagueData.baseData;
            arg1.GetComponent<UserInfoItem>().UserData = leagueData.userList[arg2];
        }
    }

    public void OnLevelBtnClick()
    {
        // Clicking the active column toggles its direction: (value + 1) % 2 turns 0 into 1 and 1
        // into 0. The new direction is then saved and the arrows redrawn.
        if (selectTag == SortTag.Level)
        {
            LeagueModel.SortDic[SortTag.Level] = (SortType)(((int)LeagueModel.SortDic[SortTag.Level] + 1) % 2);
            LeagueModel.SaveSortValue();
            RefreshTagRotate();
        }
        else
        {
            // Clicking another column only selects it and recolours the buttons; its stored
            // direction is reused as is.
            selectTag = SortTag.Level;
            RefreshButtonColor();
        }
        RefreshContent();
    }

    public void OnCupBtnClick()
    {
        // Same toggle-or-select rule as OnLevelBtnClick, applied to the trophy column.
        if (selectTag == SortTag.Cup)
        {
            LeagueModel.SortDic[SortTag.Cup] = (SortType)(((int)LeagueModel.SortDic[SortTag.Cup] + 1) % 2);
            LeagueModel.SaveSortValue();
            RefreshTagRotate();
        }
        else
        {
            selectTag = SortTag.Cup;
            RefreshButtonColor();
        }
        RefreshContent();
    }

    public void OnContributionBtnClick()
    {
        // Same toggle-or-select rule, for the contribution column.
        if (selectTag == SortTag.Contribution)
        {
            LeagueModel.SortDic[SortTag.Contribution] = (SortType)(((int)LeagueModel.SortDic[SortTag.Contribution] + 1) % 2);
            LeagueModel.SaveSortValue();
            RefreshTagRotate();
        }
        else
        {
            selectTag = SortTag.Contribution;
            RefreshButtonColor();
        }
        RefreshContent();
    }

    public void OnTimelenthBtnClick()
    {
        // Same toggle-or-select rule, for the time column.
        if (selectTag == SortTag.Timelenth)
        {
            LeagueModel.SortDic[SortTag.Timelenth] = (SortType)(((int)LeagueModel.SortDic[SortTag.Timelenth] + 1) % 2);
            LeagueModel.SaveSortValue();
            RefreshTagRotate();
        }
        else
        {
            selectTag = SortTag.Timelenth;
            RefreshButtonColor();
        }
        RefreshContent();
    }
}
