/*
 * Drives the plunder panel: three tabs (plunder-ready, combat record, arena), the attack and
 * defence line-up screens, and the sequence that starts a plunder battle. A press of the plunder
 * button passes an optional shield confirmation, then StartPlunder checks the tutorial state,
 * line-up size and gold or free times. It then sends the match request through RequestPlunderData
 * and plays the crossed-sword animation. The battle scene is entered only once the server response
 * has arrived (getPlunderData) and the animation has reached its end (plunderAnimPlayedOnce, or
 * the "AnimEnd" event). Whichever of the two finishes second calls EnterPlunderScene. Cancelling
 * sets requestCanceled so that a later response is dropped.
 */
using GameProto;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Security.Cryptography;
using UnityEngine;
using UnityEngine.UI;
using Universal.UIAnimation;
using DG.Tweening;
using Universal.Tutorial;
using TMPro;

public class PlunderUICtrl : UIBase
{
    /// <summary>
    /// Enemy id sent with the Revenge request while the PlunderFighting tutorial is incomplete.
    /// </summary>
    public const int TUTORIAL_ID = 80008888;

    /// <summary>
    /// Gold cost of one plunder: shown on the button, compared with CurrentGold in OnShow and
    /// StartPlunder, and deducted in EnterPlunderScene unless a free time is used.
    /// </summary>
    public const int PLUNDER_COST_COUNT = 5;

    /// <summary>
    /// Static handle assigned in Awake, so it points at the most recently awakened panel.
    /// </summary>
    public static PlunderUICtrl Instance;

    /// <summary>
    /// 面板关闭的按钮
    /// </summary>
    [SerializeField]
    public Button closeButton;

    /// <summary>
    /// 掠夺ui界面按钮
    /// </summary>
    [SerializeField]
    public Button plunderUIButton;
    [SerializeField]
    public TextMeshProUGUI plunderUIButtonText;

    /// <summary>
    /// 战斗回放ui界面按钮
    /// </summary>
    [SerializeField]
    public Button battlePlaybackUIButton;
    [SerializeField]
    public TextMeshProUGUI battlePlaybackUIButtonText;

    /// <summary>
    /// 竞争场ui界面按钮
    /// </summary>
    [SerializeField]
    public Button arenaUIButton;
    [SerializeField]
    public TextMeshProUGUI arenaUIButtonText;

    /// <summary>
    /// 奖盃数显示
    /// </summary>
    [SerializeField]
    public TextMeshProUGUI trophyNumberText;

    /// <summary>
    /// 掠夺按钮
    /// </summary>
    /// 

    [SerializeField]
    public CanvasGroup plunderArryGroup;

    [SerializeField]
    public CanvasGroup plunderCancelGroup;

    [SerializeField]
    public Animator plunderSwordAnimator;

    [SerializeField]
    public Transform swordHitVFXPos;

    [SerializeField]
    public Transform leftSword;

    [SerializeField]
    public Transform rightSword;

    [SerializeField]
    public Button plunderButton;
    [SerializeField]
    public TextMeshProUGUI plunderButtonDesText;
    [SerializeField]
    public TextMeshProUGUI plunderButtonMountText;
    [SerializeField]
    public TextMeshProUGUI plunderButtonFreeDesText;
    [SerializeField]
    public GameObject free;
    [SerializeField]
    public GameObject normol;
    [SerializeField]
    public Button plunderCancelButton;
    [SerializeField]
    public TextMeshProUGUI plunderCancelButtonDesText;
    [SerializeField]
    public TextMeshProUGUI plunderCancelDesText;

    [SerializeField]
    public Transform plunderStartMask;
    /// <summary>
    /// 阵容/设置防御阵容按钮
    /// </summary>
    [SerializeField]
    public Button battleUIButton;

    public GameObject battleRedDot;
    [SerializeField]
    public TextMeshProUGUI battleUIButtonText;

    [SerializeField]
    public Button defensiveUIButton;

    public GameObject defensiveRedDot;

    [SerializeField]
    public TextMeshProUGUI defensiveUIButtonText;

    [SerializeField]
    public Button trophyDesButton;

    [SerializeField]
    public TextMeshProUGUI plunderDesText;

    /// <summary>
    /// 队伍阵容界面
    /// </summary>
    public PlunderllineUpUICtrl plunderlineUpUI;

    /// <summary>
    /// 准备掠夺
    /// </summary>
    public GameObject plunderReadyUI;

    public PlunderBattleCombatRecordUI battleCombatRecordUI;

    /// <summary>
    /// 竞技场ui界面
    /// </summary>
    public GameObject arenaUI;


    public GameObject plunderMainUI;

    /// <summary>
    /// 奖盃描述ui
    /// </summary>
    public PlunderDesUICtrl plunderDesUI;

    [SerializeField]
    public AnimationCurve useCurve;
    public MecAnimEventTrigger mecAnimEventTrigger;
    /// <summary>
    /// True from a successful StartPlunder until EnterPlunderScene or CancelPlunderAnimation; while
    /// true, OnPlunderButtonClick ignores presses.
    /// </summary>
    private bool startRequestPlunderData = false;
    /// <summary>
    /// Set only when the response state is a player match or an AI match; EnterPlunderScene and
    /// cancel clear it.
    /// </summary>
    private bool getPlunderData = false;
    /// <summary>
    /// Set when the cancel group finishes fading in; together with getPlunderData it decides which
    /// side enters the scene.
    /// </summary>
    private bool plunderAnimPlayedOnce = false;
    /// <summary>
    /// Set by CancelPlunderAnimation so RequestCallBack discards a response that arrives after
    /// cancelling; StartPlunder and EnterPlunderScene reset it.
    /// </summary>
    private bool requestCanceled = false;

    /// <summary>
    /// Last match response; EnterPlunderScene reads its grid, rank data and full content.
    /// </summary>
    private Plunder_response plunderData;

    /// <summary>
    /// Handle of the running dots animation; PlayTextLoading replaces it on every restart so
    /// StopTextLoading can stop the current run.
    /// </summary>
    private Coroutine textLoadingCoroutine;

    /// <summary>
    /// Hides the line-up screen as soon as the panel awakes, before OnCreate calls its Init.
    /// </summary>
    private void Awake()
    {
        plunderlineUpUI.gameObject.SetActive(false);
        Instance = this;
    }




    /// <summary>
    /// One-time setup: localized labels, the cost figure, button listeners, the animation event
    /// hook and the red-dot model event. Each subscription here is added once per creation.
    /// </summary>
    public override void OnCreate()
    {
        
        plunderUIButtonText.text = L10NMgr.GetText(29300001);
        battlePlaybackUIButtonText.text = L10NMgr.GetText(29300002);
        arenaUIButtonText.text = L10NMgr.GetText(29300003);
        battleUIButtonText.text = L10NMgr.GetText(29300004);
        defensiveUIButtonText.text = L10NMgr.GetText(29300005);
        plunderDesText.text = L10NMgr.GetText(29300006);
        plunderButtonDesText.text = L10NMgr.GetText(29300007);
        plunderButtonFreeDesText.text = L10NMgr.GetText(29300030);
        plunderCancelButtonDesText.text = L10NMgr.GetText(28500004);
        plunderButtonMountText.text = PLUNDER_COST_COUNT.ToString();
        
        plunderUIButton.onClick.AddListener(OnPlunderUIButtonClick);
        battlePlaybackUIButton.onClick.AddListener(OnBattlePlaybackUIButtonClick);
        arenaUIButton.onClick.AddListener(OnArenaUIButtonClick);
        plunderButton.onClick.AddListener(OnPlunderButtonClick);
        plunderCancelButton.onClick.AddListener(OnPlunderCancelButtonClick);
        battleUIButton.onClick.AddListener(OnBattleUIButtonClick);
        defensiveUIButton.onClick.AddListener(OnDefensiveUIButtonClick);
        closeButton.onClick.AddListener(OnCloseButtonClick);
        trophyDesButton.onClick.AddListener(OnTrophyDesButtonClick);

        mecAnimEventTrigger.OnCustomEventTrigger += OnMecAnimEventTrigger;

        PlunderUIModel.Event_RedotRefresh += Event_RedotRefresh;


        plunderlineUpUI.Init();

    }

    /// <summary>
    /// Mirrors the two PlunderUIModel red-dot flags onto the battle and defensive badges each time
    /// the model raises its refresh event.
    /// </summary>
    private void Event_RedotRefresh()
    {
        if (PlunderUIModel.ShowBattleRedDot)
        {
            battleRedDot.gameObject.SetActive(true);
        }
        else
        {
            battleRedDot.gameObject.SetActive(false);
        }

        if (PlunderUIModel.ShowDefensiveRedDot)
        {
            defensiveRedDot.gameObject.SetActive(true);
        }
        else
        {
            defensiveRedDot.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Runs each time the panel opens. It resets the plunder start state, restores the tab stored
    /// in PlunderUIModel.uiState and plays the appear animation.
    /// </summary>
    public override void OnShow()
    {
        // Until either the win or the fail plunder tutorial is complete, the panel always opens on
        // the main plunder tab.
        if(!Universal.Tutorial.TutorialModel.IsTutorialComplete(TutorialSection.PlunderWin)&&!Universal.Tutorial.TutorialModel.IsTutorialComplete(TutorialSection.PlunderFail))
        {
            PlunderUIModel.uiState = PlunderUIEnum.PlunderMainUI;
        }

        // Colors the cost text light when the player can pay and red otherwise; for example, 4
        // gold against a cost of 5 gives the red color.
        if (PlayerModel.Data.CurrentGold >= PLUNDER_COST_COUNT)
        {
            plunderButtonMountText.color = new Color(242f/255f, 243f/255f, 248f/255f, 1);
        }
        else
        {
            plunderButtonMountText.color = new Color(237/255f, 70/255f, 113/255f, 1);
        }
        // Clears a pending start left from a previous showing, so the plunder button accepts
        // presses again.
        startRequestPlunderData = false;
        InitAnimation();
        PlunderUIModel.InitData();
        InitButtonSprite();
        HideAllUI();

        // The free layout is used during the fighting tutorial or while free plunders remain,
        // which matches the cases where EnterPlunderScene charges no gold.
        if(!Universal.Tutorial.TutorialModel.IsTutorialComplete(TutorialSection.PlunderFighting) || PlunderInitialPromptUIModel.PlunderFreeTimes > 0)
        {
            free.SetActive(true);
            normol.SetActive(false);
        }
        else
        {
            free.SetActive(false);
            normol.SetActive(true);
        }

        plunderlineUpUI.transform.PlayUIAnimation(UIAnimationEnum.Hide);

		// Only the combat-record and main states have their own branch; every other state,
		// including the defensive and battle line-up states, falls through to the arena tab.
		if(PlunderUIModel.uiState == PlunderUIEnum.PlunderBattleCombatRecordUI)
		{
			battlePlaybackUIButton.transform.Find("ButtonAnimation").GetComponent<Image>().sprite 
				= UGUISpriteAtlasMgr.LoadSprite("tab_button_active",AtlasDef.Invade);
			battlePlaybackUIButton.transform.Find("ButtonAnimation").GetComponent<Image>().SetNativeSize();
			battleCombatRecordUI.gameObject.SetActive(true);
            battleCombatRecordUI.Init();
		}
		else if(PlunderUIModel.uiState == PlunderUIEnum.PlunderMainUI)
		{
			plunderUIButton.transform.Find("ButtonAnimation").GetComponent<Image>().sprite
				= UGUISpriteAtlasMgr.LoadSprite("tab_button_active",AtlasDef.Invade);
			plunderUIButton.transform.Find("ButtonAnimation").GetComponent<Image>().SetNativeSize();
			plunderReadyUI.gameObject.SetActive(true);
		}
		else
		{
			arenaUIButton.transform.Find("ButtonAnimation").GetComponent<Image>().sprite
				= UGUISpriteAtlasMgr.LoadSprite("tab_button_active",AtlasDef.Invade);
			arenaUIButton.transform.Find("ButtonAnimation").GetComponent<Image>().SetNativeSize();
			arenaUI.gameObject.SetActive(true);
		}
        plunderStartMask.gameObject.SetActive(false);
        trophyNumberText.text = PlayerModel.Data.TrophyCount.ToString();

        // Scale starts at zero so the Appear animation grows the panel from nothing.
        plunderMainUI.transform.localScale = Vector3.zero;
        plunderMainUI.transform.PlayUIAnimation(UIAnimationEnum.Appear);
    }

    public override void OnHide()
    {
    }


    /// <summary>
    /// Opens the trophy description with the current trophy count and hides the main panel behind
    /// it.
    /// </summary>
    private void OnTrophyDesButtonClick()
    {
        plunderDesUI.Init(PlayerModel.Data.TrophyCount);
        plunderMainUI.gameObject.SetActive(false);
    }


    /// <summary>
    /// During the fighting tutorial the cancel button does nothing, so the tutorial plunder cannot
    /// be aborted.
    /// </summary>
    private void OnPlunderCancelButtonClick()
    {
        if(Universal.Tutorial.TutorialModel.IsTutorialComplete(TutorialSection.PlunderFighting))
        {
            CancelPlunderAnimation();
        }
    }

    /// <summary>
    /// Stops the dots coroutine before hiding, so it does not keep running on a hidden panel.
    /// </summary>
    private void OnCloseButtonClick()
    {
        StopTextLoading();
        plunderMainUI.transform.PlayUIAnimation(UIAnimationEnum.Hide, UIAnimationDirEnum.Center);
        Hide();
    }

    /// <summary>
    /// uiState is set before opening the shared line-up screen; on the next OnShow this state
    /// selects the arena branch.
    /// </summary>
    private void OnDefensiveUIButtonClick()
    {
        PlunderUIModel.uiState = PlunderUIEnum.PlunderDefensiveUI;
        plunderMainUI.gameObject.SetActive(false);
        plunderlineUpUI.Open();
    }

    /// <summary>
    /// Same shared line-up screen as the defensive button, distinguished only by the uiState value
    /// set first.
    /// </summary>
    private void OnBattleUIButtonClick()
    {
        PlunderUIModel.uiState = PlunderUIEnum.PlunderBattleUI;
        plunderMainUI.gameObject.SetActive(false);
        plunderlineUpUI.Open();
    }

    private void OnPlunderButtonClick()
    {
        // Blocks repeated presses while a request and animation are already under way.
        if (startRequestPlunderData)
            return;

        // With a shield still active, plundering needs confirmation first; ConfirmCallback
        // continues only on a yes.
        if(PlunderInitialPromptUIModel.ShieldTimeLeft > 0)
        {
            var obj = (ConfirmUI)UIMgr.ShowUI("ConfirmUI");
            obj.SetTitleText(L10NMgr.GetText(29300001));
            obj.SetContentText(L10NMgr.GetText(29300033));
            obj.SetYesButtonText(L10NMgr.GetText(22200004));
            obj.SetNoButtonText(L10NMgr.GetText(22200003));
            obj.SetCallback(ConfirmCallback);
        }
        else
        {
            StartPlunder();
        }
    }

    private void ConfirmCallback(bool obj)
    {
        if (obj)
        {
            StartPlunder();
        }
    }

    /// <summary>
    /// The tutorial path needs only a non-empty battle line-up and ignores gold. The normal path
    /// also needs gold of at least PLUNDER_COST_COUNT or a free time. For example, 3 line-up
    /// members, 2 gold and 0 free times open the chest shop instead.
    /// </summary>
    private void StartPlunder()
    {
        if (!Universal.Tutorial.TutorialModel.IsTutorialComplete(TutorialSection.PlunderFighting))
        {
            if (PlunderUIModel.GetCurrentBattleLineUpMount() > 0)
            {
                // The profile counter is zero only before the first plunder, so the first-plunder
                // analytics event with the line-up size is sent once.
                if (PlayerProfile.LoadFristBattleNumber() == 0)
                {
                    PlayerProfile.SaveFristBattleNumber(1);

                    TDGAModel.UserDefineEvent(SelfEvent.FRIST_PLUNDER_DRAGON_COUNT, PlunderUIModel.GetCurrentBattleLineUpMount().ToString());
                }

                // The request goes out and the animation starts first; the four flags are then
                // reset for this attempt.
                RequestPlunderData();
                StartPlunderAnimation();
                startRequestPlunderData = true;
                requestCanceled = false;
                getPlunderData = false;
                plunderAnimPlayedOnce = false;
                return;
            }

            AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(29300008));
        }
        else
        {
            if (PlunderUIModel.GetCurrentBattleLineUpMount() > 0 &&  (PlayerModel.Data.CurrentGold >= PLUNDER_COST_COUNT || PlunderInitialPromptUIModel.PlunderFreeTimes>0))
            {
                RequestPlunderData();
                StartPlunderAnimation();
                startRequestPlunderData = true;
                requestCanceled = false;
                getPlunderData = false;
                plunderAnimPlayedOnce = false;
                return;
            }

            // Reached when a condition failed: an empty line-up shows the tip, otherwise the
            // player lacked gold and free times.
            if (PlunderUIModel.GetCurrentBattleLineUpMount() <= 0)
            {
                AnimMgr.PlayThirdLevelTip(L10NMgr.GetText(29300008));
                return;
            }

            var shopUI = UIMgr.ShowUI("ShopUI") as ShopUICtrl;
            shopUI.RefrshUI(ShopTag.ChestShop);
        }
    }

    /// <summary>
    /// Each tab handler follows the same order: store the state, reset all tab sprites to inactive,
    /// mark its own tab active, hide every tab panel, then show its own.
    /// </summary>
    private void OnArenaUIButtonClick()
    {
        PlunderUIModel.uiState = PlunderUIEnum.PlunderArenaUI;
        TDGAModel.UserDefineEvent(SelfEvent.PLUNDER_TAP_ARENA, "点击竞技场页签");
        InitButtonSprite();
        arenaUIButton.transform.Find("ButtonAnimation").GetComponent<Image>().sprite
            = UGUISpriteAtlasMgr.LoadSprite("tab_button_active",AtlasDef.Invade);
		arenaUIButton.transform.Find("ButtonAnimation").GetComponent<Image>().SetNativeSize();
        HideAllUI();
        arenaUI.gameObject.SetActive(true);
        arenaUI.GetComponent<PlunderArenaUI>().Init();
    }

    private void OnBattlePlaybackUIButtonClick()
    {
        PlunderUIModel.uiState = PlunderUIEnum.PlunderBattleCombatRecordUI;
        TDGAModel.UserDefineEvent(SelfEvent.PLUNDER_TAP_COMBATRECORD, "点击掠夺战斗记录页签");
        InitButtonSprite();
        battlePlaybackUIButton.transform.Find("ButtonAnimation").GetComponent<Image>().sprite
			= UGUISpriteAtlasMgr.LoadSprite("tab_button_active",AtlasDef.Invade);
		battlePlaybackUIButton.transform.Find("ButtonAnimation").GetComponent<Image>().SetNativeSize();
        HideAllUI();
        battleCombatRecordUI.gameObject.SetActive(true);
        battleCombatRecordUI.Init();
    }

    private void OnPlunderUIButtonClick()
    {
        PlunderUIModel.uiState = PlunderUIEnum.PlunderMainUI;
        TDGAModel.UserDefineEvent(SelfEvent.PLUNDER_TAP_MAIN, "点击掠夺页签");
        InitButtonSprite();
        plunderUIButton.transform.Find("ButtonAnimation").GetComponent<Image>().sprite
			= UGUISpriteAtlasMgr.LoadSprite("tab_button_active",AtlasDef.Invade);
		plunderUIButton.transform.Find("ButtonAnimation").GetComponent<Image>().SetNativeSize();
        HideAllUI();
        plunderReadyUI.gameObject.SetActive(true);
    }

    /// <summary>
    /// Puts all three tab buttons back to the inactive sprite, resized to the sprite's native size.
    /// </summary>
    private void InitButtonSprite()
    {
        plunderUIButton.transform.Find("ButtonAnimation").GetComponent<Image>().sprite
			= UGUISpriteAtlasMgr.LoadSprite("tab_button_inactive",AtlasDef.Invade);
		plunderUIButton.transform.Find("ButtonAnimation").GetComponent<Image>().SetNativeSize();
        battlePlaybackUIButton.transform.Find("ButtonAnimation").GetComponent<Image>().sprite
			= UGUISpriteAtlasMgr.LoadSprite("tab_button_inactive",AtlasDef.Invade);
		battlePlaybackUIButton.transform.Find("ButtonAnimation").GetComponent<Image>().SetNativeSize();
        arenaUIButton.transform.Find("ButtonAnimation").GetComponent<Image>().sprite
			= UGUISpriteAtlasMgr.LoadSprite("tab_button_inactive",AtlasDef.Invade);
		arenaUIButton.transform.Find("ButtonAnimation").GetComponent<Image>().SetNativeSize();
    }

    /// <summary>
    /// Hides only the three tab panels; the main panel and the line-up screen are left as they are.
    /// </summary>
    public void HideAllUI()
    {
        plunderReadyUI.gameObject.SetActive(false);
        battleCombatRecordUI.gameObject.SetActive(false);
        arenaUI.gameObject.SetActive(false);
    }

    /// <summary>
    /// 添加阵容
    /// </summary>
    public void EnterPlunderUICtrl()
    {
        // Swaps back from the line-up screen to the main panel.
        plunderlineUpUI.gameObject.SetActive(false);
        plunderMainUI.gameObject.SetActive(true);
    }

    public void RequestPlunderData()
    {
        // After the tutorial, a normal Match is requested. Before it, a Revenge against
        // TUTORIAL_ID is flagged as AI, and a second PlunderCreateInitData message with no
        // callback follows.
        if(Universal.Tutorial.TutorialModel.IsTutorialComplete(TutorialSection.PlunderFighting))
        {
            Plunder_event request = new Plunder_event();
            request.Operate = Plunder_operate.Match;

            NetMgr.Send(NetAPIDef.eCTS_PLUNDER_EVENT, request, new Callback(RequestCallBack));
        }
        else
        {
            Plunder_event request = new Plunder_event();
            request.Operate = Plunder_operate.Revenge;

            Plunder_check_data plunder_Check_Data = new Plunder_check_data();
            plunder_Check_Data.AIFlag = true;
            request.CheckData = plunder_Check_Data;
            request.EnemyId = TUTORIAL_ID;

            NetMgr.Send(NetAPIDef.eCTS_PLUNDER_EVENT, request, new Callback(RequestCallBack));

            Plunder_event request1 = new Plunder_event();
            request1.Operate = Plunder_operate.PlunderCreateInitData;
            NetMgr.Send(NetAPIDef.eCTS_PLUNDER_EVENT, request1, null);
        }
    }

    /// <summary>
    /// The isSucceed flag is not consulted; the response is cast and used only if the attempt was
    /// not cancelled.
    /// </summary>
    private void RequestCallBack(int msgID, Google.Protobuf.IMessage response, bool isSucceed)
    {
        if (!requestCanceled)
        {
            plunderData = (Plunder_response)response;
            Plunder_event_state eventState = plunderData.State;
            // States other than a player match or an AI match leave getPlunderData false, so no
            // scene is entered and the start state remains until cancel or the next OnShow.
            if (eventState == Plunder_event_state.PlunderWarStateSuccess ||
                eventState == Plunder_event_state.PlunderWarStateMatchAi)
            {
                if(eventState == Plunder_event_state.PlunderWarStateSuccess)
                {
                    TDGAModel.UserDefineEvent(SelfEvent.PLUNDER_MATCH_PLAYER, plunderData.DestUserId.ToString());
                }
                else
                {
                    TDGAModel.UserDefineEvent(SelfEvent.PLUNDER_MATCH_AI, plunderData.DestUserId.ToString());
                }

                getPlunderData = true;
                // If the cancel group has already faded in, the scene is entered now; otherwise
                // the "AnimEnd" animation event enters it later.
                if (plunderAnimPlayedOnce)
                {
                    EnterPlunderScene();
                }
            }
        }
       
    }
    /// <summary>
    /// 进入掠夺战斗界面
    /// </summary>
    private void EnterPlunderScene()
    {
        // After the tutorial, one free time is consumed if available, otherwise PLUNDER_COST_COUNT
        // gold is sent as a change; tutorial plunders cost nothing.
        plunderStartMask.gameObject.SetActive(false);
        if (Universal.Tutorial.TutorialModel.IsTutorialComplete(TutorialSection.PlunderFighting))
        {
            if (PlunderInitialPromptUIModel.PlunderFreeTimes > 0)
            {
                PlunderInitialPromptUIModel.DelPlunderFreeTimes();
            }
            else
            {
                PlayerModel.ChangePlayerDataSendServer(MATERIAL_TYPE.MaterialMoney, AFFECT_MATERIAL_TYPE.EcmtBuyLevelTime, -PLUNDER_COST_COUNT);
            }
        }

        // Starting a plunder breaks the player's own shield, which is what the confirmation in
        // OnPlunderButtonClick warned about.
        if (PlunderInitialPromptUIModel.ShieldTimeLeft > 0f)
        {
            PlunderInitialPromptUIModel.BreakTheShield();
        }
        // The panel is reset to its idle layout before hiding, so it reopens in the idle state.
        InitAnimation();
        Hide();
        UIMgr.HideUI("MainUI");
        // The map is loaded from the response grid before the in-progress model parses the same
        // response.
        MapMgr.Instance.LoadPlunderData(plunderData.Grid);
        PlunderInProgressModel.ParseFromProtobuffData(plunderData);

        // Records the player's trophies against the opponent's trophies from the response rank
        // data.
        TDGAModel.PlunderMatchCupRecording(PlayerModel.Data.TrophyCount, (int)plunderData.RankData.Trophy);
        //战力比较
        var enemyCbt =  PlunderInProgressModel.GetEnemyMonsterFightingValue();
        var selfCbt = PlunderUIModel.GetBattleLineUpFightingValue();
        // The analytics event is sent only when the enemy's fighting value exceeds the player's
        // line-up value.
        if (selfCbt < enemyCbt)
        {
            TDGAModel.UserDefineEvent(SelfEvent.PLUNDER_MATCH_HIGH_WARFARE, "enemy CombatPower:" + enemyCbt + "self CombatPower:"+selfCbt);
        }


        var plunderInProgressUI = UIMgr.ShowUI("PlunderInProgressUI");
        // Clears all start flags so a later visit begins fresh and a stray "AnimEnd" cannot enter
        // the scene again.
        startRequestPlunderData = false;
        requestCanceled = false;
        getPlunderData = false;
        plunderAnimPlayedOnce = false;
        SoundMgr.PlayPlunderBGM();
    }
    #region 动画


    /// <summary>
    /// Restores the idle layout instantly: plunder group visible and clickable, cancel group hidden
    /// and inert, line-up buttons at full scale.
    /// </summary>
    private void InitAnimation()
    {
        StopTextLoading();

        plunderArryGroup.interactable = true;
        plunderArryGroup.blocksRaycasts = true;
        plunderCancelGroup.interactable = false;
        plunderCancelGroup.blocksRaycasts = false;

        // The animator is reset only when its object is active in the hierarchy.
        if (plunderSwordAnimator.gameObject.activeInHierarchy)
        {
            plunderSwordAnimator.SetBool("StartPlay", false);
            plunderSwordAnimator.Play("idle", 0);
        }
        
        plunderArryGroup.alpha = 1.0f;
        plunderCancelGroup.alpha = 0;
        battleUIButton.transform.parent.localScale =  Vector3.one;
        defensiveUIButton.transform.parent.localScale = Vector3.one;
    }

    /// <summary>
    /// Timeline: the plunder group fades out from 0.1 s to 0.6 s and the buttons shrink to zero
    /// over 0.5 s. The cancel group fades in from 0.3 s to 0.8 s, and only then do cancel input and
    /// the loading dots begin.
    /// </summary>
    private void StartPlunderAnimation()
    {
        plunderStartMask.gameObject.SetActive(true);
        plunderSwordAnimator.SetBool("StartPlay", true);

        plunderArryGroup.DOFade(0f, 0.5f).SetDelay(0.1f);
        plunderArryGroup.interactable = false;
        plunderArryGroup.blocksRaycasts = false;

        plunderCancelGroup.interactable = false;
        plunderCancelGroup.blocksRaycasts = false;

        battleUIButton.transform.parent.DOScale(0, 0.5f).SetEase(useCurve);
        defensiveUIButton.transform.parent.DOScale(0, 0.5f).SetEase(useCurve);

        plunderCancelGroup.DOFade(1.0f, 0.5f).SetDelay(0.3f).OnComplete(() =>
        {
            plunderCancelGroup.interactable = true;
            plunderCancelGroup.blocksRaycasts = true;
            // Marks the animation side as done; if the response is already in, the "AnimEnd" event
            // is what enters the scene.
            plunderAnimPlayedOnce = true;
            textLoadingCoroutine = StartCoroutine(PlayTextLoading());
        });
    }

    /// <summary>
    /// Handles named events raised from the sword animation clips.
    /// </summary>
    private void OnMecAnimEventTrigger(string eventName)
    {
        // Spawns the spark one depth above the plunder panel so it draws on top of the panel.
        if (eventName.Equals("SwordHit"))
        {
            VFXMgr.PlaySwordSpark(swordHitVFXPos.position, "UI", UIDef.GetDepth("PlunderUI") + 1);
        }
        else if (eventName.Equals("AnimEnd"))
        {
            // Enters the scene at the end of the sword animation only if the response has already
            // arrived.
            if (getPlunderData)
            {
                EnterPlunderScene();
            }
        }
        else if (eventName.Equals("ChangeRightLayer"))
        {
            rightSword.SetAsLastSibling();
        }
        else if (eventName.Equals("ChangeLeftLayer"))
        {
            leftSword.SetAsLastSibling();
        }
    }

    /// <summary>
    /// Shows the loading text followed by 0 to 4 dots, changing every 0.5 s, so one cycle lasts 2.5
    /// s before it restarts.
    /// </summary>
    private IEnumerator PlayTextLoading()
    {
        string startStr = string.Empty;

        for (int i = 0; i < 5; i++)
        {
            plunderCancelDesText.text = L10NMgr.GetText(29300027)+startStr;
            startStr = startStr + ".";
            yield return new WaitForSeconds(0.5f);
        }

        // The restart starts a new coroutine and stores its handle, so StopTextLoading always
        // stops the run that is current.
        textLoadingCoroutine = StartCoroutine(PlayTextLoading());
    }

    private void StopTextLoading()
    {
        if (textLoadingCoroutine != null)
        {
            StopCoroutine(textLoadingCoroutine);
            textLoadingCoroutine = null;
        }
    }

    /// <summary>
    /// Reverses StartPlunderAnimation: the plunder group fades back in and becomes clickable only
    /// when the fade completes.
    /// </summary>
    private void CancelPlunderAnimation()
    {
        plunderStartMask.gameObject.SetActive(false);
        StopTextLoading();
        plunderArryGroup.interactable = false;
        plunderArryGroup.blocksRaycasts = false;

        plunderCancelGroup.interactable = false;
        plunderCancelGroup.blocksRaycasts = false;
        plunderSwordAnimator.SetBool("StartPlay", false);
        plunderArryGroup.DOFade(1.0f, 0.5f).OnComplete(() =>
        {
            plunderArryGroup.interactable = true;
            plunderArryGroup.blocksRaycasts = true;
        });
        battleUIButton.transform.parent.DOScale(1, 0.5f).SetEase(Ease.OutBack);
        defensiveUIButton.transform.parent.DOScale(1, 0.5f).SetEase(Ease.OutBack);
        // The cancel group is hidden at once rather than faded, while the plunder group fades back
        // in.
        plunderCancelGroup.alpha = 0;
        // requestCanceled stays true until the next StartPlunder, so a response that arrives late
        // for this attempt is dropped.
        requestCanceled = true;
        startRequestPlunderData = false;
        getPlunderData = false;
        plunderAnimPlayedOnce = false;
    }



    #endregion
}
