/*
 * Drives the chapter select screen: a scroll list of chapter items padded by empty slots at both
 * ends, stamina and star counters, a chest bar and two chapter info panels. OnCreate subscribes to
 * model and widget events that OnDestroy removes. OnShow resets the screen under a full scene mask
 * and either scrolls to a target chapter or, after a first-time chapter completion, runs a chain
 * of unlock animations through PlayChapterItemUnlockAnimation, ScrollItemToCenterFinish and
 * ChapterUnlockAnimationFinish, which share unlockAnimatingIndex. Chapter id c sits at slot c - 1
 * + CHAPTER_START_INDEX.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Universal.Tutorial;

public class ChapterSelectUICtrl : UIBase {

    /// <summary>
    /// Number of leading slots before chapter 1, so chapter 1 sits in slot 5 and
    /// CurPassChapterList[0] feeds it.
    /// </summary>
    public const int CHAPTER_START_INDEX = 5;

    /// <summary>
    /// Trailing slots after the last chapter; the content holds CurPassChapterList.Count + 10
    /// slots, and any slot outside the chapter range is deactivated when refreshed.
    /// </summary>
    public const int CHAPTER_END_EXTRA_INDEX = 5;

    public GameObject clickHand;

    public APWrapContent selectContent;

    public Button goLastChapterButton;

    public Button checkStaminaButton;

    public TMPro.TextMeshProUGUI staminaCountText;

    public Button checkStrButton;

    public TMPro.TextMeshProUGUI strCountText;

    public Button backBaseCampButton;

    public ChapterChestUI chapterChestUI;

    public GemBar gemBar;

    public GeneralChapterInfoInterface generalChapterInterface;

    public ChallengeChapterInfoInterface challengeChapterInterface;

    public Transform staminaIconTrans;

    public TMPro.TextMeshProUGUI staminaDesText;

    public TutorialRangeLimitInteractionColliderSync tutorialRangeColliderSync;

    /// <summary>
    /// Table id of the chapter the player tapped, or -1 when none; refreshed items compare against
    /// it to restore their selected state.
    /// </summary>
    private int selectedChapterIndex = -1;

    /// <summary>
    /// Set when a chapter is completed for the first time. While its unlockLevelList has entries,
    /// the next OnShow plays the unlock sequence instead of a plain scroll, and the sequence clears
    /// it at its end.
    /// </summary>
    private LevelData newCompleteLevelData;

    /// <summary>
    /// Position in newCompleteLevelData.unlockLevelList of the chapter being animated.
    /// </summary>
    private int unlockAnimatingIndex;

    /// <summary>
    /// Removes each event subscription that OnCreate adds with +=, so model and widget events do
    /// not call into a destroyed screen.
    /// </summary>
    private void OnDestroy ()
    {
        gemBar.Event_OnClick -= OnGemBarClick;
        selectContent.Event_OnRefreshWrapContentItem -= EventOnRefreshWrapContentItem;
        selectContent.Event_OnCreateWrapContentItem -= EventOnCreateWrapContentItem;
        challengeChapterInterface.Event_OnPlayGameButtonClick -= EventPlayGameButtonClick;
        generalChapterInterface.Event_OnPlayGameButtonClick -= EventPlayGameButtonClick;
        ChapterModel.Event_UnlockAllChapter -= EventUnlockAllChapter;
        ChapterModel.Event_ChapterFirstTimeComplete -= OnChapterFirstTimeCompelte;
        APNotEnoughUICtrl.Event_BuyAPSucceed -= EventBuyAPSucceed;
        ChestModel.Event_StateChange -= RefreshChapterChestSlots;
        PlayerModel.Data.Event_TaskStarCountChanged -= EventTaskStarCountChange;
        PlayerModel.Data.Event_ActionPowerChanged -= EventCurrentPhysicalStrength;
    }
    public override void OnCreate () {
        ChapterModel.Event_UnlockAllChapter += EventUnlockAllChapter;
        ChapterModel.Event_ChapterFirstTimeComplete += OnChapterFirstTimeCompelte;
        ChestModel.Event_StateChange += RefreshChapterChestSlots;
        APNotEnoughUICtrl.Event_BuyAPSucceed += EventBuyAPSucceed;
        selectContent.Event_OnCreateWrapContentItem += EventOnCreateWrapContentItem;
        selectContent.Event_OnRefreshWrapContentItem += EventOnRefreshWrapContentItem;
        generalChapterInterface.Event_OnPlayGameButtonClick += EventPlayGameButtonClick;
        challengeChapterInterface.Event_OnPlayGameButtonClick += EventPlayGameButtonClick;

        goLastChapterButton.onClick.AddListener (OnGoLastChapterButtonClick);
        checkStaminaButton.onClick.AddListener (OnCheckStaminaButtonClick);
        checkStrButton.onClick.AddListener (OnCheckStrButtonClick);
        backBaseCampButton.onClick.AddListener (OnBackCampButtonClick);
        chapterChestUI.GetComponent<Button> ().onClick.AddListener (OnCheckBoxButtonClick);
        gemBar.Event_OnClick += OnGemBarClick;

        PlayerModel.Data.Event_ActionPowerChanged += EventCurrentPhysicalStrength;
        PlayerModel.Data.Event_TaskStarCountChanged += EventTaskStarCountChange;

        GlobalVariable.gemBarInChapterSelectUI = gemBar;
    }

    /// <summary>
    /// The argument is ignored and the count is read from PlayerModel.Data.TaskStar; zero or less
    /// shows "--". OnShow calls it with 0 only to fill the text.
    /// </summary>
    private void EventTaskStarCountChange (int obj) {
        if (PlayerModel.Data.TaskStar <= 0) {
            strCountText.text = "--";
        } else {
            strCountText.text = PlayerModel.Data.TaskStar.ToString ();
        }
    }

    /// <summary>
    /// Only records the level, so the unlock animations wait for the next OnShow.
    /// </summary>
    private void OnChapterFirstTimeCompelte () {
        newCompleteLevelData = ChapterModel.CurrentLevelData;
    }

    /// <summary>
    /// Starts from a clean state each time: nothing selected, tutorial blocker off and scrolling
    /// on. The full scene mask stays up until the chosen scroll animation completes.
    /// </summary>
    public override void OnShow () {
        selectedChapterIndex = -1;
        foreach (ChapterItem item in selectContent.ItemList) {
            item.SetSelected (false);
        }
        tutorialRangeColliderSync.gameObject.SetActive (false);
        selectContent.ScrollRect.enabled = true;

        MapSceneMgr.ShowFullSceneMask ();
        SoundMgr.PlayChapterSelectBGM ();
        gemBar.RefreshValueWithoutAnimation ();
        staminaCountText.text = PlayerModel.Data.CurrentAP.ToString ();
        EventTaskStarCountChange (0);

        // The camp under this screen is kept as it is now: it is rebuilt from that on the way back.
        MapMgr.BaseCampLocaCacheChange ();
        GlobalVariable.GameState = GameState.ChooseLevelMode;
        ChapterModel.ChapterStatus = ChapterState.ChapterScelet;
        challengeChapterInterface.gameObject.SetActive (false);
        generalChapterInterface.gameObject.SetActive (false);

        // The chest bar appears only once LockedChaterStartIndex exceeds 3, but Refresh runs
        // either way.
        if (ChapterModel.LockedChaterStartIndex > 3) {
            chapterChestUI.gameObject.SetActive (true);
        } else {
            chapterChestUI.gameObject.SetActive (false);
        }
        chapterChestUI.Refresh ();

        // Normal path, taken when no chapters are waiting for an unlock animation.
        if (newCompleteLevelData == null || newCompleteLevelData.unlockLevelList.Length == 0) {
            selectContent.RefreshWrapContent (ChapterModel.CurPassChapterList.Count + CHAPTER_START_INDEX + CHAPTER_END_EXTRA_INDEX, false);
            RefreshSelectContentItem (true);
            // While the first locked index is 6 or less, that chapter becomes current. With enough
            // AP the tutorial blocker is shown, and half a second after the scroll the mask closes
            // and scrolling is disabled.
            if (ChapterModel.LockedChaterStartIndex <= 6) {
                ChapterModel.CurrentChapterIndex = ChapterModel.LockedChaterStartIndex;
                if (ChapterModel.CurrentChapterNeedAp <= PlayerModel.Data.CurrentAP)
                {
                    tutorialRangeColliderSync.gameObject.SetActive(true);
                    SelectContentMoveTargetAnimation().OnComplete(()=>
                    {
                        Timer.AddDelayFunc(0.5f, () =>
                        {
                            MapSceneMgr.CloseFullSceneMask();
                            selectContent.ScrollRect.enabled = false;
                        });
                    });
                    RefreshBackBasecampButton();
                    // Returns after refreshing the back button itself, so the call at the end is
                    // skipped on this path only.
                    return;
                } else {
                    SelectContentMoveTargetAnimation ().OnComplete (() => {
                        MapSceneMgr.CloseFullSceneMask ();
                    });
                }
            } else {
                // An index of 0 scrolls to the chapter after the highest cleared one; otherwise
                // the current chapter is centered, so index 3 centers slot 7.
                if (ChapterModel.CurrentChapterIndex == 0) {
                    SelectContentMoveTargetAnimation ().OnComplete (() => {
                        MapSceneMgr.CloseFullSceneMask ();
                    });
                } else {
                    selectContent.MoveTargetToCenterAnimated (ChapterModel.CurrentChapterIndex - 1 + CHAPTER_START_INDEX).OnComplete (() => {
                        MapSceneMgr.CloseFullSceneMask ();
                    });
                }
            }
        } else {
            // Starts the unlock chain at the first entry; the mask is closed by the chain when it
            // ends.
            unlockAnimatingIndex = 0;
            PlayChapterItemUnlockAnimation (unlockAnimatingIndex);
        }
        RefreshBackBasecampButton();
    }

    /// <summary>
    /// Refreshes the item one slot before the unlocked chapter, which is the previous chapter's
    /// slot: unlocking chapter 4 refreshes slot 7 and then centers slot 8. ScrollItemToCenterFinish
    /// runs when that scroll ends.
    /// </summary>
    private void PlayChapterItemUnlockAnimation (int index) {
        int chapterIndex = newCompleteLevelData.unlockLevelList[index];
        ChapterItem item = (ChapterItem) selectContent.GetItem (chapterIndex - 2 + CHAPTER_START_INDEX);
        item.ChapterItemRefreshUI ();
        int itemIndex = chapterIndex - 1 + CHAPTER_START_INDEX;
        Tweener tween = selectContent.MoveTargetToCenterAnimated (itemIndex);
        tween.OnComplete (ScrollItemToCenterFinish);
    }

    /// <summary>
    /// Reads the same entry again through unlockAnimatingIndex because the tween callback takes no
    /// arguments, then plays the unlock animation on the centered item.
    /// </summary>
    private void ScrollItemToCenterFinish () {
        int chapterIndex = newCompleteLevelData.unlockLevelList[unlockAnimatingIndex];
        int itemIndex = chapterIndex - 1 + CHAPTER_START_INDEX;
        ChapterItem item = selectContent.GetItem (itemIndex) as ChapterItem;
        SoundMgr.PlayStagePage ();
        AnimMgr.PlayUnlockChapterAnimation (item, ChapterUnlockAnimationFinish);
    }
    /// <summary>
    /// Moves to the next unlocked chapter, or after the last one scrolls back to the first unlocked
    /// chapter and applies the same AP and tutorial check as OnShow's normal path.
    /// </summary>
    private void ChapterUnlockAnimationFinish () {
        ++unlockAnimatingIndex;
        if (unlockAnimatingIndex < newCompleteLevelData.unlockLevelList.Length) {
            PlayChapterItemUnlockAnimation (unlockAnimatingIndex);
        } else {
            int chapterIndex = newCompleteLevelData.unlockLevelList[0];
            int itemIndex = chapterIndex - 1 + CHAPTER_START_INDEX;
            selectContent.MoveTargetToCenterAnimated (itemIndex).OnComplete (() => {
                if (ChapterModel.LockedChaterStartIndex <= 6) {
                    ChapterModel.CurrentChapterIndex = ChapterModel.LockedChaterStartIndex;
                    if (ChapterModel.CurrentChapterNeedAp <= PlayerModel.Data.CurrentAP) {
                        tutorialRangeColliderSync.gameObject.SetActive (true);
                        MapSceneMgr.CloseFullSceneMask ();
                        selectContent.ScrollRect.enabled = false;
                    } else {
                        MapSceneMgr.CloseFullSceneMask ();
                    }
                } else {
                    MapSceneMgr.CloseFullSceneMask ();
                }
            });
            // Cleared and items refreshed at once, before the scroll's OnComplete runs, so a later
            // OnShow takes the normal path.
            newCompleteLevelData = null;
            RefreshSelectContentItem (true);
        }
    }

    public override void OnHide () {

    }

    /// <summary>
    /// Hides each item's hand when asked and assigns each non-null CacheData to itself, so that
    /// assignment runs again with the current data.
    /// </summary>
    private void RefreshSelectContentItem (bool isHideHand) {
        ChapterItem item = null;
        foreach (var node in selectContent.ItemList) {
            item = (ChapterItem) node;

            if (item.hand != null && isHideHand) {
                item.hand.SetActive (false);
            }
            if (item.CacheData != null) {
                item.CacheData = item.CacheData;
            }
        }
    }


    private void OnGemBarClick () {
        TDGAModel.UserDefineEvent (SelfEvent.CHAPTER_RECHARGEBUTTON_CLICK, string.Empty);
        ShopUICtrl uiCtrl = UIMgr.ShowUI ("ShopUI") as ShopUICtrl;
        uiCtrl.RefrshUI (ShopTag.PaidGoodsShop);
    }

    private void OnCheckBoxButtonClick () {
        TDGAModel.UserDefineEvent (SelfEvent.CHAPTER_BOXBUTTON_CLICK, string.Empty);
        UIMgr.ShowUI ("ChestUI");
    }

    /// <summary>
    /// Returns to the main UI; if the APNotEnough tutorial is at step 10020, it is advanced from
    /// that step.
    /// </summary>
    private void OnBackCampButtonClick () {
        ChapterModel.ChapterStatus = ChapterState.None;
        UIMgr.HideUI ("ChapterSelectUI");
        UIMgr.ShowUI("MainUI");
        if (TutorialModel.IsTutorialUnlockAndNotComplete(TutorialSection.APNotEnough) && TutorialModel.GetSectionIndex(TutorialSection.APNotEnough) == 10020) {
            TutorialModel.NextStep(TutorialSection.APNotEnough, 10020);
        }
    }
    private void OnCheckStrButtonClick () {
        TDGAModel.UserDefineEvent (SelfEvent.CHAPTER_CHECK_TASK_STR, string.Empty);
        UIMgr.ShowUI ("TaskStarUI");
    }
    /// <summary>
    /// APFullUI opens when current AP has reached the ceiling; otherwise APNotFullUI opens with a
    /// callback that plays the refill animation here.
    /// </summary>
    private void OnCheckStaminaButtonClick () {
        TDGAModel.UserDefineEvent (SelfEvent.CHAPTER_AP_BUTTON, string.Empty);
        if (PlayerModel.Data.APCeiling <= PlayerModel.Data.CurrentAP) {
            UIMgr.ShowUI ("APFullUI");
        } else {
            var uiCtrl = UIMgr.ShowUI ("APNotFullUI") as APNotFullUICtrl;
            uiCtrl.SetCallback (EventBuyStaminaCallback);
        }
    }

    private void OnGoLastChapterButtonClick () {
        TDGAModel.UserDefineEvent (SelfEvent.CHAPTER_SKIP_CURRENT_RATE, string.Empty);
        SelectContentMoveTargetAnimation ();
    }

    /// <summary>
    /// Centers the slot of the chapter after the highest cleared one: with MaximumClearanceCount 3
    /// that is slot 8, chapter 4.
    /// </summary>
    private Tween SelectContentMoveTargetAnimation ()
    {
        return selectContent.MoveTargetToCenterAnimated(ChapterModel.MaximumClearanceCount + CHAPTER_START_INDEX);
    }

    private void RefreshChapterChestSlots () {
        chapterChestUI.Refresh ();
    }

    /// <summary>
    /// The cost comes from ChapterModel.CurrentChapterNeedAp when has_cache is 1 and from the
    /// current level data otherwise. Enough AP enters the chapter under the mask; too little opens
    /// APNotEnoughTutorialUI if that tutorial is at step 10000, else APNotEnoughUI with the cost.
    /// </summary>
    private void EventPlayGameButtonClick (LocalChapterInfo info) {
        RefreshSelectContentItem (true);
        int needAp = info.has_cache == 1 ? ChapterModel.CurrentChapterNeedAp : ChapterModel.CurrentLevelData.needAP;
        if (PlayerModel.Data.CurrentAP >= needAp) {
            MapSceneMgr.ShowFullSceneMask ();
            ChapterModel.ChapterSceneInChapterScene (info.index);
        } else {
            if (TutorialModel.GetSectionIndex(TutorialSection.APNotEnough) == 10000) {
                UIMgr.ShowUI("APNotEnoughTutorialUI");
            } else {
                UIMgr.ShowUI("APNotEnoughUI", needAp);
            }
            return;
        }
    }

    /// <summary>
    /// Retries the play request with the current chapter only while the game state is still chapter
    /// selection.
    /// </summary>
    private void EventBuyAPSucceed () {
        if (GlobalVariable.GameState == GameState.ChooseLevelMode) {
            EventPlayGameButtonClick (ChapterModel.CurrentChapterInfo);
        }
    }

    /// <summary>
    /// Slots below 5, or from Count + 5 on, are padding and get deactivated. Slot 7 maps to
    /// CurPassChapterList[2] and ChapterDBDataDict key 3. Challenge chapters become the last
    /// sibling so they draw above their neighbours. The page sound plays on every refresh.
    /// </summary>
    private void EventOnRefreshWrapContentItem (GameObject obj, int index) {
        SoundMgr.PlayStagePage ();
        if (index >= CHAPTER_START_INDEX && index < (ChapterModel.CurPassChapterList.Count + CHAPTER_START_INDEX)) {
            ChapterItem item = obj.GetComponent<ChapterItem> ();
            item.TableData = ChapterModel.CurPassChapterList[index - CHAPTER_START_INDEX];
            item.CacheData = ChapterModel.ChapterDBDataDict[index - CHAPTER_START_INDEX + 1];
            if (item.CacheData != null && item.CacheData.IsUnlocked) {
                item.SetSelected (item.TableData.id == selectedChapterIndex);
                if(item.TableData.challengeLevel)
                {
                    obj.transform.SetAsLastSibling();
                }
            } else {
                item.SetSelected (false);
            }
            obj.SetActive (true);
        } else {
            obj.SetActive (false);
        }
    }

    /// <summary>
    /// Rebuilds the content with the same slot count as OnShow.
    /// </summary>
    private void EventUnlockAllChapter()
    {
        selectContent.RefreshWrapContent(ChapterModel.CurPassChapterList.Count + CHAPTER_START_INDEX + CHAPTER_END_EXTRA_INDEX, false);
    }

    /// <summary>
    /// Runs when an item object is created, so its select handler is attached and its CanvasGroup
    /// added once per object.
    /// </summary>
    private void EventOnCreateWrapContentItem (GameObject obj) {
        ChapterItem item = obj.GetComponent<ChapterItem> ();
        item.Event_SelectObject += EventChapterBeSelect;
        item.gameObject.AddComponent<CanvasGroup> ();
    }

    /// <summary>
    /// Only unlocked items can look selected. The tapped chapter becomes current and is centered;
    /// its info panel, challenge or general by ChapterModel.IsChallengeChaper, opens after the
    /// scroll and only for a chapter below LockedChaterStartIndex.
    /// </summary>
    private void EventChapterBeSelect (ChapterItem item) {
        foreach (ChapterItem node in selectContent.ItemList) {
            if (node.CacheData != null && node.CacheData.IsUnlocked) {
                node.SetSelected (node == item);
            } else {
                node.SetSelected (false);
            }
        }
        selectedChapterIndex = item.TableData.id;
        ChapterModel.CurrentChapterIndex = item.TableData.id;
        Tweener tween = selectContent.MoveTargetToCenterAnimated (ChapterModel.CurrentChapterIndex + CHAPTER_START_INDEX - 1);
        if (ChapterModel.CurrentChapterIndex < ChapterModel.LockedChaterStartIndex) {
            tween.OnComplete (() => {
                if (ChapterModel.IsChallengeChaper) {
                    challengeChapterInterface.InitData (ChapterModel.CurrentChapterIndex);
                    challengeChapterInterface.gameObject.SetActive (true);
                } else {
                    generalChapterInterface.InitData (ChapterModel.CurrentChapterIndex);
                    generalChapterInterface.gameObject.SetActive (true);
                }
            });
        }
    }

    private void EventCurrentPhysicalStrength (int value) {
        staminaCountText.text = value.ToString ();
    }

    /// <summary>
    /// Plays the add-life sound, then waits 0.65 s before the recharge animation on the stamina
    /// icon and count.
    /// </summary>
    private void EventBuyStaminaCallback() {
        SoundMgr.PlayAddLife();
        Timer.AddDelayFunc(0.65f, ()=>{
            AnimMgr.PlayRechargeStrengthAnimation(staminaIconTrans, staminaCountText.transform, staminaDesText);
        });

    }

    /// <summary>
    /// The hand shows only when both the BackToCamp and APNotEnough tutorials are complete,
    /// LockedChaterStartIndex exceeds 6 and current AP is exactly 0.
    /// </summary>
    private void RefreshBackBasecampButton()
    {
        if (TutorialModel.IsTutorialComplete(TutorialSection.BackToCamp) && TutorialModel.IsTutorialComplete(TutorialSection.APNotEnough))
        {
            if (ChapterModel.LockedChaterStartIndex > 6)
            {
                if (PlayerModel.Data.CurrentAP == 0)
                {
                    clickHand.SetActive(true);
                }else{
                    clickHand.SetActive(false);
                }
            }
            else
            {
                clickHand.SetActive(false);
            }
        }
        else{
            clickHand.SetActive(false);
        
        }
    }
}
