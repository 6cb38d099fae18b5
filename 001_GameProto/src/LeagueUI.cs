/*
 * Root alliance window that switches between a view for players without an alliance (recommend,
 * create and search tabs) and a member view (info and technology tabs), chosen by
 * LeagueModel.LeaguePlayer. OnCreate wires the buttons, initialises each sub-panel, sets localized
 * labels, subscribes RefreshUI and the creation popup to LeagueModel events, and records two
 * sibling indices. Each RefreshUI hides every sub-panel and popup, picks the view, corrects
 * CurrentTag if it belongs to the other view, restyles the tab buttons and shows the tab's panel.
 * Clicks on unjoined tabs refresh at once; clicks on member tabs ask LeagueModel to reload
 * alliance data.
 */
using GameProto;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using System;
using Google.Protobuf;
using TMPro;
using Universal.UIAnimation;

public class LeagueUI : UIBase
{
    public GameObject joinedLeaguePanel;
    public GameObject unJoinedLeaguePanel;

    public Button closeUnjoinedUI;
    public Button closeJoinedUI;
    public Button createBtn;

    public Button searchBtn;
    public Button recommandBtn;
    public Button leagueInfoBtn;
    public Button technologyBtn;
    public Image createImage;
    public Image searchImage;
    public Image recommandImage;
    public Image leagueInfoImage;
    public Image technologyImage;
    public TextMeshProUGUI createText;
    public TextMeshProUGUI searchText;
    public TextMeshProUGUI recommandText;
    public TextMeshProUGUI leagueInfoText;
    public TextMeshProUGUI technologyText;

    /// <summary>
    /// Sibling indices of panel and joinBg, captured in OnCreate. RefreshUI restores those two
    /// transforms to them, and SwitchTagBtn moves the selected tab button to the same index value.
    /// </summary>
    private int unjoinedPanelIndex;
    private int joinedPanelIndex;
    public AllianceRecommendationPanel leagueRecommandUI;  //联盟推荐UI
    public CreateLeagueUI createLeagueUI;    //创建联盟UI
    public LeagueSearchUI searchUI;             //搜索联盟UI
    public LeagueInfoPanel leagueInfoUI;      //联盟信息UI
    public TechnologyInfoPanel technologyUI;    //联盟科技UI
    public EditInfoPanel editInfoPanel;     //编辑信息界面
    public ApplyInfoPanel applyInfoPanel;   //申请信息界面

    /// <summary>
    /// The selected tab. It is kept across RefreshUI calls and across OnHide, so reopening the
    /// window returns to the last tab, corrected to fit the current view.
    /// </summary>
    public LeagueTag currentTag;
    public LeagueTag CurrentTag
    {
        get
        {
            return currentTag;
        }
        set
        {
            currentTag = value;
        }
    }

    public GameObject succeedPanel; //创建成功界面
    public TextMeshProUGUI succeedTitle;    //创建成功提示
    public Image succeedIcon;               //创建成功徽标
    public TextMeshProUGUI confirmText;
    public Text succeedDes;                //创建成功提示文本      
    public Button confirmBtn;               //确认按钮

    public DetailInfoPanel detailPanel;  //联盟详细信息界面

    public Image [] leagueIcons;             //已有联盟下的联盟徽标
    public Text leagueName;                 //名称
    public TextMeshProUGUI memberCount;   //当前成员数
    public Image countryIcon;             //当前国旗
    public TextMeshProUGUI announcementText;//公告信息：
    public Text announcementInfo;

    public Button quitBtn;                  //退出联盟
    public TextMeshProUGUI quitText;
    public Button editBtn;                  //编辑联盟
    public TextMeshProUGUI editText;
    public Button applyInfoBtn;             //申请消息
    public TextMeshProUGUI applyInfoText;

    public GameObject quitPanel;            //退出联盟
    public Button cancelQuit;
    public Button ensureQuit;
    public TextMeshProUGUI cancelQuitText;
    public TextMeshProUGUI ensureQuitText;
    public TextMeshProUGUI quitTitleText;
    public TextMeshProUGUI quitDesText;

    public Transform panel;
    public Transform joinBg;
    public Transform animBg;

    public TextMeshProUGUI applyCount;            //有几条申请消息
    public GameObject redDot;                       //红点提示

    public override void OnCreate()
    {
        closeUnjoinedUI.onClick.AddListener(CloseButtonOnClick);
        closeJoinedUI.onClick.AddListener(CloseButtonOnClick);
        createBtn.onClick.AddListener(OnCreateClick);

        searchBtn.onClick.AddListener(OnSearchClick);
        recommandBtn.onClick.AddListener(OnRecommandClick);
        leagueInfoBtn.onClick.AddListener(OnInfoButtonClick);
        technologyBtn.onClick.AddListener(OnTechnologyClick);

        confirmBtn.onClick.AddListener(CloseCreateSucceedPanel);

        quitBtn.onClick.AddListener(ShowQuitPanel);//退出联盟
        editBtn.onClick.AddListener(ShowEditPanel);//编辑联盟信息
        applyInfoBtn.onClick.AddListener(ShowApplyInfoPanel);//请求加入联盟的信息

        cancelQuit.onClick.AddListener(CloseQuitPanel);
        ensureQuit.onClick.AddListener(EnsureQuitLeague);

        // Each sub-panel's Init adds its event hooks and button listeners; calling it again would
        // add them a second time.
        leagueRecommandUI.Init();
        createLeagueUI.Init();
        searchUI.Init();
        leagueInfoUI.Init();
        technologyUI.Init();
        editInfoPanel.Init();
        detailPanel.Init();
        applyInfoPanel.Init();

        createText.text = L10NMgr.GetText(25900006);
        searchText.text = L10NMgr.GetText(26400002);
        recommandText.text = L10NMgr.GetText(26300006);
        leagueInfoText.text = L10NMgr.GetText(25500001);
        technologyText.text = L10NMgr.GetText(25500002);

        confirmText.text = L10NMgr.GetText(26700003);
        announcementText.text = L10NMgr.GetText(25500004);
        quitText.text = L10NMgr.GetText(25500005);
        editText.text = L10NMgr.GetText(25500006);
        applyInfoText.text = L10NMgr.GetText(25500007);
        cancelQuitText.text = L10NMgr.GetText(26500004);
        ensureQuitText.text =  L10NMgr.GetText(26500003);
        quitTitleText.text =  L10NMgr.GetText(26500001);
        quitDesText.text =  L10NMgr.GetText(26500002);

        // From here on RefreshUI also runs whenever LeagueModel raises Event_RefreshLeagueUI;
        // OnHide does not remove this subscription.
        LeagueModel.Event_RefreshLeagueUI += RefreshUI;
        LeagueModel.Event_CreateLeagueSucceed += ShowCreateSucceedPanel;
        // The indices are read after all setup, so they reflect the layout before any tab button
        // has been moved.
        unjoinedPanelIndex = panel.GetSiblingIndex();
        joinedPanelIndex = joinBg.GetSiblingIndex();
    }

    public override void OnShow()
    {
        // Starts the appear animation on animBg before the content is rebuilt.
        TransformExpansion.SetMaskEnable(TransformExpansion.PlayUIAnimation(animBg, Universal.UIAnimation.UIAnimationEnum.Appear), false);
        RefreshUI();
    }

    public override void OnHide()
    {
        HideAllPanel();
    }

    #region 当前界面按钮
    public void CloseButtonOnClick()
    {
        Hide();
    }

    public void RefreshUI()
    {
        // Everything is hidden first so that only the panel for the current view and tab ends up
        // visible; this also closes the creation-success and quit popups.
        HideAllPanel();
        if (LeagueModel.LeaguePlayer)
        {
            RefreshJoinedLeagueUI();
        }
        else
        {
            RefreshUnJoinedLeagueUI();
        }
    }

    public void InitJionedInfo()
    {
        Alliance_base_data info = LeagueModel.MyLeagueAllData.baseData;
        // Every icon slot in the member view shows the same alliance emblem.
        for (int i = 0; i < leagueIcons.Length; i++)
        {
            leagueIcons[i].sprite = LeagueModel.GetLeagueIcon((int)info.AllianceIcon);
        }
        leagueName.text = info.AllianceName;
        // Shown as current/max, for example "12/50" for 12 members and a MaxMember of 50.
        memberCount.text = info.MemberCount + "/" + LeagueModel.MaxMember;
        // Enum.Parse throws if info.Language does not name a LanguageTypeEnum value.
        countryIcon.sprite = L10NMgr.GetCountryIcon((LanguageTypeEnum)Enum.Parse(typeof(LanguageTypeEnum), info.Language));
        if (string.IsNullOrEmpty(info.Notice))
        {
            announcementInfo.text = L10NMgr.GetText(25500021);
        }
        else
        {
            announcementInfo.text = info.Notice;
        }

        int applycount = LeagueModel.GetApplyUserCount();

        // The badge shows the count up to 99, so 150 pending applications still read "99". With no
        // applications the dot is hidden and the old text is left unchanged.
        if (applycount > 0)
        {
            redDot.SetActive(true);
            if (applycount < 100)
            {
                applyCount.text = applycount.ToString();
            }
            else
            {
                applyCount.text = "99";
            }
        }
        else
        {
            redDot.SetActive(false);
        }
    }

    public void RefreshJoinedLeagueUI()
    {
        joinedLeaguePanel.SetActive(true);
        unJoinedLeaguePanel.SetActive(false);
        // Tags ordered before LeagueInfo are the unjoined-view tabs, so a member coming from one
        // of them lands on LeagueInfo.
        if (CurrentTag < LeagueTag.LeagueInfo)
        {
            CurrentTag = LeagueTag.LeagueInfo;
        }
        // joinBg goes back to its recorded index before SwitchTagBtn moves the selected tab button
        // to that same index value, so each refresh starts from the same layout.
        joinBg.SetSiblingIndex(joinedPanelIndex);
        SwitchTagBtn();
        InitJionedInfo();
        if (CurrentTag == LeagueTag.LeagueInfo)
        {
            leagueInfoUI.OnShow();
        }
        else if (CurrentTag == LeagueTag.Technology)
        {
            technologyUI.OnShow();
        }
    }

    public void RefreshUnJoinedLeagueUI()
    {
        joinedLeaguePanel.SetActive(false);
        unJoinedLeaguePanel.SetActive(true);
        // Reads the backing field directly; a tag from the member view falls back to Recommand,
        // for example after leaving an alliance.
        if (currentTag >= LeagueTag.LeagueInfo)
        {
            CurrentTag = LeagueTag.Recommand;
        }
        // The same ordering step as in the member view, using the unjoined panel's index.
        panel.SetSiblingIndex(unjoinedPanelIndex);

        SwitchTagBtn();
        if (CurrentTag == LeagueTag.Recommand)
        {
            leagueRecommandUI.OnShow();
        }
        else if (CurrentTag == LeagueTag.Create)
        {
            createLeagueUI.OnShow();
        }
        else if (CurrentTag == LeagueTag.Search)
        {
            searchUI.OnShow();
        }
    }

    public void SwitchTagBtn()
    {
        // All five tabs are first reset to clickable and inactive; then only the current tab is
        // disabled and given the active sprite. A tag that matches none of the branches leaves
        // every tab inactive.
        createBtn.interactable = true;
        searchBtn.interactable = true;
        recommandBtn.interactable = true;
        leagueInfoBtn.interactable = true;
        technologyBtn.interactable = true;
        createImage.sprite = UGUISpriteAtlasMgr.LoadSprite("tab_button_inactive",string.Empty);
        searchImage.sprite= UGUISpriteAtlasMgr.LoadSprite("tab_button_inactive", string.Empty);
        recommandImage.sprite= UGUISpriteAtlasMgr.LoadSprite("tab_button_inactive", string.Empty);
        leagueInfoImage.sprite = UGUISpriteAtlasMgr.LoadSprite("tab_button_inactive", string.Empty);
        technologyImage.sprite = UGUISpriteAtlasMgr.LoadSprite("tab_button_inactive", string.Empty);
        if (CurrentTag == LeagueTag.Recommand)
        {
            recommandBtn.interactable = false;
            recommandImage.sprite = UGUISpriteAtlasMgr.LoadSprite("tab_button_active", string.Empty);
            // A selected unjoined tab moves to unjoinedPanelIndex; a selected member tab moves to
            // joinedPanelIndex.
            recommandBtn.transform.SetSiblingIndex(unjoinedPanelIndex);
        }
        else if (CurrentTag == LeagueTag.Create)
        {
            createBtn.interactable = false;
            createImage.sprite = UGUISpriteAtlasMgr.LoadSprite("tab_button_active", string.Empty);
            createBtn.transform.SetSiblingIndex(unjoinedPanelIndex);
        }
        else if (CurrentTag == LeagueTag.Search)
        {
            searchBtn.interactable = false;
            searchImage.sprite = UGUISpriteAtlasMgr.LoadSprite("tab_button_active", string.Empty);
            searchBtn.transform.SetSiblingIndex(unjoinedPanelIndex);
        }
        else if (CurrentTag == LeagueTag.LeagueInfo)
        {
            leagueInfoBtn.interactable = false;
            leagueInfoImage.sprite = UGUISpriteAtlasMgr.LoadSprite("tab_button_active", string.Empty);
            leagueInfoBtn.transform.SetSiblingIndex(joinedPanelIndex);
        }
        else if (CurrentTag == LeagueTag.Technology)
        {
            technologyBtn.interactable = false;
            technologyImage.sprite = UGUISpriteAtlasMgr.LoadSprite("tab_button_active", string.Empty);
            technologyBtn.transform.SetSiblingIndex(joinedPanelIndex);
        }
    }

    public void OnRecommandClick()
    {
        // Init shrinks all three unjoined tab highlights to a height of 77; the chosen tab's
        // highlight is then set to 80, so only one stays enlarged.
        Init();
        CurrentTag = LeagueTag.Recommand;
        RefreshUI();
        recommandBtn.transform.Find("ButtonAnimation").GetComponent<RectTransform>().sizeDelta = new Vector2(306, 80);
    }

    public void OnCreateClick()
    {
        Init();
        CurrentTag = LeagueTag.Create;
        createBtn.transform.Find("ButtonAnimation").GetComponent<RectTransform>().sizeDelta = new Vector2(306, 80);
        RefreshUI();
    }

    public void OnSearchClick()
    {
        Init();
        CurrentTag = LeagueTag.Search;
        RefreshUI();
        searchBtn.transform.Find("ButtonAnimation").GetComponent<RectTransform>().sizeDelta = new Vector2(306, 80);
    }

    public void OnInfoButtonClick()
    {
        CurrentTag = LeagueTag.LeagueInfo;
        // No RefreshUI call here: the new tab appears when RefreshUI next runs, for example
        // through Event_RefreshLeagueUI.
        LeagueModel.InitAllianceData();
    }

    public void OnTechnologyClick()
    {
        CurrentTag = LeagueTag.Technology;
        LeagueModel.InitAllianceData();
    }

    private void Init()
    {
        createBtn.transform.Find("ButtonAnimation").GetComponent<RectTransform>().sizeDelta = new Vector2(306, 77);
        recommandBtn.transform.Find("ButtonAnimation").GetComponent<RectTransform>().sizeDelta = new Vector2(306, 77);
        searchBtn.transform.Find("ButtonAnimation").GetComponent<RectTransform>().sizeDelta = new Vector2(306, 77);
    }
    #endregion

    public void HideAllPanel()
    {
        // Called from both RefreshUI and OnHide. Because it also closes the popups, any RefreshUI
        // dismisses an open creation-success or quit panel.
        leagueRecommandUI.OnHide();
        createLeagueUI.OnHide();
        searchUI.OnHide();
        leagueInfoUI.OnHide();
        technologyUI.OnHide();
        CloseCreateSucceedPanel();
        editInfoPanel.OnHide();
        CloseQuitPanel();
        applyInfoPanel.OnHide();
    }

    #region 联盟创建成功界面
    /// <summary>
    /// Handler for LeagueModel.Event_CreateLeagueSucceed. The title is blanked, and the description
    /// and emblem come from the event arguments.
    /// </summary>
    public void ShowCreateSucceedPanel(string infoStr,int icon)
    {
        succeedTitle.text = string.Empty;
        succeedIcon.sprite = LeagueModel.GetLeagueIcon(icon);
        succeedDes.text = infoStr;
        succeedPanel.SetActive(true);
        SoundMgr.PlayJoinAlliance();
    }

    public void CloseCreateSucceedPanel()
    {
        succeedPanel.SetActive(false);
    }
    #endregion

    #region 联盟编辑
    public void ShowEditPanel()
    {
        // Only the alliance master may edit; anyone else gets a tip and the panel stays closed.
        if (!LeagueModel.IsLeagueMaster())
        {
            AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(25500012));
            return;
        }
        editInfoPanel.OnShow();
    }
    #endregion

    public void ShowQuitPanel()
    {
        // The appear animation starts before the popup is activated.
        TransformExpansion.SetMaskEnable(TransformExpansion.PlayUIAnimation(quitPanel.transform, Universal.UIAnimation.UIAnimationEnum.Appear), false);
        quitPanel.SetActive(true);
    }

    /// <summary>
    /// 退出联盟
    /// </summary>
    public void EnsureQuitLeague()
    {
        // The popup closes right after the request is sent, without waiting for the server's
        // answer.
        LeagueModel.RequestExitTheLeague();
        CloseQuitPanel();
    }

    public void CloseQuitPanel()
    {
        quitPanel.SetActive(false);
    }

    /// <summary>
    /// 申请的玩家信息
    /// </summary>
    public void ShowApplyInfoPanel()
    {
        // The same master-only rule as in ShowEditPanel.
        if (!LeagueModel.IsLeagueMaster())
        {
            AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(25500012));
            return;
        }
        applyInfoPanel.OnShow();
    }
}
