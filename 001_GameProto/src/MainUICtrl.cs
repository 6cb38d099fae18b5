/*
 * Drives the main base-camp HUD. OnCreate caches the shield shine frames and a tip string, wires
 * the buttons and subscribes to model and manager events. Start subscribes to map and click events
 * and records the resting positions of the expand-menu items. OnShow refreshes counters, currency
 * bars and VIP state and starts looping coroutines, and event handlers then call the matching
 * Refresh methods to keep badges current. Selecting a board object fills the detail panel and
 * stores selectedMapObject, which the sell, destroy, handbook and sort-out buttons act on; selling
 * and destroying remove the entity through MapMgr and report it to the server.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class MainUICtrl : UIBase
{
    /// <summary>
    /// How many chapter-button clicks the "clickHandTip" PlayerPrefs counter records before
    /// RefreshChapterButton stops showing clickHand and may show chapterRedDot instead.
    /// </summary>
    public const int HAND_TIP_COUNT = 2;
    /// <summary>
    /// 隐藏显示的物体
    /// </summary>
    public GameObject[] hideAllObject;

    /// <summary>
    /// 用户经验条
    /// </summary>
    public ScoreAndExpBar expBar;

    /// <summary>
    /// 联盟申请红点
    /// </summary>
    public GameObject leagueRedPoint;
    #region 界面上所有的物体

    /// <summary>
    /// 用户头像按钮
    /// </summary>
    public Button userInfoButton;

    /// <summary>
    /// 用户头像
    /// </summary>
    public Image avatarImage;

    /// <summary>
    /// 用户头像框
    /// </summary>
    public Image avatarFrameImage;


    /// <summary>
    /// 用户等级
    /// </summary>
    public TextMeshProUGUI userLevelText;


    /// <summary>
    /// VIP按钮
    /// </summary>
    public Button vipButton;

    /// <summary>
    /// VIP可领取奖励红点图标
    /// </summary>
    public GameObject vipRedDot;

    /// <summary>
    /// VIP光效
    /// </summary>
    public Transform vipAnimTrans;

    /// <summary>
    /// Shown together with vipRedDot whenever VIPModel.CurrentTime is not positive, and hidden
    /// otherwise (see OnShow and Event_RefreshTimeChange).
    /// </summary>
    public Transform vIPPatical;

    /// <summary>
    /// VIPimage
    /// </summary>
    public Image vipButtonImage;
    /// <summary>
    /// 左上角任务
    /// </summary>
    public TaskComponent taskComponent;

    /// <summary>
    /// 排行榜按钮
    /// </summary>
    public Button leagueButton;

    /// <summary>
    /// Hidden or shown by Response_TutorialLoadOver according to the UnlockingPlunder tutorial
    /// state.
    /// </summary>
    public Button plunderUIButton;
    /// <summary>
    /// Active when PlunderUIModel reports either a defensive or a battle red dot; kept in step by
    /// PlunderRedDotRefresh.
    /// </summary>
    public GameObject plunderRedDot;
    #region 货币图标 


    /// <summary>
    /// 黄金
    /// </summary>
    public GoldBar goldBar;

    /// <summary>
    /// 筹码
    /// </summary>
    public StoneBar stoneBar;

    /// <summary>
    /// Clicking this bar opens ShopUI on the paid goods tab (OnGemBarClick), unlike the gold and
    /// stone bars, which open ItemInfoUI.
    /// </summary>
    public GemBar gemBar;

    #endregion

    /// <summary>
    /// 防御盾按钮
    /// </summary>
    public Button shieldButton;


    /// <summary>
    /// 防御盾
    /// </summary>
    public Image shieldImage;

    /// <summary>
    /// 防御盾剩余时间
    /// </summary>
    public TextMeshProUGUI shieldRemainTimeText;

    /// <summary>
    /// 防御盾流光
    /// </summary>
    public Image shieldLiuGuangImage;
    /// <summary>
    /// 章节按钮
    /// </summary>
    public Button chapterButton;


    #region 棋盘上的物体的详细信息

    /// <summary>
    /// 详细信息切换按钮
    /// </summary>
    public Button mapObjectDetailToggle;

    /// <summary>
    /// 详细信息切换按钮箭头
    /// </summary>
    public Transform mapObjectDetailToggleArrow;

    /// <summary>
    /// 详细信息容器
    /// </summary>
    public CanvasGroup mapObjectDetailContainer;

    /// <summary>
    /// 物品名称
    /// </summary>
    public TextMeshProUGUI mapObjectNameText;

    /// <summary>
    /// 物体等级
    /// </summary>
    public TextMeshProUGUI mapObjectLevelText;

    /// <summary>
    /// 物体图鉴简介
    /// </summary>
    public TextMeshProUGUI mapObjectDescText;

    /// <summary>
    /// 没有选中物体时，显示的文字 
    /// </summary>
    public TextMeshProUGUI mapObjectNoDescText;

    /// <summary>
    /// 物体说明
    /// </summary>
    public Text MapObjectGameDescText;
    /// <summary>
    /// 选中物体的图鉴按钮
    /// </summary>
    public Button selectedHandbookButton;
    #endregion

    /// <summary>
    /// 销毁物体按钮
    /// </summary>
    public Button destoryObjectButton;

    /// <summary>
    /// 出售物体按钮
    /// </summary>
    public Button sellObjectButton;

    /// <summary>
    /// 出售文字
    /// </summary>
    public TextMeshProUGUI sellObjectText;

    /// <summary>
    /// 出售价格文字
    /// </summary>
    public TextMeshProUGUI sellObjectPriceText;

    /// <summary>
    /// 章节红点
    /// </summary>
    public GameObject chapterRedDot;

    /// <summary>
    /// 点击战役圈圈
    /// </summary>
    public GameObject clickHand;

    /// <summary>
    /// 怪物本
    /// </summary>
    public Button monsterButton;

    /// <summary>
    /// 怪物可合成个数的文字
    /// </summary>
    public TextMeshProUGUI monsterCanMergeCountText;

    /// <summary>
    /// 活动按钮
    /// </summary>
    public Button activityButton;
    /// <summary>
    /// 活动可领取物品的文字
    /// </summary>
    public TextMeshProUGUI checkableRewardCountText;

    /// <summary>
    /// 活动大红点
    /// </summary>
    public Image activityBigRedDot;

    /// <summary>
    /// 活动小红点
    /// </summary>
    public Image activitySmallRedDot;

    /// <summary>
    /// Receives the "play" trigger when there are checkable rewards and "idle" when there are none.
    /// </summary>
    public Animator activityAnimator;

    /// <summary>
    /// 联盟聊天
    /// </summary>
    public Button chatButton;

    /// <summary>
    /// 未读信息文本
    /// </summary>
    public TextMeshProUGUI chatUnReadCountText;

    /// <summary>
    /// 显示更多键
    /// </summary>
    public Button expandButton;

    /// <summary>
    /// 更多键内容
    /// </summary>
    public GameObject expandContent;

    /// <summary>
    /// 隐藏所有键按钮
    /// </summary>
    public Button hideAllButton;

    /// <summary>
    /// 排行榜按键
    /// </summary>
    public Button leaderboardButton;

    /// <summary>
    /// 好友按钮
    /// </summary>
    public Button friendButton;

    /// <summary>
    /// 邮件按钮
    /// </summary>
    public Button mailButton;

    /// <summary>
    /// Element 0 of the expand layout: its position is where every menu item starts when opening
    /// and ends when closing, and it gets no CanvasGroup of its own.
    /// </summary>
    public Transform expandButtonPos;

    /// <summary>
    /// 邮箱未读文本
    /// </summary>
    public TextMeshProUGUI mailUnReadCountText;

    /// <summary>
    /// 图鉴按键
    /// </summary>
    public Button handbookButton;

    /// <summary>
    /// 商店按键
    /// </summary>
    public Button shopButton;

    /// <summary>
    /// 点击显示全部黑盒按钮
    /// </summary>
    public Button showAllButton;

    /// <summary>
    /// 图鉴图标
    /// </summary>
    public Image handbookIcon;

    /// <summary>
    /// 图鉴动画
    /// </summary>
    public GameObject handbookIconAnim;

    /// <summary>
    /// 商店图标
    /// </summary>
    public Image shopIcon;

    /// <summary>
    /// 商店图标动画
    /// </summary>
    public GameObject shopIconAnim;

    /// <summary>
    /// 好友赠送记录文本
    /// </summary>
    public TextMeshProUGUI friendSendHPText;

    /// <summary>
    /// 更多键红点
    /// </summary>
    public GameObject extendRedPoint;

    /// <summary>
    /// 图鉴可更新数量文本
    /// </summary>
    public TextMeshProUGUI handbookText;

    /// <summary>
    /// 商店红点
    /// </summary>
    public GameObject shopRedPoint;

    /// <summary>
    /// 整理按钮
    /// </summary>
    public Button sortOutButton;
    #endregion

    #region 棋盘物体信息
    /// <summary>
    /// 当前选中物体
    /// </summary>
    private MapObject selectedMapObject;

    /// <summary>
    /// Localized tip, loaded once in OnCreate, played by the buttons that are still locked behind a
    /// tutorial step.
    /// </summary>
    private string tipText;

    /// <summary>
    /// Handle of the current VIP breathing loop; PlayVipAnimation overwrites it each time it
    /// restarts itself, so it always names the live iteration.
    /// </summary>
    private Coroutine vipAnimCoroutine;

    /// <summary>
    /// Unity Start; builds expandContents and expandContentsPos, which PlayExpandAnimation indexes,
    /// so the expand menu must not animate before this has run.
    /// </summary>
    public void Start()
    {
        sortOutButton.onClick.AddListener(OnSortOutButtonClick);
        if (ClickObjectMgr.Instance != null)
        {
            ClickObjectMgr.Instance.Event_ClickObject += Event_ClickObject;
        }
        MapMgr.Event_MapObjectRemove += Event_MapObjectRemove;
        PlayerModel.Data.Event_AvatarDataChanged += RefreshAvatar;
        AnnouncementsAndMailUIModel.Event_MailUnReadCountChange += EventMailUnReadCountChange;

        // Order matters: each item slides between its own slot and the previous one, so index 0 is
        // the anchor and later entries fan out from it.
        var expandTransforms = new Transform[]
        {
            expandButtonPos,
            mailButton.transform,
            friendButton.transform,
            leaderboardButton.transform,
            hideAllButton.transform
        };
        expandContentsPos = new Vector3[expandTransforms.Length];
        expandContents = new CanvasGroup[expandTransforms.Length];
        // The bottom safe-area value is folded into every stored position once here, so the tweens
        // never read live layout afterwards.
        var bottomOffset = iPhoneXLayoutUtil.GetAdjustUILayoutOnIPhoneXBottomValue();
        for (int i = 0; i < expandTransforms.Length; i++)
        {
            if (i > 0)
            {
                // Index 0 gets no CanvasGroup and stays null; PlayExpandAnimation and
                // OnExpandButtonClick only touch indices 1 and up.
                expandContents[i] = expandTransforms[i].gameObject.AddComponent<CanvasGroup>();
            }
            expandContentsPos[i] = expandTransforms[i].localPosition + new Vector3(0f, 0f, bottomOffset);
        }
    }

    /// <summary>
    /// Spends 500 gems and runs DebugUI.OneClickPull on the selected object when the player holds
    /// more than 500; below 500 it shows a shortage tip instead.
    /// </summary>
    private void OnSortOutButtonClick() {

        if (PlayerModel.Data.CurrentGem > 500)
        {
            PlayerModel.ChangePlayerDataSendServer(GameProto.MATERIAL_TYPE.MaterialDiamond, GameProto.AFFECT_MATERIAL_TYPE.EsmtBuyLevelShop, -500);
            DebugUI.OneClickPull(selectedMapObject);
        }
        else if (PlayerModel.Data.CurrentGem < 500) {

            MapSceneMgr.ShowTip("钻石不足");
        }
        
    }

    public void Update()
    {
        UpdateShieldTime();
    }

    /// <summary>
    /// Runs every frame from Update. A nonzero ShieldTimeLeft shows the countdown text and sets its
    /// string; zero hides it. SetActive is only called when the active state actually has to
    /// change, and the sprite is updated from the time in both cases.
    /// </summary>
    private void UpdateShieldTime()
    {
        var shieldTimeLeft = PlunderInitialPromptUIModel.ShieldTimeLeft;
        if (shieldTimeLeft != 0)
        {
            if (!shieldRemainTimeText.gameObject.activeSelf)
            {
                shieldRemainTimeText.gameObject.SetActive(true);
            }

            shieldRemainTimeText.text = GlobalVariable.GetShieldTimeStr(shieldTimeLeft);
            shieldImage.sprite = GlobalVariable.GetShieldSprite(shieldTimeLeft);
        }
        else
        {
            if (shieldRemainTimeText.gameObject.activeSelf)
            {
                shieldRemainTimeText.gameObject.SetActive(false);
            }

            shieldImage.sprite = GlobalVariable.GetShieldSprite(shieldTimeLeft);
        }
    }

    /// <summary>
    /// Called each time MainUI is shown: rebuilds every counter and badge from the models, snaps
    /// the currency and exp bars without animation, publishes the exp bar through GlobalVariable
    /// and restarts the VIP breathing loop.
    /// </summary>
    public override void OnShow()
    {
        base.OnShow();
        RefreshMailUnReadText();
        RefreshUserLevel();
        RefreshVipLevel();
        RefreshAvatar();
        RefreshMonsterCanMergeCount();
        RefreshCheckableRewardCount();
        RefreshHandbookButton();
        RefreshShopButton();
        RefreshFriendRedPoint();
        PlayVipButtonAnim();
        RefreshLeagueButton();
        goldBar.RefreshValueWithoutAnimation();
        stoneBar.RefreshValueWithoutAnimation();
        gemBar.RefreshValueWithoutAnimation();
        taskComponent.RefreshAllTask();
        SoundMgr.PlayLoginAndBaseCampBGM();
        GlobalVariable.expBarInMain = expBar;
        expBar.RefreshValueWithoutAnimation();

        // A positive VIPModel.CurrentTime hides the VIP particle and red dot; zero or negative
        // shows both. Event_RefreshTimeChange repeats this rule.
        if (VIPModel.CurrentTime > 0)
        {
            vIPPatical.gameObject.SetActive(false);
            vipRedDot.gameObject.SetActive(false);
        }
        else
        {
            vIPPatical.gameObject.SetActive(true);
            vipRedDot.gameObject.SetActive(true);
        }

        PlunderRedDotRefresh();

        // Each call starts a new shine loop; PlayShieldLiuGuangAnimator restarts itself and keeps
        // no handle.
        StartCoroutine(PlayShieldLiuGuangAnimator());
    }

    /// <summary>
    /// Only the mail counter is refreshed when a UI on top closes, since mail can be read in the
    /// window that just closed.
    /// </summary>
    public override void OnBecameTopCauseByOtherUIClose()
    {
        base.OnBecameTopCauseByOtherUIClose();
        RefreshMailUnReadText();
    }

    /// <summary>
    /// Frames for the shield shine animation, filled once by OnCreate.
    /// </summary>
    List<Sprite> liuGuangSpriteList = new List<Sprite>();

    /// <summary>
    /// One-time setup: loads the shine frames, caches the tip text, adds every button listener and
    /// event subscription, sets the initial hidden states and registers the bars and task component
    /// in GlobalVariable for other code to reach.
    /// </summary>
    public override void OnCreate()
    {
        liuGuangSpriteList = new List<Sprite>();
        // Builds 19 sprite names: i 0 to 9 gives "sheild_00" to "sheild_09" through the
        // zero-padded format, and i 10 to 18 gives "sheild_10" to "sheild_18".
        for (int i = 0; i < 19; i++)
        {
            if (i <= 9)
            {
                liuGuangSpriteList.Add(UGUISpriteAtlasMgr.LoadSprite(string.Format("sheild_0{0}", i), string.Empty));
            }
            else
            {
                liuGuangSpriteList.Add(UGUISpriteAtlasMgr.LoadSprite(string.Format("sheild_{0}", i), string.Empty));
            }
        }


        tipText = L10NMgr.GetText(30300111);
        mailButton.onClick.AddListener(OnMailButtonClick);
        vipButton.onClick.AddListener(OnVipButtonClick);
        userInfoButton.onClick.AddListener(OnUserInfoButtonClick);
        chatButton.onClick.AddListener(OnChatButtonClick);
        plunderUIButton.onClick.AddListener(OnPlunderUIButtonClick);
        shopButton.onClick.AddListener(OnShopUIButtonClick);
        selectedHandbookButton.onClick.AddListener(OnSelectedHandbookButtonClick);
        goldBar.Event_OnClick += OnGoldBarClick;
        stoneBar.Event_OnClick += OnStoneBarClick;
        gemBar.Event_OnClick += OnGemBarClick;
        taskComponent.Event_OnTaskButtonClick += OnTaskButtonClick;
        friendButton.onClick.AddListener(OnFriendButtonClick);
        destoryObjectButton.onClick.AddListener(OnDestoryObjectButtonClick);
        sellObjectButton.onClick.AddListener(OnSellObjectButtonClick);
        handbookButton.onClick.AddListener(OnHandbookButtonClick);
        mapObjectDetailToggle.onClick.AddListener(OnMapObjectDetailToggleButtonClick);
        shieldButton.onClick.AddListener(OnShieldButtonClick);
        chapterButton.onClick.AddListener(OnChapterButtonClick);
        expandButton.onClick.AddListener(OnExpandButtonClick);
        showAllButton.onClick.AddListener(OnShowAllButtonClick);
        hideAllButton.onClick.AddListener(OnHideAllButtonClick);
        sellObjectText.text = L10NMgr.GetText(23600001);
        monsterButton.onClick.AddListener(OnMonsterButtonClick);
        activityButton.onClick.AddListener(OnActivityButtonClick);
        leaderboardButton.onClick.AddListener(OnLeaderboardButtonClick);
        leagueButton.onClick.AddListener(OnLeagueButtonClick);

        showAllButton.gameObject.SetActive(false);
        expandContent.SetActive(false);
        // Passing null puts the detail panel in its empty state before any object has been
        // clicked.
        ShowItemDetailInformation(null);
        chatUnReadCountText.transform.parent.gameObject.SetActive(false);
        FingerMgr.Instance.Event_CloseMoreFeatures += Event_CloseMoreFeatures;
        UIMgr.Event_UIShow += Event_UIShow;
        MapMgr.Event_MapInitialzeLoadFinish += Event_MapInitialzeLoadFinish;

        ChatUIModel.Event_ChatUnreadMountUpdate += Event_ChatUnreadMountUpdate;
        ChatUIModel.Event_RemindOpenStateChange += Event_RemindOpenStateChange;
        PlayerModel.Data.Event_LevelChanged += Response_UserLevelChanged;
        PlayerModel.Data.Event_VIPLevelChange += Response_UserVipLevelChanged;

        TutorialMgr.Event_TutorialLoadOver += Response_TutorialLoadOver;
        MapMgr.Event_AddMonsterWhenGameProgress += OnMonsterCountChanged;
        MapMgr.Event_RemoveMonsterWhenGameProgress += OnMonsterCountChanged;

        CheckActivityModel.Event_CheckableRewardCountChanged +=
            Event_CheckableRewardCountChanged;

        ActivityTaskUIModel.Event_RefreshMianUIRedDot += Event_CheckableRewardCountChanged;

        TaskModel.Event_TaskInitializeOver += Response_TaskInitializeOver;
        TaskModel.Event_OneTaskRefresh += Response_OnTaskRefresh;
        TaskModel.Event_OneTaskCompleted += Response_OnTaskCompleted;

        VIPModel.Event_RefreshTimeChange += Event_RefreshTimeChange;

        GlobalVariable.goldBarInMainUI = goldBar;
        GlobalVariable.stoneBarInMainUI = stoneBar;
        GlobalVariable.gemBarInMainUI = gemBar;
        GlobalVariable.taskComponentInMainUI = taskComponent;
        HandbookModel.Event_CanClickCountChanged += RefreshHandbookButton;
        ShopUIModel.Event_RefreshPrice += RefreshShopButton;
        GlobalVariable.Event_GameStateChange += RefreshShopButton;
        PlayerModel.Event_TaskStarChange += RefreshShopButton;

        // Plain assignment, not +=, so this instance replaces whatever handler ShieldShopUI held
        // before.
        ShieldShopUI.Event_BuyShield = Event_BuyShield;
        FriendModel.Event_RefreshRedPointCount += RefreshFriendRedPoint;
        chapterRedDot.SetActive(false);
        clickHand.SetActive(false);
        MapMgr.Event_AllMonsterSleep += RefreshChapterButton;
        PlayerModel.Data.Event_ActionPowerChanged += RefreshChapterButton;
        PlunderInitialPromptUIModel.Event_FreeTimesChange += PlunderRedDotRefresh;
        PlunderUIModel.Event_RedotRefresh += PlunderRedDotRefresh;

        LeagueModel.Event_RefreshLeagueUI += RefreshLeagueButton;
    }

    /// <summary>
    /// Monster merge counts are only recomputed after a map load when the game is in the main
    /// scene.
    /// </summary>
    private void Event_MapInitialzeLoadFinish()
    {
        if (GlobalVariable.GameState == GameState.MainSceneMode)
        {
            RefreshMonsterCanMergeCount();
        }
    }

    /// <summary>
    /// Any UI being shown while the expand menu is open plays the closing animation, because
    /// PlayExpandAnimation toggles based on expandContent's current state.
    /// </summary>
    private void Event_UIShow(UIBase obj)
    {
        if (expandContent.activeSelf)
        {
            PlayExpandAnimation();
        }
    }

    /// <summary>
    /// Collapses the open expand menu on request, but only once the Hint_HideShowButton tutorial is
    /// complete.
    /// </summary>
    private void Event_CloseMoreFeatures()
    {
        if (Universal.Tutorial.TutorialModel.IsTutorialComplete(TutorialSection.Hint_HideShowButton))
        {
            if (expandContent.activeSelf)
            {
                PlayExpandAnimation();
            }
        }
    }

    private void PlunderRedDotRefresh()
    {
        if (PlunderUIModel.ShowDefensiveRedDot || PlunderUIModel.ShowBattleRedDot)
            plunderRedDot.gameObject.SetActive(true);
        else
            plunderRedDot.gameObject.SetActive(false);
    }

    /// <summary>
    /// A tip of 1 always shows the VIP particle and red dot; any other value falls back to the same
    /// CurrentTime test that OnShow uses.
    /// </summary>
    private void Event_RefreshTimeChange(int tip)
    {
        //1为过期

        if (tip == 1)
        {
            vIPPatical.gameObject.SetActive(true);
            vipRedDot.gameObject.SetActive(true);
        }
        else if (VIPModel.CurrentTime > 0)
        {
            vIPPatical.gameObject.SetActive(false);
            vipRedDot.gameObject.SetActive(false);
        }
        else
        {
            vIPPatical.gameObject.SetActive(true);
            vipRedDot.gameObject.SetActive(true);
        }
    }

    private void OnMailButtonClick()
    {
        TDGAModel.UserDefineEvent(SelfEvent.MAINUI_CLICK_MAIL, string.Empty);
        UIMgr.ShowUI("AnnouncementsAndMailUI", AnnouncementsAndMailType.Mail);
    }


    /// <summary>
    /// Opens VIPUI only after the NewTask tutorial is complete; before that it plays the cached
    /// locked tip.
    /// </summary>
    private void OnVipButtonClick()
    {
        TDGAModel.UserDefineEvent(SelfEvent.MAINUI_CLICK_VIP, string.Empty);
        if (Universal.Tutorial.TutorialModel.IsTutorialComplete(TutorialSection.NewTask))
        {
            UIMgr.ShowUI("VIPUI");
        }
        else
        {
            AnimMgr.PlayThirdLevelTip(tipText);
        }
    }

    private void Event_RemindOpenStateChange(bool state)
    {
        RefreshChatUnreadCount();
    }

    private void Event_ChatUnreadMountUpdate(int chatMount)
    {
        RefreshChatUnreadCount();
    }

    /// <summary>
    /// Unlike the VIP button, the task list opens as soon as NewTask is unlocked, even if that step
    /// is not yet complete.
    /// </summary>
    private void OnTaskButtonClick()
    {
        TDGAModel.UserDefineEvent(SelfEvent.MAINUI_CLICK_TASK, string.Empty);
        if (Universal.Tutorial.TutorialModel.IsTutorialUnlockAndNotComplete(TutorialSection.NewTask) ||
            Universal.Tutorial.TutorialModel.IsTutorialComplete(TutorialSection.NewTask))
        {
            UIMgr.ShowUI("TaskUI");
        }
        else
        {
            AnimMgr.PlayThirdLevelTip(tipText);
        }
    }

    private void OnMonsterButtonClick()
    {
        TDGAModel.UserDefineEvent(SelfEvent.MAINUI_CLICK_MONSTER, string.Empty);
        UIMgr.ShowUI("MonsterHandbookUI");
    }

    private void OnActivityButtonClick()
    {
        TDGAModel.UserDefineEvent(SelfEvent.MAINUI_CLICK_ACTIVITY, string.Empty);
        UIMgr.ShowUI("AllActivityUI");
    }

    private void OnLeaderboardButtonClick()
    {
        TDGAModel.UserDefineEvent(SelfEvent.RAND_BUTTON_TAP, string.Empty);
        UIMgr.ShowUI("LeaderboardUI");
    }

    private void OnLeagueButtonClick()
    {
        TDGAModel.UserDefineEvent(SelfEvent.MAINUI_CLICK_LEAGUE, string.Empty);
        UIMgr.ShowUI("LeagueUI");
    }

    /// <summary>
    /// Hides every object in hideAllObject and leaves showAllButton as the only way back;
    /// OnShowAllButtonClick reverses both steps.
    /// </summary>
    private void OnHideAllButtonClick()
    {
        foreach (var go in hideAllObject)
        {
            go.SetActive(false);
        }
        showAllButton.gameObject.SetActive(true);
    }

    private void OnShowAllButtonClick()
    {
        foreach (var go in hideAllObject)
        {
            go.SetActive(true);
        }
        showAllButton.gameObject.SetActive(false);
    }

    private void OnUserInfoButtonClick()
    {
        TDGAModel.UserDefineEvent(SelfEvent.MAINUI_CLICK_AVATAR, string.Empty);
        UIMgr.ShowUI("UserInforUI");
    }

    private void OnChatButtonClick()
    {
        TDGAModel.UserDefineEvent(SelfEvent.MAINUI_CLICK_CHAT, string.Empty);
        UIMgr.ShowUI("ChatUI");
    }

    /// <summary>
    /// Ignored while MapMgr.IsPurifying. Otherwise it clears both chapter hints and bumps the
    /// persisted "clickHandTip" counter without letting it pass HAND_TIP_COUNT (0 to 1 to 2, then
    /// it stays at 2), then swaps MainUI for ChapterSelectUI.
    /// </summary>
    private void OnChapterButtonClick()
    {
        TDGAModel.UserDefineEvent(SelfEvent.MAINUI_CLICK_CHAPTER, string.Empty);
        if (Universal.Tutorial.TutorialModel.IsTutorialComplete(TutorialSection.Save))
        {
            if (MapMgr.IsPurifying) {
                return;
            }
            chapterRedDot.SetActive(false);
            clickHand.SetActive(false);
            var tipCount = PlayerPrefs.GetInt("clickHandTip", 0);
            if (tipCount < HAND_TIP_COUNT)
            {
                tipCount++;
                PlayerPrefs.SetInt("clickHandTip", tipCount);
            }
            UIMgr.HideUI("MainUI");
            UIMgr.ShowUI("ChapterSelectUI");
        }
        else
        {
            AnimMgr.PlayThirdLevelTip(tipText);
        }
    }

    private void OnFriendButtonClick()
    {
        TDGAModel.UserDefineEvent(SelfEvent.MAINUI_CLICK_FRIEND, string.Empty);
        UIMgr.ShowUI("FriendUI");
    }

    /// <summary>
    /// 跳转到对应物体图鉴
    /// </summary>
    private void OnSelectedHandbookButtonClick()
    {
        TDGAModel.UserDefineEvent(SelfEvent.MAINUI_CLICK_HANDBOOK, string.Empty);
        // Uses the id of selectedMapObject; the button is only made visible by
        // ShowItemDetailInformation when an object is selected.
        UIMgr.ShowUI("HandbookUI", selectedMapObject.BasicData.id);
    }

    /// <summary>
    /// 详细信息切换按钮被点击
    /// </summary>
    private void OnMapObjectDetailToggleButtonClick()
    {
        // Refuses a new toggle while either the container or the arrow is still tweening, so the
        // two halves of the animation cannot overlap.
        if (DOTween.IsTweening(mapObjectDetailContainer) || DOTween.IsTweening(mapObjectDetailToggleArrow))
        {
            return;
        }

        // currentActive is captured before anything changes: true means the panel is open and will
        // close, turning the arrow to -180 and going from scale and alpha 1 to 0; false means it
        // opens from 0 to 1.
        var currentActive = mapObjectDetailContainer.gameObject.activeSelf;
        var toAngle = mapObjectDetailContainer.gameObject.activeSelf ? -180 : 0;
        float scale = mapObjectDetailContainer.gameObject.activeSelf ? 0 : 1;

        mapObjectDetailToggleArrow.DORotate(new Vector3(0, 0, toAngle), 0.12f)
            .OnComplete(() =>
            {
                // The container is activated before its tween even when closing, and only the
                // final callback sets the real end state (!currentActive), so it stays visible
                // while it shrinks.
                mapObjectDetailContainer.gameObject.SetActive(true);

                var ease = currentActive ? Ease.InBack : Ease.OutBack;

                mapObjectDetailContainer.DOFade(scale, 0.24f)
                    .ChangeStartValue(1 - scale)
                    .SetEase(ease);
                mapObjectDetailContainer.transform.DOScaleX(scale, 0.24f)
                    .ChangeStartValue(1 - scale)
                    .SetEase(ease)
                    .OnComplete(() => { mapObjectDetailContainer.gameObject.SetActive(!currentActive); });
            });
    }

    /// <summary>
    /// 图鉴按钮被点击
    /// </summary>
    private void OnHandbookButtonClick()
    {
        TDGAModel.UserDefineEvent(SelfEvent.MAINUI_CLICK_HANDBOOK, string.Empty);
        UIMgr.ShowUI("HandbookUI");
    }

    /// <summary>
    /// 出售物体按钮被点击
    /// </summary>
    private void OnSellObjectButtonClick()
    {
        //首战未结束
        if (!Universal.Tutorial.TutorialModel.IsTutorialComplete(TutorialSection.PlunderWin) &&
            !Universal.Tutorial.TutorialModel.IsTutorialComplete(TutorialSection.PlunderFail))
        {
            AnimMgr.PlayThirdLevelTip(tipText);
            return;
        }

        if (selectedMapObject == null)
        {
            return;
        }

        if (GlobalVariable.GameState == GameState.MainSceneMode)
        {
            if (selectedMapObject.IsMonster)
            {
                if (MapMgr.AllBaseCampMonsterDic.Count <= 1)
                {
                    AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(23200005));
                    return;
                }
            }

            if (selectedMapObject.BasicData.objectType == (int)GameProto.DataType.Node)
            {
                if (MapMgr.GetMapObjectEntityCountByObjectType((int)GameProto.DataType.Node) <= 1)
                {
                    AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(23200006));
                    return;
                }
            }
        }

        if (selectedMapObject.BasicData.ensureSale)
        {
            UIMgr.ShowUI("SellGoodWindowUI", selectedMapObject);
        }
        else
        {
            SoundMgr.PlaySellAndKill();
            // Gold is capped at GoldCeiling. With 900 gold, a ceiling of 1000 and a price of 50,
            // 950 fits and the full 50 is granted and logged as a sale; at a price of 200, 1100
            // would overflow, so only 100 is granted and the event is logged as a delete.
            if (PlayerModel.Data.CurrentGold + selectedMapObject.BasicData.price <=  PlayerModel.Data.GoldCeiling)
            {
                GlobalVariable.ActiveGoldBar.PlayFlyInAnimationFromMap(selectedMapObject, selectedMapObject.BasicData.price);
                PlayerModel.ChangePlayerDataSendServer(GameProto.MATERIAL_TYPE.MaterialMoney, GameProto.AFFECT_MATERIAL_TYPE.EcmtBuyLevelTime, selectedMapObject.BasicData.price);
                MapMgr.Instance.RemoveMapObjectEntity(selectedMapObject);
                SceneObjectGestureMgr.RecycleInstanceAllOutLine();
                TDGAModel.UserDefineEvent(SelfEvent.BASECAMP_SELL_ITEM, selectedMapObject.BasicData.id.ToString());
                SendRemoveMapObjectInfoToServer(selectedMapObject);
            }
            else
            {
                // If current gold is already above the ceiling, no gold is granted at all, but the
                // object is still removed.
                if (PlayerModel.Data.CurrentGold <= PlayerModel.Data.GoldCeiling)
                {
                    GlobalVariable.ActiveGoldBar.PlayFlyInAnimationFromMap(selectedMapObject, PlayerModel.Data.GoldCeiling - PlayerModel.Data.CurrentGold);
                    PlayerModel.ChangePlayerDataSendServer(GameProto.MATERIAL_TYPE.MaterialMoney, GameProto.AFFECT_MATERIAL_TYPE.EcmtBuyLevelTime, PlayerModel.Data.GoldCeiling - PlayerModel.Data.CurrentGold);
                }
                MapMgr.Instance.RemoveMapObjectEntity(selectedMapObject);
                SceneObjectGestureMgr.RecycleInstanceAllOutLine();
                SendRemoveMapObjectInfoToServer(selectedMapObject);
                TDGAModel.UserDefineEvent(SelfEvent.BASECAMP_DELETE_ITEM, selectedMapObject.BasicData.id.ToString());
            }

            // The floating tip always shows the full price, even when the ceiling reduced what was
            // actually granted.
            AnimMgr.PlayFirstLevelTipFromMap("+" + selectedMapObject.BasicData.price.ToString(),
                              selectedMapObject.tipMountPosition.transform.position);
            // Cleared so the detail buttons cannot act twice on an object that has been removed.
            selectedMapObject = null;
        }
    }

    /// <summary>
    /// Object whose destroy animation is playing; DisappearAnimationFinish reads it, and it is set
    /// back to null afterwards.
    /// </summary>
    MapObject disappearingMapObject;

    /// <summary>
    /// 销毁物体按钮被点击
    /// </summary>
    private void OnDestoryObjectButtonClick()
    {
        //首战未结束
        if (!Universal.Tutorial.TutorialModel.IsTutorialComplete(TutorialSection.PlunderWin) &&
            !Universal.Tutorial.TutorialModel.IsTutorialComplete(TutorialSection.PlunderFail))
        {
            AnimMgr.PlayThirdLevelTip(tipText);
            return;
        }

        if (GlobalVariable.GameState == GameState.MainSceneMode)
        {
            if (selectedMapObject.IsMonster)
            {
                if (MapMgr.AllBaseCampMonsterDic.Count <= 1)
                {
                    AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(23200005));
                    return;
                }
            }

            if (selectedMapObject.BasicData.objectType == (int)GameProto.DataType.Node)
            {
                if (MapMgr.GetMapObjectEntityCountByObjectType((int)GameProto.DataType.Node) <= 1)
                {
                    AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(23200006));
                    return;
                }
            }
        }

        SoundMgr.PlaySellAndKill();
        destoryObjectButton.gameObject.SetActive(false);
        selectedMapObject.IsCanBeSelected = false;
        // The object is captured in a local variable so the completion callback acts on it, even
        // if the selection changes during the animation.
        var target = selectedMapObject;
        disappearingMapObject = target;

        AnimMgr.PlayDisappearAnimation(target.entityTransform, 0.5f, true)
            .OnComplete(() =>
            {
                // Reassigned from the captured target because a second destroy started during the
                // animation would have overwritten the shared field.
                disappearingMapObject = target;
                DisappearAnimationFinish();
            });
    }


    /// <summary>
    /// Reports, removes and syncs the destroyed object. The selection is cleared only if it still
    /// points at that object, so a newer selection made during the animation survives.
    /// </summary>
    private void DisappearAnimationFinish()
    {
        TDGAModel.UserDefineEvent(SelfEvent.BASECAMP_DELETE_ITEM, disappearingMapObject.BasicData.id.ToString());
        MapMgr.Instance.RemoveMapObjectEntity(disappearingMapObject);
        SceneObjectGestureMgr.RecycleInstanceAllOutLine();
        SendRemoveMapObjectInfoToServer(disappearingMapObject);

        if (selectedMapObject == disappearingMapObject)
        {
            selectedMapObject = null;
        }

        disappearingMapObject = null;
    }

    /// <summary>
    /// 出征按钮被点击
    /// </summary>
    private void OnPlunderUIButtonClick()
    {
        TDGAModel.UserDefineEvent(SelfEvent.MAINUI_CLICK_PLUNDER, string.Empty);
        // The state is set before ShowUI so that it is already in place when PlunderUI shows.
        PlunderUIModel.uiState = PlunderUIEnum.PlunderMainUI;
        UIMgr.ShowUI("PlunderUI");
    }

    private void OnShopUIButtonClick()
    {
        TDGAModel.UserDefineEvent(SelfEvent.MAINUI_CLICK_SHOP, string.Empty);
        UIMgr.ShowUI("ShopUI");
    }

    private void OnGoldBarClick()
    {
        UIMgr.ShowUI("ItemInfoUI", PlayerDataType.CurrentGold);
    }

    private void OnStoneBarClick()
    {
        UIMgr.ShowUI("ItemInfoUI", PlayerDataType.CurrentStone);
    }

    private void OnShieldButtonClick()
    {
        TDGAModel.UserDefineEvent(SelfEvent.MAINUI_CLICK_SHIELD, string.Empty);
        UIMgr.ShowUI("ShieldShopUI");
    }

    /// <summary>
    /// Ignored while any menu item (index 1 and up) is still tweening, so the open and close
    /// sequences cannot interleave.
    /// </summary>
    private void OnExpandButtonClick()
    {
        for (int i = 1; i < expandContents.Length; i++)
        {
            if (DOTween.IsTweening(expandContents[i]))
            {
                return;
            }
        }

        PlayExpandAnimation();
    }

    /// <summary>
    /// Per-item CanvasGroups built in Start; index 0 is null.
    /// </summary>
    private CanvasGroup[] expandContents;
    /// <summary>
    /// Resting local positions of the expand items, bottom offset included, in the same order as
    /// expandContents.
    /// </summary>
    private Vector3[] expandContentsPos;

    /// <summary>
    /// Toggles the expand menu by cascading items between neighbouring slots. With five entries,
    /// opening runs i = 1..4, each moving from slot i-1 to slot i after a delay of (i-1)*0.07s.
    /// Closing runs i = 4..1, each moving from slot i to slot i-1 after a delay of (4-i)*0.07s.
    /// Alpha fades to 1 or 0 at the same time.
    /// </summary>
    private void PlayExpandAnimation()
    {
        var currentActive = expandContent.activeSelf;

        var begin = currentActive ? expandContents.Length - 1 : 1;
        // Works out to 4 when opening (begin 1) and to 1 when closing (begin 4), so the loop
        // condition (end - i) * inc >= 0 covers the same items in either direction.
        var end = (expandContents.Length - 1 - begin) + 1;
        var inc = currentActive ? -1 : 1;

        var fade = currentActive ? 0 : 1;

        // Forced active so the items stay visible while closing; the last tween's callback sets
        // the final state.
        expandContent.SetActive(true);

        for (int i = begin; (end - i) * inc >= 0; i += inc)
        {
            var delayTime = Mathf.Abs(i - begin);

            var startIndex = currentActive ? i : i - 1;
            var endIndex = currentActive ? i - 1 : i;

            expandContents[i].alpha = 1 - fade;
            expandContents[i].transform.localPosition = expandContentsPos[startIndex];

            expandContents[i].transform.DOLocalMove(expandContentsPos[endIndex], 0.07f)
                .SetDelay(delayTime * 0.07f)
                .SetEase(Ease.Linear);

            var tween = expandContents[i].DOFade(fade, 0.07f)
                .ChangeStartValue(1 - fade)
                .SetDelay(delayTime * 0.07f)
                .SetEase(Ease.Linear);

            // Only the last item in the cascade gets the completion callback, so the final state,
            // the analytics event and the red-point refresh happen once, after every item has
            // finished.
            if ((end - i) * inc == 0)
            {
                tween.OnComplete(() =>
                {
                    expandContent.SetActive(!currentActive);
                    if (currentActive)
                    {
                        TDGAModel.UserDefineEvent(SelfEvent.MAINUI_CLICK_EXTEND_OFF, string.Empty);
                    }
                    else
                    {
                        TDGAModel.UserDefineEvent(SelfEvent.MAINUI_CLICK_EXTEND_ON, string.Empty);
                    }

                    RefreshExtendRedPoint();
                });
            }
        }
    }

    /// <summary>
    /// Shows the shine frame animation for 3 seconds, hides it for 1 second, then starts a fresh
    /// copy of itself, looping for as long as the component runs coroutines.
    /// </summary>
    private IEnumerator PlayShieldLiuGuangAnimator()
    {
        shieldLiuGuangImage.gameObject.SetActive(true);
        ImageExpansion.PlayImageFrameAnimation(shieldLiuGuangImage, liuGuangSpriteList, 10, null);
        yield return new WaitForSeconds(3f);
        shieldLiuGuangImage.gameObject.SetActive(false);
        yield return new WaitForSeconds(1f);
        StartCoroutine(PlayShieldLiuGuangAnimator());
    }

    /// <summary>
    /// 显示物体详细信息
    /// </summary>
    /// <param name="mapObject">物体 可为null</param>
    private void ShowItemDetailInformation(MapObject mapObject)
    {
        DebugUI.ShowObjectDebugInfo(mapObject);

        if (mapObject != null)
        {
            if (mapObject.BasicData.canDrag && mapObject.BasicData.objectType != (int)GameProto.DataType.Node)
            {
                sortOutButton.gameObject.SetActive(false);
            }
            else
            {
                sortOutButton.gameObject.SetActive(false);
            }
            mapObjectNoDescText.gameObject.SetActive(false);
            selectedHandbookButton.gameObject.SetActive(true);
            mapObjectDescText.gameObject.SetActive(true);

            selectedMapObject = mapObject;

            mapObjectNameText.text = L10NMgr.GetText(mapObject.BasicData.name);

            // Level 0 shows no level text; any other level renders as, say, "(Lv.3)".
            if (mapObject.BasicData.level == 0)
            {
                mapObjectLevelText.text = string.Empty;
            }
            else
            {
                mapObjectLevelText.text = string.Format("(Lv.{0})", mapObject.BasicData.level);
            }

            // Monsters show their action points instead of a description. AP 3 of 5 renders as the
            // label followed by "3/5", using one colour tag when AP is zero and another otherwise.
            if (mapObject.IsMonster)
            {
                if (mapObject.CurrentAP == 0)
                {
                    mapObjectDescText.text = string.Format("{0}<#B70804>{1}/{2}", L10NMgr.GetText(23200007),
                               mapObject.CurrentAP, mapObject.APCeiling);
                }
                else
                {
                    mapObjectDescText.text = string.Format("{0}<#98C74F>{1}/{2}", L10NMgr.GetText(23200007),
                                mapObject.CurrentAP, mapObject.APCeiling);
                }
            }
            else
            {
                mapObjectDescText.text = L10NMgr.GetText(mapObject.BasicData.describe);
            }

            if (mapObject.BasicData.illustration == 7)
            {
                selectedHandbookButton.gameObject.SetActive(false);
            }
            else
            {
                selectedHandbookButton.gameObject.SetActive(true);
            }

            // Trophy balls never get sell or destroy. canSell 1 shows sell with the price, 2 shows
            // destroy only, and 0 shows neither; other values leave the buttons as they were.
            if (mapObject.IsTrophyBall)
            {
                destoryObjectButton.gameObject.SetActive(false);
                sellObjectButton.gameObject.SetActive(false);
            }
            else if (mapObject.BasicData.canSell == 1)
            {
                destoryObjectButton.gameObject.SetActive(false);
                sellObjectButton.gameObject.SetActive(true);
                sellObjectPriceText.text = mapObject.BasicData.price.ToString();
            }
            else if (mapObject.BasicData.canSell == 2)
            {
                destoryObjectButton.gameObject.SetActive(true);
                sellObjectButton.gameObject.SetActive(false);
            }
            else if (mapObject.BasicData.canSell == 0)
            {
                destoryObjectButton.gameObject.SetActive(false);
                sellObjectButton.gameObject.SetActive(false);
            }
        }
        else
        {
            sortOutButton.gameObject.SetActive(false);
            mapObjectNameText.text = string.Empty;
            mapObjectLevelText.text = string.Empty;
            mapObjectNoDescText.text = L10NMgr.GetText(23600002);
            destoryObjectButton.gameObject.SetActive(false);
            sellObjectButton.gameObject.SetActive(false);
            selectedHandbookButton.gameObject.SetActive(false);
            mapObjectDescText.gameObject.SetActive(false);
            mapObjectNoDescText.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// 获得更多筹码按钮被点击
    /// </summary>
    private void OnGemBarClick()
    {
        TDGAModel.UserDefineEvent(SelfEvent.MAINUI_CLICK_PURCHASE, string.Empty);
        // Relies on ShowUI returning the ShopUICtrl instance so the paid goods tab can be chosen
        // right after opening.
        var shopCtrl = (ShopUICtrl)UIMgr.ShowUI("ShopUI");
        shopCtrl.RefrshUI(ShopTag.PaidGoodsShop);
    }

    /// <summary>
    /// 物体被删除时
    /// </summary>
    /// <param name="obj">被删除物体</param>
    private void Event_MapObjectRemove(MapObject obj)
    {
        // Only removing the object that is currently selected resets the panel; other removals
        // leave it alone.
        if (selectedMapObject != null)
        {
            if (selectedMapObject == obj)
            {
                ShowItemDetailInformation(null);
            }
        }
    }

    /// <summary>
    /// 选中新物体
    /// </summary>
    /// <param name="arg1">点击位置</param>
    /// <param name="arg2">选中物体 可为null</param>
    private void Event_ClickObject(Vector2 arg1, MapObject arg2)
    {
        // Both branches amount to copying arg2, so clicking empty space (null) clears the
        // selection and the panel.
        if (arg2 != null)
        {
            selectedMapObject = arg2;
        }
        else
        {
            selectedMapObject = null;
        }

        ShowItemDetailInformation(selectedMapObject);
    }

    #endregion

    #region 邮件相关

    /// <summary>
    /// 邮件数量发送变化
    /// </summary>
    /// <param name="value"></param>
    private void EventMailUnReadCountChange(int value)
    {
        // Writes the raw count with no 99 cap and no visibility change, unlike
        // RefreshMailUnReadText.
        mailUnReadCountText.text = value.ToString();
    }

    #endregion

    /// <summary>
    /// 教程加载完成时
    /// </summary>
    private void Response_TutorialLoadOver()
    {
        //玩家进度到4级时
        if (Universal.Tutorial.TutorialModel.IsTutorialUnlockAndNotComplete(
            TutorialSection.UnlockingPlunder)
            || Universal.Tutorial.TutorialModel.IsTutorialComplete(
            TutorialSection.UnlockingPlunder))
        {
            //解锁出征按钮，联盟，防御盾
            plunderUIButton.gameObject.SetActive(true);
            leagueButton.gameObject.SetActive(true);
            shieldButton.gameObject.SetActive(true);
        }
        else
        {
            plunderUIButton.gameObject.SetActive(false);
            leagueButton.gameObject.SetActive(false);
            shieldButton.gameObject.SetActive(false);
        }

        //玩家进度到导引 - 首战完成 10-2和10-3时
        if (Universal.Tutorial.TutorialModel.IsTutorialComplete(
            TutorialSection.UnlockingPlunder))
        {
            //解锁活动按钮，聊天按钮，更多键按钮，怪物本按钮
            activityButton.gameObject.SetActive(true);
            chatButton.gameObject.SetActive(true);
            expandButton.gameObject.SetActive(true);
            monsterButton.gameObject.SetActive(true);
        }
        else
        {
            activityButton.gameObject.SetActive(false);
            chatButton.gameObject.SetActive(false);
            expandButton.gameObject.SetActive(false);
            expandContent.gameObject.SetActive(false);
            monsterButton.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 用户等级发生变化时
    /// </summary>
    private void Response_UserLevelChanged()
    {
        RefreshUserLevel();
    }

    /// <summary>
    /// vip等级发生变化时
    /// </summary>
    /// <param name="obj"></param>
    private void Response_UserVipLevelChanged(int obj)
    {
        RefreshVipLevel();
    }

    private void Event_CheckableRewardCountChanged()
    {
        RefreshCheckableRewardCount();
    }

    private void OnMonsterCountChanged(MapObject obj)
    {
        RefreshMonsterCanMergeCount();
    }

    /// <summary>
    /// 刷新邮件未读数量显示
    /// </summary>
    private void RefreshMailUnReadText()
    {
        // Counts of 99 or more show "99"; below that the exact number is shown and the badge is
        // visible only when it is positive. The extend red point is refreshed afterwards because
        // it depends on unread mail.
        var unReadMailCount = AnnouncementsAndMailUIModel.UnReadMailCount;
        if (unReadMailCount >= 99)
        {
            mailUnReadCountText.text = "99";
        }
        else
        {
            mailUnReadCountText.text = unReadMailCount.ToString();
            mailUnReadCountText.transform.parent.gameObject.SetActive(unReadMailCount > 0);
        }

        RefreshExtendRedPoint();
    }

    private void RefreshUserLevel()
    {
        userLevelText.text = PlayerModel.Data.Level.ToString();
    }

    private void RefreshVipLevel()
    {
        vipButtonImage.sprite = GlobalVariable.GetVipSprite(PlayerModel.Data.VipLevel);
    }

    /// <summary>
    /// Both sprites are resized to their native size, and the frame's pivot is taken from its
    /// texture so that differently shaped frames line up.
    /// </summary>
    private void RefreshAvatar()
    {
        avatarImage.sprite = GlobalVariable.GetAvatar(PlayerModel.Data.AvatarID, PlayerModel.Data.AvatarUrl);
        avatarImage.SetNativeSize();

        avatarFrameImage.sprite = GlobalVariable.GetAvatarFrame(PlayerModel.Data.AvatarBoxID);
        avatarFrameImage.SetNativeSize();

        UIUtil.ApplyTexturePivotToImage(avatarFrameImage);
    }

    private void RefreshMonsterCanMergeCount()
    {
        // Clamped to 0..99, so 150 shows "99" and a negative value hides the badge.
        var canMergeMonsterMount = Mathf.Clamp(MonsterIllustrationMsgModel.CanMergeMonsterMount, 0, 99);
        monsterCanMergeCountText.transform.parent.gameObject.SetActive(canMergeMonsterMount > 0);
        monsterCanMergeCountText.text = canMergeMonsterMount.ToString();
    }

    private void RefreshCheckableRewardCount()
    {
        // Both dots are cleared first, so exactly one of them, or none, ends up visible. Zero
        // rewards show the small dot only when an activity exists; any reward count shows the big
        // dot with the number capped at "99".
        var checkableRewardCount = CheckActivityModel.CheckableRewardCount;

        activitySmallRedDot.gameObject.SetActive(false);
        activityBigRedDot.gameObject.SetActive(false);

        if (checkableRewardCount == 0)
        {
            activityBigRedDot.gameObject.SetActive(false);

            if (ActivityTaskUIModel.HaveActivity)
            {
                activitySmallRedDot.gameObject.SetActive(true);
            }
        }
        else
        {
            activityBigRedDot.gameObject.SetActive(true);
            if (checkableRewardCount >= 99)
            {
                checkableRewardCountText.text = "99";
            }
            else
            {
                checkableRewardCountText.text = checkableRewardCount.ToString();
            }
        }

        if (checkableRewardCount > 0)
        {
            activityAnimator.SetTrigger("play");
        }
        else
        {
            activityAnimator.SetTrigger("idle");
        }

    }

    private void RefreshChatUnreadCount()
    {
        // Same 99 cap rule as the mail counter, applied to ChatUIModel.MsgMount.
        var count = ChatUIModel.MsgMount;

        if (count >= 99)
        {
            chatUnReadCountText.text = "99";
        }
        else
        {
            chatUnReadCountText.text = count.ToString();
            chatUnReadCountText.transform.parent.gameObject.SetActive(count > 0);
        }
    }

    /// <summary>
    /// The task list is rebuilt only while TaskUI is open, but the shop button is refreshed on
    /// every task change, since it also listens to the task star count.
    /// </summary>
    private void Response_OnTaskRefresh(TaskGameData gamedata)
    {
        if (UIMgr.IsOpen("TaskUI"))
        {
            taskComponent.RefreshAllTask();
        }
        RefreshShopButton();
    }

    private void Response_OnTaskCompleted(TaskGameData gamedata)
    {
        if (UIMgr.IsOpen("TaskUI"))
        {
            taskComponent.RefreshAllTask();
        }
        RefreshShopButton();
    }

    private void Response_TaskInitializeOver()
    {
        taskComponent.RefreshAllTask();
    }

    /// <summary>
    /// 发送删除Map对象到服务器
    /// </summary>
    /// <param name="mapObject"></param>
    private void SendRemoveMapObjectInfoToServer(MapObject mapObject)
    {
        if (!mapObject.BasicData.detachGrid)
        {
            DataConvert.removeList.Add(DataConvert.GetCoord(mapObject.StaticPos));
            DataConvert.ConverUpdateObjectToSendServer(GameProto.Object_act_type.Delete);
        }
        else if (mapObject.IsMonster)
        {
            DataConvert.DelMonsterToServer(mapObject);
        }
    }

    /// <summary>
    /// Flies a copy of the bought shield's icon from the shop element to the shield button;
    /// TipFlyCallback runs when it arrives.
    /// </summary>
    public void Event_BuyShield(Image uiElement)
    {
        AnimMgr.PlayTipFlyAnimation(new TipFlyMessage()
        {
            startPos = uiElement.transform.position,
            iconName = uiElement.sprite.name,
            startFromMap = false,
            callback = TipFlyCallback,
            endPos = shieldButton.transform.position,
            count = 0
        });
    }

    private void TipFlyCallback(TipFly tipFly)
    {
        if (DOTween.IsTweening(shieldButton))
        {
            return;
        }
        // Pulses the shield button on arrival: it grows to 1.1 over 0.2 seconds, then returns to 1
        // over 0.1 seconds.
        var seq = DOTween.Sequence();

        var tween1 = shieldButton.transform.DOScale(Vector3.one * 1.1f, 0.2f);

        var tween2 = shieldButton.transform.DOScale(Vector3.one * 1.0f, 0.1f);

        seq.Append(tween1);
        seq.Append(tween2);
    }

    public void PlayVipButtonAnim()
    {
        // The running loop is stopped by its own handle, so showing MainUI again leaves one loop.
        if (vipAnimCoroutine != null)
            StopCoroutine(vipAnimCoroutine);
        vipAnimCoroutine = StartCoroutine(PlayVipAnimation());
    }

    /// <summary>
    /// Breathes the VIP effect for 4 seconds, kills its tweens and snaps its scale back to 1, rests
    /// 10 seconds, then starts the next iteration and stores its handle.
    /// </summary>
    public IEnumerator PlayVipAnimation()
    {
        AnimMgr.PlayBreathAnimation(vipAnimTrans, 1.15f, 1f);
        yield return new WaitForSeconds(4);
        vipAnimTrans.DOKill();
        vipAnimTrans.transform.localScale = Vector3.one;
        yield return new WaitForSeconds(10);

        vipAnimCoroutine = StartCoroutine(PlayVipAnimation());
    }

    /// <summary>
    /// 刷新图鉴按钮
    /// </summary>
    private void RefreshHandbookButton()
    {
        // A positive count swaps the static icon for the animated one and shows the count badge;
        // zero restores the static icon and hides the badge.
        if (HandbookModel.CanClickCount > 0)
        {
            handbookIconAnim.SetActive(true);
            handbookIcon.enabled = false;
            handbookText.text = HandbookModel.CanClickCount.ToString();
            handbookText.transform.parent.gameObject.SetActive(true);
        }
        else
        {
            handbookIconAnim.SetActive(false);
            handbookIcon.enabled = true;
            handbookText.text = string.Empty;
            handbookText.transform.parent.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 刷新商店按钮
    /// </summary>
    private void RefreshShopButton()
    {
        // In the main scene, the animated icon shows while fewer than 4 items are sold out, and
        // the red point follows HaveUnlockAndNoDisplayItem; in any other state, the static icon
        // shows and there is no red point.
        if(GlobalVariable.GameState == GameState.MainSceneMode)
        {
            if (ShopUIModel.GetSoldOutCount() >= 4)
            {
                shopIconAnim.SetActive(false);
                shopIcon.enabled = true;
            }
            else
            {
                shopIconAnim.SetActive(true);
                shopIcon.enabled = false;
            }

            shopRedPoint.SetActive(ShopUIModel.HaveUnlockAndNoDisplayItem());
        }
        else
        {
            shopIconAnim.SetActive(false);
            shopIcon.enabled = true;
            shopRedPoint.SetActive(false);
        }
    }

    /// <summary>
    /// Overload for Event_GameStateChange; it ignores its argument and reads
    /// GlobalVariable.GameState, with the same logic as the parameterless version.
    /// </summary>
    private void RefreshShopButton(GameState state)
    {
        if (GlobalVariable.GameState == GameState.MainSceneMode)
        {
            if (ShopUIModel.GetSoldOutCount() >= 4)
            {
                shopIconAnim.SetActive(false);
                shopIcon.enabled = true;
            }
            else
            {
                shopIconAnim.SetActive(true);
                shopIcon.enabled = false;
            }

            shopRedPoint.SetActive(ShopUIModel.HaveUnlockAndNoDisplayItem());
        }
        else
        {
            shopIconAnim.SetActive(false);
            shopIcon.enabled = true;
            shopRedPoint.SetActive(false);
        }
    }

    /// <summary>
    /// 刷新好友红点
    /// </summary>
    private void RefreshFriendRedPoint()
    {
        // Delegates to the extend red point, whose rule reads only the unread mail count.
        RefreshExtendRedPoint();

    }

    /// <summary>
    /// 刷新更多键红点
    /// </summary>
    private void RefreshExtendRedPoint()
    {
        // An open menu hides the red point; a closed one shows it only when there is unread mail.
        var showExtendContent = expandContent.activeSelf;
        if (showExtendContent)
        {
            extendRedPoint.SetActive(false);
        }
        else
        {
            if (AnnouncementsAndMailUIModel.UnReadMailCount > 0)
            {
                extendRedPoint.SetActive(true);
            }
            else
            {
                extendRedPoint.SetActive(false);
            }
        }
    }

    /// <summary>
    /// With no active monsters in the main scene, the hand hint shows until "clickHandTip" reaches
    /// HAND_TIP_COUNT. After that, the red dot shows once, provided there is action power. Any
    /// other state hides the hand.
    /// </summary>
    private void RefreshChapterButton()
    {
        if (MapMgr.activeMonsterList.Count <= 0 && GlobalVariable.GameState == GameState.MainSceneMode)
        {
            var tipCount = PlayerPrefs.GetInt("clickHandTip", 0);
            if (tipCount < HAND_TIP_COUNT)
            {
                clickHand.SetActive(true);
            }
            else if (PlayerModel.Data.CurrentAP > 0 && !alreadyShowChapterRedDot)
            {
                alreadyShowChapterRedDot = true;
                chapterRedDot.SetActive(true);
            }
        }
        else
        {
            clickHand.SetActive(false);
        }
    }

    /// <summary>
    /// Set the first time the chapter red dot is shown; nothing in this class clears it, so the red
    /// dot appears at most once per instance.
    /// </summary>
    private bool alreadyShowChapterRedDot;

    /// <summary>
    /// Action-power overload with the same show rules, except that it never hides clickHand when
    /// monsters are active or the game is not in the main scene.
    /// </summary>
    private void RefreshChapterButton(int apCount)
    {
        if (MapMgr.activeMonsterList.Count <= 0 && GlobalVariable.GameState == GameState.MainSceneMode)
        {
            var tipCount = PlayerPrefs.GetInt("clickHandTip", 0);
            if (tipCount < HAND_TIP_COUNT)
            {
                clickHand.SetActive(true);
            }
            else if (PlayerModel.Data.CurrentAP > 0 && !alreadyShowChapterRedDot)
            {
                alreadyShowChapterRedDot = true;
                chapterRedDot.SetActive(true);
            }
        }
    }
    

/// <summary>
/// 刷新联盟申请
/// </summary>
private void RefreshLeagueButton()
    {
        // The red point is shown whenever LeagueModel reports at least one pending applicant.
        leagueRedPoint.SetActive(LeagueModel.GetApplyUserCount() > 0);
    }
}
