/*
 * Runs the in-chapter HUD: it wires buttons and subscribes to model, map, UI and tip-panel events,
 * resets per-chapter state when shown, and drives a state machine over ChapterModel.ChapterStatus
 * from Update. Entering a chapter either plays a name banner and sets ChapterStart, or, for
 * challenge chapters, shows the task view and starts a banner and a numeric countdown when it
 * closes. Update then moves ChapterStart to ChapterRun, ticks TimerCount once a second, fires idle
 * hints, and runs billing once on success or failure. Pop-up panels and the shop, handbook and
 * item-info UIs pause the chapter while open and resume it when they close. GuideTipOfChapter is
 * called from several events and from idle time, and picks a hint for chapters 1, 2, 3 and 12.
 * Those hints are a finger animation between two grid points or a pooled double-click tip, and
 * they share chapterTipList and movePointList, which it clears before each pass.
 */
using DG.Tweening;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Derives from UIBase and overrides its OnCreate, OnSetActiveTrue, OnShow and OnHide hooks; all
/// chapter state it reads and writes lives in ChapterModel, MapMgr and GlobalVariable.
/// </summary>
public class ChapterSceneUICtrl : UIBase
{
    /// <summary>
    /// 神像
    /// </summary>
    private const int STATUE = 60601;
    /// <summary>
    /// 圣草
    /// </summary>
    private const int SACRED_GRASS = 20101;
    /// <summary>
    /// 圣灵的力量
    /// </summary>
    private const int DIVINEPOWER = 10101;
    /// <summary>
    /// 龙蛋
    /// </summary>
    private const int DRAGON_EGG = 50301;
    /// <summary>
    /// 骨头堆
    /// </summary>
    private const int BONE_HEAP = 71311;
    /// <summary>
    /// 章节开始前倒计时
    /// </summary>
    private const int CHAPTER_START_COUNT_DOWN = 3;
    /// <summary>
    /// 章节开始前显示章节名字的时间
    /// </summary>
    private const float CHAPTER_NAME_DISPLAY_TIME = 1f;
    /// <summary>
    /// 行动力初始的位置
    /// </summary>
    private readonly Vector2 Init_ApButton_Pos = new Vector2(-143.2f, 8.8f);

    /// <summary>
    /// 商店按钮初始的位置
    /// </summary>
    private readonly Vector2 Init_ShopButton_Pos = new Vector2(-25.6f, 8.8f);

    /// <summary>
    /// These references are set from outside the class; OnCreate adds listeners to each button and
    /// bar directly, so every one must be assigned before it runs.
    /// </summary>
    public Button backBaseCampButton;              //回到基地按钮

    public Button passTaskButton;                  //查看任务按钮

    public TaskComponent taskComponent;            //任务

    /// <summary>
    /// Also published to GlobalVariable.chapterSceneCountDown in OnCreate, and its own button adds
    /// time through the tip interface.
    /// </summary>
    public CountdownGameObject chapterCountDown; // 倒计时

    public Button addApButton;                     //添加行动力按钮

    public Button shopButton;                      //商店按钮

    public Button desControlButton;                //(隐藏)物品描述按钮

    public Button illustrationButton;              //图鉴按钮

    public Button deleteItemButton;                //删除物品按钮

    public GoldBar goldBar;                        //金币

    public StoneBar stoneBar;                      //碎片

    public GemBar gemBar;                          //钻石

    public ScoreAndExpBar scoreAndExpBar;                      //积分

    public TextMeshProUGUI apText;                 //行动力文本

    public TextMeshProUGUI itemNameText;           //物品描述

    public TextMeshProUGUI desMapObjectLevelText;   //建筑等级显示

    public TextMeshProUGUI itemContextText;        //物品内容

    public GameObject startInfo;                   //关卡开始显示

    public Transform startInfoTipBackGroundTrans;  //关卡开始显示

    public Transform startInfoTipBackGroundDesTrans;//关卡开始显示

    public TextMeshProUGUI startInfoText;          //起始提示文本

    public Transform desArrawTrans;                //描述内容箭头

    public GameObject chapterSceneInterfaceGameObject;//章节界面

    public GameObject timeGameObject;                 //游戏倒计时

    /// <summary>
    /// Faded and scaled on the X axis by OnDesControlClick, which also switches it active or
    /// inactive at the end of the tween.
    /// </summary>
    public CanvasGroup itemDesGameObject;                //文本

    public ChapterSceneTipInterface tipInterface;     //弹出界面

    /// <summary>
    /// Makes the success/failure branch of Update run billing only once per chapter;
    /// OnSetActiveTrue sets it back to false.
    /// </summary>
    private bool isChapterFinish;//是否完成本次章节

    /// <summary>
    /// Filled by GuideTipOfChapter from MapMgr.entityMapObjectDic and read by the guide helpers;
    /// OnHide unsubscribes GuideTipOfChapter from each object still listed.
    /// </summary>
    private List<MapObject> chapterTipList = new List<MapObject>();//关卡提示列表

    /// <summary>
    /// Holds the finger's two grid points; which index is the start depends on the helper that
    /// filled it, and GuideTipOfChapter12 replaces it with a fresh two-element list.
    /// </summary>
    private List<Point> movePointList = new List<Point>();//关卡提示列表【手指移动点】

    /// <summary>
    /// Set by EventSelectItem; null means nothing is selected, and then the delete and handbook
    /// buttons do nothing.
    /// </summary>
    private MapObject currentSelectObject;//选中的物品

    /// <summary>
    /// 商店隐藏行为
    /// </summary>
    private ChapterSceneHideShopType hideShopType = ChapterSceneHideShopType.None;

    /// <summary>
    /// Registers handlers once; OnHide does not remove these subscriptions, so they stay for the
    /// life of this object.
    /// </summary>
    public override void OnCreate()
    {
        //事件注册
        AncientGodGuideUICtrl.Event_AncientGodGuideUIHide += EventAncientGodGuideUIHide;
        // An object going back to the map pool reruns the hint logic, because the set of hint
        // objects may have changed.
        MapMgr.Event_MapObjectReturnPool += ChapterFinishTip;
        ChapterModel.Event_ChapterFinishTip += GuideTipOfChapter;
        GlobalVariable.chapterSceneCountDown = chapterCountDown;
        //关卡中弹出面板
        tipInterface.Event_HideInterface += EventInterfaceHide;
        // While a tip panel is open the chapter is paused, and closing it sets ChapterRun again.
        tipInterface.Event_ShowInterface += EventInterfaceShow;
        tipInterface.Event_ShowShop += EventShowItemShop;
        tipInterface.Event_BackBaseCamp += EventBackBaseCmap;
        tipInterface.Event_BackChapterSelect += EventBackChpterSelect;

        TaskModel.Event_TaskInitializeOver += Response_LevelTaskInitializeOver;
        TaskModel.Event_OneTaskCompleted += Response_TaskCompleted;
        UIMgr.Event_UIShow += EventUIShow;
        UIMgr.Event_UIHide += EventUIHide;
        PlayerModel.Data.Event_ActionPowerChanged += EventCurrentPhysicalStrength;
        // If ClickObjectMgr.Instance does not exist at creation time, no selection events ever
        // reach this panel.
        if (ClickObjectMgr.Instance != null)
        {
            ClickObjectMgr.Instance.Event_ClickObject += EventSelectItem;
        }
        MapMgr.Event_MapObjectRemove += EventMapObjectRemove;

        //按钮监听
        backBaseCampButton.onClick.AddListener(OnBackBaseCampButtonClick);
        passTaskButton.onClick.AddListener(OnPassTaskButtonClick);
        chapterCountDown.button.onClick.AddListener(OnAddTimeClick); // 增加倒计时时间
        addApButton.onClick.AddListener(OnAddApClick);
        shopButton.onClick.AddListener(OnShopClick);
        desControlButton.onClick.AddListener(OnDesControlClick);
        illustrationButton.onClick.AddListener(OnIllustrationClick);
        deleteItemButton.onClick.AddListener(OnDeleteItemButtonClick);
        goldBar.Event_OnClick += OnGoldBarClick;
        stoneBar.Event_OnClick += OnStoneBarClick;
        gemBar.Event_OnClick += OnGemBarClick;
        taskComponent.Event_OnTaskButtonClick += OnStarTaskButtonClick;
    }

    /// <summary>
    /// Picks the background music from the level's hasEnemy flag: only the value 1 selects the
    /// enemy track.
    /// </summary>
    public override void OnSetActiveTrue()
    {
        //根据当前地图是否有怪物切换背景音乐
        if (ChapterModel.CurrentLevelData.hasEnemy == 1)
        {
            SoundMgr.PlayHasEnemyChapterBGM();
        }
        else
        {
            SoundMgr.PlayChapterSelectBGM();
        }
        isChapterFinish = false;

        chapterSceneInterfaceGameObject.SetActive(true);
        startInfo.gameObject.SetActive(false);
        // Temporary status; InChapterScene below sets ChapterStart for normal chapters, or
        // StartChallenge later sets ChallengeCountDown for challenge chapters.
        ChapterModel.ChapterStatus = ChapterState.InChapterScene;

        // Sends a first-entry analytics event for levels 1 to 5 only while the chapter has never
        // been passed; ids outside 1 to 5 send nothing.
        if (ChapterModel.CurrentLevelData.id <= 5 && ChapterModel.CurrentChapterInfo.pass_count == 0)
        {
            switch (ChapterModel.CurrentLevelData.id)
            {
                case 1:
                    TDGAModel.UserDefineEvent(SelfEvent.FIRST_IN_CHAPTER_1, string.Empty);
                    break;
                case 2:
                    TDGAModel.UserDefineEvent(SelfEvent.FIRST_IN_CHAPTER_2, string.Empty);
                    break;
                case 3:
                    TDGAModel.UserDefineEvent(SelfEvent.FIRST_IN_CHAPTER_3, string.Empty);
                    break;
                case 4:
                    TDGAModel.UserDefineEvent(SelfEvent.FIRST_IN_CHAPTER_4, string.Empty);
                    break;
                case 5:
                    TDGAModel.UserDefineEvent(SelfEvent.FIRST_IN_CHAPTER_5, string.Empty);
                    break;
            }
        }
        // Resets the challenge countdown to 3 and the frame accumulator before InChapterScene can
        // start the flow that reads them.
        startCountDown = CHAPTER_START_COUNT_DOWN;
        mTime = 0f;
        tipInterface.Initialze();

        InChapterScene();
        // The first visit to chapter index 1 unlocks the ancient-god rescue tutorial.
        if (ChapterModel.CurrentChapterIndex == 1 && ChapterModel.CurrentChapterInfo.pass_count == 0)
        {
            Universal.Tutorial.TutorialModel.UnLockTutorial(TutorialSection.RescueAncientGod);
        }
        // Publishes the HUD bars and task component so that other code can reach the in-chapter
        // instances.
        GlobalVariable.goldBarInChapterSceneUI = goldBar;
        GlobalVariable.stoneBarInChapterSceneUI = stoneBar;
        GlobalVariable.gemBarInChapterSceneUI = gemBar;
        GlobalVariable.scoreBarInChapter = scoreAndExpBar;
        GlobalVariable.taskComponentInChapterSceneUI = taskComponent;

        chapterCountDown.RefreshValueWithoutAnimation();
    }

    public override void OnShow()
    {
        // Hints stay off until a chapter-specific trigger sets isStartShowFinishTip again.
        isStartShowFinishTip = false;
        // A negative idleTime switches off idle counting in Update; only the chapter 2 and 3 hint
        // branches set it back to 0.
        idleTime = -1f;
        itemContextText.text = ComUtil.TextNull;
        ChapterModel.timeAddCount = 0;
        ChapterModel.TimerCount = 0; ;
        ChapterModel.ResetChapterScore(0);
        // When resuming a cached chapter, the added-time count, elapsed seconds and score are
        // restored from CurrentChapterInfo over the zeros set just above.
        if (ChapterModel.IsCache)
        {
            ChapterModel.timeAddCount = ChapterModel.CurrentChapterInfo.cache_add_time;
            ChapterModel.TimerCount = ChapterModel.CurrentChapterInfo.cache_time;
            ChapterModel.ResetChapterScore(ChapterModel.CurrentChapterInfo.cache_score);
        }
        goldBar.RefreshValueWithoutAnimation();
        stoneBar.RefreshValueWithoutAnimation();
        gemBar.RefreshValueWithoutAnimation();
        scoreAndExpBar.RefreshValueWithoutAnimation();
        // Nothing is selected at show time, so the buttons that act on a selection start hidden.
        deleteItemButton.gameObject.SetActive(false);
        illustrationButton.gameObject.SetActive(false);
    }

    public override void OnHide()
    {
        // Returns the pooled double-click tip and drops the subscription, so a hidden panel keeps
        // no tip instance and no handler on that object.
        if (thirdChapterMapObject != null && thirdChapterMapObject.chapterTip != null)
        {
            MapMgr.clickToCollectTipPool.RecycleInstance(thirdChapterMapObject.chapterTip);
            thirdChapterMapObject.chapterTip = null;
            thirdChapterMapObject.Event_StaticPosRefresh -= GuideTipOfChapter;
            thirdChapterMapObject = null;
        }
        // Only the objects from the latest hint pass are in the list when it is unsubscribed here.
        foreach (var item in chapterTipList)
        {
            item.Event_StaticPosRefresh -= GuideTipOfChapter;
        }
        chapterTipList.Clear();

        isStartShowFinishTip = false;
    }

    #region 倒计时
    /// <summary>
    /// Number shown first in the challenge countdown; Update decrements it once per displayed
    /// digit.
    /// </summary>
    int startCountDown = CHAPTER_START_COUNT_DOWN;      //开始时倒计时
    /// <summary>
    /// Seconds accumulated since the last tick; shared by the countdown and the one-second chapter
    /// timer.
    /// </summary>
    float mTime;                                        //计时变量

    /// <summary>
    /// Frame-driven state machine; each case reads ChapterModel.ChapterStatus, which other handlers
    /// in this class and elsewhere change.
    /// </summary>
    void Update()
    {
        switch (ChapterModel.ChapterStatus)
        {
            // Shows one digit per second. With startCountDown 3, the digits 3, 2 and 1 appear a
            // second apart and the field drops to 0 right after 1 is shown.
            case ChapterState.ChallengeCountDown:
                mTime += Time.deltaTime;
                if (mTime >= CHAPTER_NAME_DISPLAY_TIME)
                {
                    mTime = 0;
                    startInfoText.text = startCountDown.ToString();
                    AnimMgr.PlayChapterStartCountdown(startInfoText, () =>
                    {
                        // The callback reads the field when its animation ends, after the
                        // decrement below, so the fade starts for the tween that completes while
                        // the field is 0.
                        if (startCountDown == 0)
                        {
                            //关卡开始动画播放完毕
                            AnimMgr.PlayColorAnimation(startInfo.transform, ComUtil.Color_A, 0.15f, () =>
                            {
                                // Hands over to the ChapterStart case on a later frame once the
                                // 0.15 s fade ends.
                                ChapterModel.ChapterStatus = ChapterState.ChapterStart;
                                startInfo.SetActive(false);
                            });
                        }
                    });
                    startCountDown--;
                }
                break;
            // Runs for one frame only, because it sets ChapterRun below; chapter-specific hint
            // flags and the chapter 4 bone-heap tips are set up here.
            case ChapterState.ChapterStart:
                // On the first run of chapter index 2, finish hints are enabled only if the
                // ancient-god guide tutorial no longer counts as locked-and-incomplete and the
                // chapter has an ancient god.
                if (ChapterModel.CurrentChapterIndex == 2 && ChapterModel.CurrentChapterInfo.pass_count == 0)
                {
                    Universal.Tutorial.TutorialModel.UnLockTutorial(TutorialSection.AncientGodGuide);
                    if (!Universal.Tutorial.TutorialModel.IsTutorialLockAndNotComplete(TutorialSection.AncientGodGuide)
                        && ChapterModel.CurrentChapterInfo.is_ancient_god == 1)
                    {
                        isStartShowFinishTip = true;
                    }
                }
                startCountDown = 0;
                mTime = 0;
                ChapterModel.ChapterStatus = ChapterState.ChapterRun;
                // Chapters 3 and 12 always enable hints on start, so their tip logic can run on
                // the next GuideTipOfChapter call.
                if (ChapterModel.CurrentChapterIndex == 3 || ChapterModel.CurrentChapterIndex == 12)
                {
                    isStartShowFinishTip = true;
                }
                if (ChapterModel.CurrentChapterIndex == 4)
                {
                    GuideTipOfFourChapter();
                }
                break;
            case ChapterState.ChapterRun:
                // In a challenge chapter the timer stops once TimerCount reaches TotalTimeCount,
                // and the failure/add-time panel is requested instead.
                if (ChapterModel.IsChallengeChaper && ChapterModel.TimerCount >= ChapterModel.TotalTimeCount)
                {
                    tipInterface.ChallengeFaileAddTime();
                }
                else
                {
                    // TimerCount counts whole seconds: deltaTime builds up in mTime, and each time
                    // it passes 1 s one tick is added and mTime starts again from 0.
                    mTime += Time.deltaTime;
                    if (mTime >= CHAPTER_NAME_DISPLAY_TIME)
                    {
                        mTime = 0f;
                        ChapterModel.TimerCount++;
                    }
                }
                // After 3 idle seconds GuideTipOfChapter runs; its chapter 2 and 3 branches reset
                // idleTime to 0, which restarts the wait.
                if (idleTime >= 0)
                {
                    idleTime += Time.deltaTime;
                    if (idleTime > 3)
                    {
                        GuideTipOfChapter();
                    }
                }
                break;
            case ChapterState.ChapterPause:
                break;
            // Success and failure share this path; idleTime goes to -1 so no more hints fire after
            // the chapter ends.
            case ChapterState.ChapterSuccess:
            case ChapterState.ChapterFailed:
                idleTime = -1f;
                if (isChapterFinish)
                {
                    return;
                }
                isChapterFinish = true;
                // A finished chapter drops its saved mid-chapter state, so the next entry does not
                // resume from the cache.
                if (ChapterModel.CurrentChapterInfo.has_cache == 1)
                {
                    ChapterModel.CurrentChapterInfo.has_cache = 0;
                    ChapterModel.CurrentChapterInfo.map_data = null;
                    ChapterModel.CurrentChapterInfo.entity_data = null;
                    ChapterModel.CurrentChapterInfo.cache_time = 0;
                    ChapterModel.CurrentChapterInfo.cache_score = 0;
                    ChapterModel.CurrentChapterInfo.continuous_cache_count = 0;
                    ChapterModel.CurrentChapterInfo.get_diamond_count = 0;
                    ChapterModel.CurrentChapterInfo.purification_data = null;
                    ChapterModel.CurrentChapterInfo.cache_add_time = 0;
                    ChapterModel.CurrentChapterInfo.add_time_count = 0;
                }
                // Runs once, guarded by isChapterFinish above.
                ChapterSceneInChapterBilling();
                break;
            default:
                break;
        }
    }
    #endregion


    /// <summary>
    /// 点击销毁对象按钮
    /// </summary>
    private void OnDeleteItemButtonClick()
    {
        // Entity objects go through MapMgr's entity removal and others back to the pool; the
        // selection is cleared only when MapMgr raises Event_MapObjectRemove for this object.
        if (currentSelectObject != null)
        {
            if (currentSelectObject.IsEntity)
            {
                MapMgr.Instance.RemoveMapObjectEntity(currentSelectObject);
            }
            else
            {
                MapMgr.RecycleEntityMapObject(currentSelectObject);
            }
        }
    }

    /// <summary>
    /// Opens the handbook on the selected object's BasicData.id; the button is hidden when nothing
    /// is selected or the item's illustration value rules it out.
    /// </summary>
    private void OnIllustrationClick()
    {
        if (currentSelectObject != null)
        {
            //显示物品图鉴
            UIMgr.ShowUI("HandbookUI", currentSelectObject.BasicData.id);
        }
    }

    /// <summary>
    /// Toggles the description panel. From visible it rotates the arrow to -180, fades and scales X
    /// from 1 to 0 with InBack, then deactivates; from hidden it rotates to 0 and grows from 0 to 1
    /// with OutBack. Clicks during either tween are ignored.
    /// </summary>
    private void OnDesControlClick()
    {
        if (DOTween.IsTweening(itemDesGameObject) || DOTween.IsTweening(desArrawTrans))
        {
            return;
        }
        bool currentActive = itemDesGameObject.gameObject.activeSelf;
        float rotaValue = itemDesGameObject.gameObject.activeSelf ? -180 : 0;
        float opacity = itemDesGameObject.gameObject.activeSelf ? 0 : 1;
        desArrawTrans.DORotate(new Vector3(0, 0, rotaValue), 0.12f).OnComplete(() =>
        {
            // The panel must be active for the closing tween to show, so it is activated first in
            // both directions; the closing tween's OnComplete then turns it off.
            itemDesGameObject.gameObject.SetActive(true);
            Ease _ease = currentActive ? Ease.InBack : Ease.OutBack;
            itemDesGameObject.DOFade(opacity, 0.24f).ChangeStartValue(1 - opacity, -1).SetEase(_ease);
            itemDesGameObject.transform.DOScaleX(opacity, 0.24f).ChangeStartValue(1 - opacity, -1).SetEase(_ease).OnComplete(() =>
            {
                itemDesGameObject.gameObject.SetActive(!currentActive);
            });
        });
    }

    /// <summary>
    /// Opening the shop from this button records no special resume behaviour, so closing it just
    /// resumes the chapter.
    /// </summary>
    private void OnShopClick()
    {
        TDGAModel.UserDefineEvent(SelfEvent.CHAPTER_RECHARGEBUTTON_CLICK, string.Empty);
        EventShowItemShop(ShopTag.LevelShop, ChapterSceneHideShopType.None);
    }

    /// <summary>
    /// Opens a different AP panel depending on whether current AP has reached its ceiling.
    /// </summary>
    private void OnAddApClick()
    {
        if (PlayerModel.Data.APCeiling <= PlayerModel.Data.CurrentAP)
        {
            UIMgr.ShowUI("APFullUI");
        }
        else
        {
            UIMgr.ShowUI("APNotFullUI");
        }
    }

    private void OnGemBarClick()
    {
        EventShowItemShop(ShopTag.PaidGoodsShop, ChapterSceneHideShopType.None); 
    }

    private void OnStoneBarClick()
    {
        UIMgr.ShowUI("ItemInfoUI", PlayerDataType.CurrentStone);
    }

    private void OnGoldBarClick()
    {
        UIMgr.ShowUI("ItemInfoUI", PlayerDataType.CurrentGold);
    }

    // 增加倒计时
    private void OnAddTimeClick()
    {
        // The tip interface handles the add-time flow itself; this panel only forwards the click.
        tipInterface.AddTime();
    }

    private void OnPassTaskButtonClick()     
    {
        tipInterface.ShowCheckTaskView();
    }

    private void OnBackBaseCampButtonClick()
    {
        // The button does nothing while ChapterModel.LockedChaterStartIndex is 6 or lower.
        if (ChapterModel.LockedChaterStartIndex <= 6)
            return;

        // Challenge chapters ask for confirmation to leave the challenge, and others ask to return
        // to base camp.
        if (ChapterModel.IsChallengeChaper)
        {
            tipInterface.ShowChallengeAskExitInterface();
        }
        else
        {
            tipInterface.ShowBackBaseCampInterface();
        }
    }
    //开始挑战
    private void StartChallenge()
    {
        // Unsubscribes first so the challenge intro runs once for each subscription made in
        // InChapterScene.
        tipInterface.checkTaskInterface_Chall.Event_HideUI -= StartChallenge;
        // Plays the banner, shows the localized text, fades it, then sets ChallengeCountDown so
        // Update starts the numeric countdown.
        startInfo.SetActive(true);
        startInfoText.gameObject.SetActive(false);
        AnimMgr.PlayChapterSceneTipAnimation(startInfoTipBackGroundTrans, startInfoTipBackGroundDesTrans, () =>
        {
            startInfoText.text = L10NMgr.GetText(21700006);
            startInfoText.gameObject.SetActive(true);
            AnimMgr.PlayChapterSceneTipAnimation2(startInfoText.transform, () =>
            {
                AnimMgr.PlayColorAnimation(startInfoText.transform, ComUtil.Color_ChapterStartCountdown_A, 0.5f, () =>
                {
                    ChapterModel.ChapterStatus = ChapterState.ChallengeCountDown;
                });
            });
        });
    }

    private void OnStarTaskButtonClick()
    {
        UIMgr.ShowUI("TaskUI");
    }

    /// <summary>
    /// Task refreshes are only applied while the game is in level mode.
    /// </summary>
    private void Response_LevelTaskInitializeOver()
    {
        if (GlobalVariable.GameState == GameState.LevelModel)
        {
            taskComponent.RefreshAllTask();
        }
    }

    /// <summary>
    /// The visible task list is refreshed only while TaskUI is open.
    /// </summary>
    private void Response_TaskCompleted(TaskGameData data)
    {
        if (UIMgr.IsOpen("TaskUI"))
        {
            taskComponent.RefreshAllTask();
        }
    }

    /// <summary>
    /// Stores the requested resume behaviour so that EventUIHide knows what to do when the shop
    /// closes; the ShowUI result is cast to ShopUICtrl.
    /// </summary>
    private void EventShowItemShop(ShopTag tag, ChapterSceneHideShopType type)
    {
        hideShopType = type;
        var shopUI = (ShopUICtrl)UIMgr.ShowUI("ShopUI");
        shopUI.RefrshUI(tag);
    }

    private void EventInterfaceShow()
    {
        // Any tip panel being shown pauses the chapter; Update's ChapterPause case does nothing,
        // so the timer and idle counting stop.
        ChapterModel.ChapterStatus = ChapterState.ChapterPause;
    }

    private void EventInterfaceHide()
    {
        // Sets ChapterRun whatever the status was before the panel closed.
        ChapterModel.ChapterStatus = ChapterState.ChapterRun;
    }

    /// <summary>
    /// Leaving the chapter is handled entirely by ChapterModel.
    /// </summary>
    private void EventBackBaseCmap()
    {
        ChapterModel.ChapterSceneBackBaseCamp();
    }

    private void EventBackChpterSelect()
    {
        ChapterModel.ChapterSceneBackChapterSelect();
    }
    

    /// <summary>
    /// 关卡中结算
    /// </summary>
    private void ChapterSceneInChapterBilling()
    {
        // Hides the HUD first. On success the purification coroutine runs on this component before
        // ChapterModel billing; failure bills at once.
        chapterSceneInterfaceGameObject.SetActive(false);
        if (ChapterModel.ChapterStatus == ChapterState.ChapterSuccess)
        {
            StartCoroutine(ChapterModel.ChapterScenePurificationAllDead(() =>
            {
                ChapterModel.ChapterSceneInChapterBilling();
            }));
            return;
        }
        ChapterModel.ChapterSceneInChapterBilling();
    }

    /// <summary>
    /// 通知界面隐藏
    /// </summary>
    /// <param name="obj"></param>
    private void EventUIHide(UIBase obj)
    {
        // Only a pause caused by running the chapter matters here, and only the shop, handbook and
        // item-info panels resume it.
        if (ChapterModel.ChapterStatus == ChapterState.ChapterPause)
        {
            if (obj.Name == "ShopUI" || obj.Name == "HandbookUI" || obj.Name == "ItemInfoUI")
            {
                // AddTime reopens the add-time flow and ChallengeFailure the challenge-failure
                // flow, so the chapter stays paused; hideShopType is read for all three panels and
                // only EventShowItemShop changes it.
                if (hideShopType == ChapterSceneHideShopType.AddTime)
                {
                    tipInterface.AddTime();
                }
                else if (hideShopType == ChapterSceneHideShopType.ChallengeFailure)
                {
                    tipInterface.ChallengeFaileAddTime();
                }
                else
                {
                    ChapterModel.ChapterStatus = ChapterState.ChapterRun;
                }
            }
        }
    }

    /// <summary>
    /// 显示通知
    /// </summary>
    /// <param name="obj"></param>
    private void EventUIShow(UIBase obj)
    {
        // Pausing only from ChapterRun leaves the countdown and start states alone if one of these
        // panels opens early.
        if (ChapterModel.ChapterStatus == ChapterState.ChapterRun)
        {
            if (obj.Name == "ShopUI" || obj.Name == "HandbookUI" || obj.Name == "ItemInfoUI")
            {
                ChapterModel.ChapterStatus = ChapterState.ChapterPause;
            }
        }
    }

    /// <summary>
    /// 体力显示
    /// </summary>
    /// <param name="value"></param>
    private void EventCurrentPhysicalStrength(int value)
    {
        // Shows the new AP value given by the player-data event; InChapterScene sets the first
        // value.
        apText.text = value.ToString();
    }

    /// <summary>
    /// 物品被摧毁
    /// </summary>
    /// <param name="obj"></param>
    private void EventMapObjectRemove(MapObject obj)
    {
        // Deselects when the selected object is removed, so the buttons cannot act on a removed
        // object.
        if (currentSelectObject != null && currentSelectObject == obj)
        {
            EventSelectItem(Vector2.zero, null);
        }
    }

    /// <summary>
    /// 选中物品
    /// </summary>
    /// <param name="pos"></param>
    /// <param name="obj"></param>
    private void EventSelectItem(Vector2 pos, MapObject obj)
    {
        // Null clears the texts and hides both buttons. Otherwise it fills in name, level and
        // description and decides which buttons to show.
        currentSelectObject = obj;
        if (obj == null)
        {
            itemNameText.text = ComUtil.TextNull;
            itemContextText.text = ComUtil.TextNull;
            desMapObjectLevelText.text = ComUtil.TextNull;
            deleteItemButton.gameObject.SetActive(false);
            illustrationButton.gameObject.SetActive(false);
            return;
        }
        // An empty localized description gives ComUtil.TextContext; monsters only get their fixed
        // coloured line when a description exists.
        string pp = L10NMgr.GetText(obj.BasicData.describe);
        if (string.IsNullOrEmpty(pp))
        {
            itemContextText.text = ComUtil.TextContext;
        }
        else if (obj.IsMonster)
        {
            itemContextText.text = string.Format("{0}<#98C74F>{1}", L10NMgr.GetText(23200007), L10NMgr.GetText(21100002));
        }
        else
        {
            itemContextText.text = pp;
        }
        itemNameText.text = L10NMgr.GetText(obj.BasicData.name);
        // For example, a level 3 object shows "(Lv.3)".
        desMapObjectLevelText.text = string.Format("(Lv.{0})", obj.Level);
        if (obj.BasicData.illustration == 7)
        {
            illustrationButton.gameObject.SetActive(false);
        }
        else
        {
            illustrationButton.gameObject.SetActive(true);
        }
        // Delete is offered only for sellable objects (canSell == 1) after the BackToCamp tutorial
        // is complete.
        if (obj.BasicData.canSell == 1 && Universal.Tutorial.TutorialModel.IsTutorialComplete(TutorialSection.BackToCamp))
        {
            deleteItemButton.gameObject.SetActive(true);
        }
        else
        {
            deleteItemButton.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 古神对话框隐藏
    /// </summary>
    private void EventAncientGodGuideUIHide()
    {
        // Closing the ancient-god dialog switches hints on and runs one pass at once.
        isStartShowFinishTip = true;
        GuideTipOfChapter();
    }

    /// <summary>
    /// 章节中的展示
    /// </summary>
    private void InChapterScene()
    {
        // Sets the AP text from player data, because the change event only fires on later changes.
        apText.text = PlayerModel.Data.CurrentAP.ToString();
        timeGameObject.SetActive(false);
        if (ChapterModel.IsChallengeChaper)  // 挑战副本不显示地城名称
        {
            // On the first run of chapter index 5 the ancient-god dialog opens when chapter tips
            // are present; its closing enables hints through EventAncientGodGuideUIHide.
            if (ChapterModel.CurrentChapterIndex == 5 && ChapterModel.CurrentChapterInfo.pass_count == 0 && ChapterModel.CurChapterTips != null)
            {
                UIMgr.ShowUI("AncientGodGuideUI");
            }
            tipInterface.ShowCheckTaskView();
            // The challenge start is deferred until the task view closes.
            tipInterface.checkTaskInterface_Chall.Event_HideUI += StartChallenge;
            timeGameObject.SetActive(true);
            shopButton.gameObject.SetActive(true);
            addApButton.transform.localPosition = Init_ApButton_Pos;
        }
        else
        {
            shopButton.gameObject.SetActive(false);
            // With the shop button hidden, the AP button moves into the shop button's position.
            addApButton.transform.localPosition = Init_ShopButton_Pos;
            // ChapterStart is handled on the next Update frame, so the chapter is already running
            // while the name banner plays.
            ChapterModel.ChapterStatus = ChapterState.ChapterStart;
            startInfo.SetActive(true);
            startInfoText.gameObject.SetActive(false);
            AnimMgr.PlayChapterSceneTipAnimation(startInfoTipBackGroundTrans, startInfoTipBackGroundDesTrans, () =>
            {
                startInfoText.text = L10NMgr.GetText(ChapterModel.CurrentLevelData.name);
                startInfoText.gameObject.SetActive(true);
                AnimMgr.PlayChapterSceneTipAnimation2(startInfoText.transform, () =>
                {
                    AnimMgr.PlayColorAnimation(startInfo.transform, ComUtil.Color_A, 0.5f, () =>
                    {
                        //关卡开始动画播放完毕
                        startInfo.SetActive(false);
                        // A first hint pass runs only after the banner has faded.
                        GuideTipOfChapter();
                    });
                });
            });
        }
    }

    /// <summary>
    /// Handler for MapMgr.Event_MapObjectReturnPool; the returned object is ignored and the whole
    /// hint selection is rebuilt.
    /// </summary>
    public void ChapterFinishTip(MapObject obj)
    {
        GuideTipOfChapter();
    }

    /// <summary>
    /// 第三章游戏提示 提示玩家2击建筑可以采集。
    /// </summary>
    private MapObject thirdChapterMapObject;
    /// <summary>
    /// 关卡指导中的手
    /// </summary>
    private ChapterTipHandObject tipHand;

    /// <summary>
    /// Seconds since the last hint reset; a negative value switches off counting in Update.
    /// </summary>
    private float idleTime = 0f;

    /// <summary>
    /// Cloned lazily the first time GuideTipOfChapter runs; the clone starts inactive.
    /// </summary>
    public ChapterTipHandObject tipHandPrefab;

    /// <summary>
    /// Gate for the chapter hints: while it is false, GuideTipOfChapter only hides the hand.
    /// </summary>
    private bool isStartShowFinishTip;

    /// <summary>
    /// Nothing in this class sets it back to false, so once a 10102 object has been seen, this
    /// instance never shows the third-chapter tip again.
    /// </summary>
    private bool isThirdChapterCollentOver;

    /// <summary>
    /// 显示游戏提示手指头游戏状态
    /// </summary>
    public void GuideTipOfChapter()
    {
        // Creates the hand once, hidden, and reuses it for every later pass.
        if (tipHand == null)
        {
            tipHand = Instantiate(tipHandPrefab);
            tipHand.gameObject.SetActive(false);
        }
        // Both lists are rebuilt on every pass, so they only ever reflect the current map.
        chapterTipList.Clear();
        movePointList.Clear();
        // Chapter 1: the finger shows only when more than two STATUE objects exist, because
        // HandGuideOfChapter reads indices 0 to 2.
        if (isStartShowFinishTip && ChapterModel.CurrentChapterIndex == 1 && MapMgr.entityMapObjectDic.ContainsKey(STATUE))
        {
            chapterTipList.AddRange(MapMgr.entityMapObjectDic[STATUE]);
            if (chapterTipList.Count > 2)
            {
                tipHand.gameObject.SetActive(true);
                HandGuideOfChapter();
            }
            else
            {
                tipHand.gameObject.SetActive(false);
            }
        }
        else if (isStartShowFinishTip && ChapterModel.CurrentChapterIndex == 2)
        {
            if (MapMgr.entityMapObjectDic.ContainsKey(SACRED_GRASS))
            {
                chapterTipList.AddRange(MapMgr.entityMapObjectDic[SACRED_GRASS]);
            }
            // Chapter 2: exactly five SACRED_GRASS objects use the cured-to-dead drag hint; any
            // other count appends statues and falls back to the adjacency hint after 3 idle
            // seconds.
            if (chapterTipList.Count == 5)
            {
                tipHand.gameObject.SetActive(true);
                GuideTipOfSecondChapter();
            }
            else
            {
                // The statue lookup is guarded like the grass lookup above.
                if (MapMgr.entityMapObjectDic.ContainsKey(STATUE))
                {
                    chapterTipList.AddRange(MapMgr.entityMapObjectDic[STATUE]);
                }
                if (idleTime >= 3 && chapterTipList.Count > 2)
                {
                    tipHand.gameObject.SetActive(true);
                    HandGuideOfChapter();
                }
                else
                {
                    tipHand.gameObject.SetActive(false);
                }
                // Resetting to 0 also turns idle counting on, so after another 3 s Update calls
                // this method again.
                idleTime = 0;
            }
        }
        else if (isStartShowFinishTip && ChapterModel.CurrentChapterIndex == 3)
        {
            if (MapMgr.entityMapObjectDic.ContainsKey(DRAGON_EGG))
            {
                chapterTipList.AddRange(MapMgr.entityMapObjectDic[DRAGON_EGG]);
            }
            // Chapter 3: three DRAGON_EGG objects get the adjacency hint after idling, and any
            // other count switches to the double-click tip on a building.
            if (chapterTipList.Count == 3)
            {
                if (idleTime >= 3 && chapterTipList.Count > 2)
                {
                    tipHand.gameObject.SetActive(true);
                    HandGuideOfChapter();
                }
                else
                {
                    tipHand.gameObject.SetActive(false);
                }
                idleTime = 0;
            }
            else
            {
                tipHand.gameObject.SetActive(false);
                GuideTipOfThirdChapter();//第三章出现单独的提示
            }
        }
        else if (isStartShowFinishTip && ChapterModel.CurrentChapterIndex == 12)
        {
            // Chapter 12: without a DIVINEPOWER entry nothing changes, and the hand keeps its
            // current visibility.
            if (MapMgr.entityMapObjectDic.ContainsKey(DIVINEPOWER))
            {
                chapterTipList.AddRange(MapMgr.entityMapObjectDic[DIVINEPOWER]);
                GuideTipOfChapter12();
            }
        }
        else
        {
            tipHand.gameObject.SetActive(false);
            return;
        }

    }
    /// <summary>
    /// 找出相邻的提示物品，显示手指移动提示
    /// </summary>
    private void HandGuideOfChapter()
    {
        // Finds the first index pair (i, j) whose first grid points are adjacent and stores
        // nearCount = i + j; callers make sure there are at least three objects.
        int nearCount = 0;
        for (int i = 0; i < chapterTipList.Count; i++)
        {
            // Subscribes only when the delegate has no handlers, so repeated passes do not stack
            // the same handler.
            if (chapterTipList[i].Event_StaticPosRefresh == null)
            {
                chapterTipList[i].Event_StaticPosRefresh += GuideTipOfChapter;
            }
            for (int j = 0; j < chapterTipList.Count; j++)
            {
                if (i != j && chapterTipList[i].StaticMapGridList[0].point.CheckAdjacent(chapterTipList[j].StaticMapGridList[0].point))
                {
                    nearCount = i + j;
                    break;
                }
            }
            if (nearCount != 0)
            {
                break;
            }
        }
        // With objects A, B, C: A-B adjacent gives 1 (the hand moves C next to A), A-C gives 2 (B
        // next to A), B-C gives 3 (A next to B). No adjacent pair, or a larger sum, gives the
        // default case (A next to B).
        switch (nearCount)
        {
            case 1:
                Point point20 = chapterTipList[0].StaticMapGridList[0].point;
                // Each case stores a free cell beside the anchor object first and the object to
                // drag second; when no free neighbour exists, nothing is added.
                if (CheckIsCanMove(ref point20))
                {
                    movePointList.Add(point20);
                    movePointList.Add(chapterTipList[2].StaticMapGridList[0].point);
                }
                break;
            case 2:
                Point point13 = chapterTipList[0].StaticMapGridList[0].point;
                if (CheckIsCanMove(ref point13))
                {
                    movePointList.Add(point13);
                    movePointList.Add(chapterTipList[1].StaticMapGridList[0].point);
                }
                break;
            case 3:
                Point point23 = chapterTipList[1].StaticMapGridList[0].point;
                if (CheckIsCanMove(ref point23))
                {
                    movePointList.Add(point23);
                    movePointList.Add(chapterTipList[0].StaticMapGridList[0].point);
                }
                break;
            default:
                Point point32 = chapterTipList[1].StaticMapGridList[0].point;
                if (CheckIsCanMove(ref point32))
                {
                    movePointList.Add(point32);
                    movePointList.Add(chapterTipList[0].StaticMapGridList[0].point);
                }
                break;
        }
        if (movePointList.Count == 2)
        {
            // The hand goes from the dragged object (index 1) to the free cell (index 0).
            tipHand.InitData(movePointList[1], movePointList[0]);
        }
        else
        {
            tipHand.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// 在第二章游戏提示状态
    /// </summary>
    private void GuideTipOfSecondChapter()
    {
        // Takes the first object on an UnlockAndCured grid as the start, then the first later
        // object on an UnlockButDead grid as the target. The loop stops at that dead object even
        // if it has no free neighbour.
        foreach (var item in chapterTipList)
        {
            if (item.Event_StaticPosRefresh == null)
            {
                item.Event_StaticPosRefresh += GuideTipOfChapter;
            }
            if (movePointList.Count == 0 && item.StaticMapGridList[0].Status == MapGridState.UnlockAndCured)
            {
                movePointList.Add(item.StaticMapGridList[0].point);
            }
            else if (movePointList.Count == 1 && item.StaticMapGridList[0].Status == MapGridState.UnlockButDead)
            {
                Point p = item.StaticMapGridList[0].point;
                if (CheckIsCanMove(ref p))
                {
                    // The target is a free cell next to the dead grass, not the grass cell itself.
                    movePointList.Add(p);
                }
                break;
            }
        }
        if (movePointList.Count == 2)
        {
            // Unlike HandGuideOfChapter, index 0 is the start here: the hand goes from the cured
            // object to the cell beside the dead one.
            tipHand.InitData(movePointList[0], movePointList[1]);
        }
        else
        {
            tipHand.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// 第三章搭建建筑阶段中显示建筑可点击提示
    /// </summary>
    private void GuideTipOfThirdChapter()
    {
        // Once any 10102 object exists, the collection step counts as done and the double-click
        // tip is released back to the pool.
        if (MapMgr.entityMapObjectDic.ContainsKey(10102) && MapMgr.entityMapObjectDic[10102].Count > 0)
        {
            isThirdChapterCollentOver = true;
            if (thirdChapterMapObject != null && thirdChapterMapObject.chapterTip != null)
            {
                MapMgr.clickToCollectTipPool.RecycleInstance(thirdChapterMapObject.chapterTip);
                thirdChapterMapObject.chapterTip = null;
                thirdChapterMapObject.Event_StaticPosRefresh -= GuideTipOfChapter;
                thirdChapterMapObject = null;
            }
        }
        if (isThirdChapterCollentOver)
        {
            return;
        }
        // If no campfire exists and no object is held, thirdChapterMapObject stays null and no
        // tip is shown.
        if (thirdChapterMapObject == null && MapMgr.entityMapObjectDic.ContainsKey(20104) && MapMgr.entityMapObjectDic[20104].Count > 0)//篝火
        {
            // Takes the first object under 20104 and keeps it until the tip is released.
            thirdChapterMapObject = MapMgr.entityMapObjectDic[20104][0];
            if (thirdChapterMapObject.Event_StaticPosRefresh == null)
            {
                thirdChapterMapObject.Event_StaticPosRefresh += GuideTipOfChapter;
            }
        }
        if (thirdChapterMapObject == null)
        {
            return;
        }
        // A tip is taken from the pool only when this object has none, so repeated calls do not
        // stack tips.
        if (thirdChapterMapObject.chapterTip == null)
        {
            thirdChapterMapObject.chapterTip = MapMgr.clickToCollectTipPool.GetInstance();
            thirdChapterMapObject.chapterTip.ShowTip(thirdChapterMapObject.transform.position, L10NMgr.GetText(30300032),
                SenceTipEnum.DoubleClick, thirdChapterMapObject.tipMountPosition);
        }
    }
    /// <summary>
    /// 第四章搭建建筑阶段中显示球形提示建筑
    /// </summary>
    private void GuideTipOfFourChapter()
    {
        // Gives every BONE_HEAP object a text tip; it is called once per entry, from the
        // ChapterStart case in Update.
        if (MapMgr.entityMapObjectDic.ContainsKey(BONE_HEAP))
        {
            foreach (var item in MapMgr.entityMapObjectDic[BONE_HEAP])
            {
                item.ShowMapObjectTip(SenceTipEnum.Text);
            }
        }
    }
    /// <summary>
    /// 第12章的点击提示
    /// </summary>
    private void GuideTipOfChapter12()
    {
        // Two placeholder entries let CheckDeathLock write the points by index.
        movePointList = new List<Point>() { default(Point), default(Point) };
        if (CheckDeathLock())
        {
            tipHand.gameObject.SetActive(true);
            if (movePointList.Count == 2)
            {
                // The hand goes from the cured grid (index 1) to the free cell beside a locked
                // dead grid (index 0).
                tipHand.InitData(movePointList[1], movePointList[0]);
            }
            else
            {
                tipHand.gameObject.SetActive(false);
            }
        }
        else
        {
            tipHand.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// 查看是否有可移动的点
    /// </summary>
    /// <returns>The is can move.</returns>
    /// <param name="point">Point.</param>
    private bool CheckIsCanMove(ref Point point)
    {
        // Tries Down, Left, Up, then Right, and picks the first neighbour that is in bounds, has
        // terrain and has no entity. On success the ref variable is reassigned to that neighbour;
        // on failure it stays unchanged.
        if (MapMgr.Instance.IsInBouds(point.Down) && MapMgr.Instance.GetMapGridData(point.Down).Terrain != null && MapMgr.Instance.GetMapGridData(point.Down).Entity == null)
        {
            point = point.Down;
            return true;
        }
        if (MapMgr.Instance.IsInBouds(point.Left) && MapMgr.Instance.GetMapGridData(point.Left).Terrain != null && MapMgr.Instance.GetMapGridData(point.Left).Entity == null)
        {
            point = point.Left;
            return true;
        }
        if (MapMgr.Instance.IsInBouds(point.Up) && MapMgr.Instance.GetMapGridData(point.Up).Terrain != null && MapMgr.Instance.GetMapGridData(point.Up).Entity == null)
        {
            point = point.Up;
            return true;
        }
        if (MapMgr.Instance.IsInBouds(point.Right) && MapMgr.Instance.GetMapGridData(point.Right).Terrain != null && MapMgr.Instance.GetMapGridData(point.Right).Entity == null)
        {
            point = point.Right;
            return true;
        }
        return false;
    }

    /// <summary>
    /// Counts objects on UnlockButDead grids whose deadLandData.ignorePure is set, and writes a
    /// free neighbour of each into movePointList[0], so the last one wins. Any object on an
    /// UnlockAndCured grid writes its point into movePointList[1]. It returns true only with six or
    /// more such dead objects and at least one cured object; for example, seven and one gives true,
    /// five and one gives false. movePointList must already hold two entries.
    /// </summary>
    private bool CheckDeathLock()
    {
        int deathLockCount = 0;
        bool hasCured = false;
        foreach (var item in chapterTipList)
        {
            if (item.Event_StaticPosRefresh == null)
            {
                item.Event_StaticPosRefresh += GuideTipOfChapter;
            }
            // Objects whose StaticMapGridList is empty are skipped instead of being indexed.
            if (item.StaticMapGridList.Count > 0 && item.StaticMapGridList[0].Status == MapGridState.UnlockButDead && item.StaticMapGridList[0].deadLandData.ignorePure)
            {
                deathLockCount++;
                Point p = item.StaticMapGridList[0].point;
                if (CheckIsCanMove(ref p))
                {
                    movePointList[0] = p;
                }
            }
            if (item.StaticMapGridList.Count > 0 && item.StaticMapGridList[0].Status == MapGridState.UnlockAndCured)
            {
                movePointList[1] = item.StaticMapGridList[0].point;
                hasCured = true;
            }
        }
        if (deathLockCount >= 6 && hasCured)
        {
            return true;
        }
        else
        {
            return false;
        }
    }
}
