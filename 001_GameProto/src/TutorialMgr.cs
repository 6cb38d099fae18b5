/*
 * Drives the game's tutorial sections from the game side: it listens to game-state, map, UI and
 * player-level events and to hooks raised by TutorialModel, and answers them by unlocking,
 * finishing, skipping or stepping sections through TutorialModel and TutorialUIModel. Start
 * registers the handlers and sets the static Instance. After a scene loads, CheckToShowTutorialUI
 * sets isInit, forces sections to Finish from progress data, re-derives the unlock chain and asks
 * the model to show the current step. Update then polls each frame to show or hide a few steps
 * depending on the current UI and game state. Saved progress is turned into JSON and sent to the
 * server, and a group of plunder methods map lineup and battle progress onto fixed step indices.
 */
using Universal.Tutorial;
using System.Collections.Generic;
using UnityEngine;
using System;
using SimpleJson;

/// <summary>
/// Single scene-level controller reached through the static Instance, which Start assigns.
/// </summary>
public class TutorialMgr : UIBase
{
    /// <summary>
    /// Assigned in Start, so it is null until Start has run; a later started instance overwrites
    /// it.
    /// </summary>
    public static TutorialMgr Instance;
    /// <summary>
    /// Result of the last plunder fight, read by CheckPlunderTutorialIndex: 0 unlocks PlunderFail,
    /// any other value, the initial -1 included, unlocks PlunderWin. Nothing in this class writes
    /// it.
    /// </summary>
    public static int PlunderFightingValue = -1;

    /// <summary>
    /// Raised each time UnlockingPlunder is unlocked from one of the three unlock paths; every call
    /// site null-checks it first.
    /// </summary>
    public Action Event_UnLockPlunder;
    /// <summary>
    /// Raised from AfterIndexChange when every section with a start index other than -1 reports
    /// complete; later index changes can raise it again.
    /// </summary>
    public static event Action Event_AllTutorialCompleted;
    /// <summary>
    /// Raised at the end of CheckToShowTutorialUI and after every index change.
    /// </summary>
    public static event Action Event_TutorialLoadOver;
    /// <summary>
    /// Map object ids: Update and RuntimeAdjustIndex count EGG_ID objects, and CheckMergeItem
    /// reacts to DRAGON_ID.
    /// </summary>
    public const int EGG_ID = 50801;
    public const int DRAGON_ID = 50802;
    /// <summary>
    /// False until CheckToShowTutorialUI runs; LoadTableData and RestInitValue clear it again.
    /// While false, Update and the TaskUI show/hide handling do nothing.
    /// </summary>
    private bool isInit = false;
    /// <summary>
    /// Base-camp monster threshold for the plunder unlock: the monster-out-of-pool path needs at
    /// least this many (2), the level-change and state-check paths need one more (3).
    /// </summary>
    public static int PlunderMonsterMount = 2;
    /// <summary>
    /// Set by StopFinghtTutorial and consumed by CheckPlunderTutorialIndex, which resets it to
    /// false at the end of every call.
    /// </summary>
    public static bool PlunderExit = false;

    /// <summary>
    /// Cells where the three starting eggs must sit for the Save tutorial to continue; Update
    /// counts eggs found on these cells.
    /// </summary>
    List<Point> initEggPoints = new List<Point>() { new Point(8, 7), new Point(9, 6), new Point(9, 7) };
    /// <summary>
    /// Save step at which LimitDrag restricts dragging to two cells; CheckMergeItem advances from
    /// it when the dragon item appears.
    /// </summary>
    public const int SAVE_MERGE = 20;

    /// <summary>
    /// NewOwner step that is advanced from when the game enters choose-level mode.
    /// </summary>
    public const int OWNER_ENTER_CHOOSE_LEVEL = 1060;
    //任务引导的索引空挡
    public const int TASK_START = 2000;
    /// <summary>
    /// NewTask steps: at TASK_START, opening TaskUI shows a hint and a one-second timer advances;
    /// at TASK_END, hiding any UI in the main scene advances.
    /// </summary>
    public const int TASK_END = 2030;

    /// <summary>
    /// BackToCamp step that is hidden outside choose-level mode and skipped on return to the main
    /// scene.
    /// </summary>
    public const int BACK_TO_CAMP = 3010;
    /// <summary>
    /// RescueAncientGod indices strictly above this value open AncientGodGuideUI after half a
    /// second.
    /// </summary>
    public const int RESCUEANCIENTGOD = 8000;
    //信息栏波浪wait暂停时间
    public const int Hint_InformationStrip_Wait = 16000;
    public const int Hint_ImmovableObject_Wait = 18000;
    public const int SKIP_BUILDING = 7000;
    /// <summary>
    /// VIPStore step advanced from when VIPUI is shown.
    /// </summary>
    public const int VIPStore_Wait = 19000;
    public const int Hint_HideShowButton_First = 15000;
    public const int Evilforest_Wait = 13000;
    /// <summary>
    /// APNotEnough steps: showing APNotEnoughTutorialUI advances from _Wait, hiding it advances
    /// from _Show, and Update shows or hides the step only while the section sits at _Tip.
    /// </summary>
    public const int APNotEnough_Wait = 10000;
    public const int APNotEnough_Show = 10010;
    public const int APNotEnough_Tip = 10020;

    /// <summary>
    /// Minimum player level for the plunder unlock, checked together with the monster count
    /// thresholds.
    /// </summary>
    private const int unlockPlunderLevel = 6;

    /// <summary>
    /// Hooks this object into the game events and into TutorialModel, which then calls back here
    /// for table loading, version number, exception check, state checks, index correction, saving
    /// and index-change notification.
    /// </summary>
    private void Start()
    {
        Instance = this;
        GlobalVariable.Event_GameStateChange += Response_GameStateChanged;
        MapMgr.Event_MapInitialzeLoadFinish += CheckToShowTutorialUI;
        CameraGestureMgr.Event_CheckTutorailOver += CheckShowTutorialOver;
        MapMgr.Event_OneMonsterOutPoolFromMain += Event_OneMonsterOutPoolFromMain;
        PlayerModel.Data.Event_LevelChanged += Event_LevelChanged;
        UIMgr.Event_UIShow += ResponseUIShow;
        UIMgr.Event_UIHide += ResponseUIHide;

        // These TutorialModel hooks let the shared tutorial model call back into the game-specific
        // logic in this class.
        TutorialModel.Event_GetTableData += LoadTableData;
        TutorialModel.Event_GetTutorialVersionNum += GetVersionNumber;
        TutorialModel.Event_JudgeException += JudgeException;
        TutorialModel.Event_CheckTutorialState += CheckTutorialState;
        TutorialModel.Event_RuntimeAdjustIndex += RuntimeAdjustIndex;
        TutorialModel.Event_SaveGameData += SaveGameDataToLocal;
        TutorialModel.Event_IndexChangeEnd += AfterIndexChange;
        TutorialModel.Event_ShowTutorial += ShowTutorial;
    }

    /// <summary>
    /// Per-frame polling, active only after CheckToShowTutorialUI has set isInit. It skips the Save
    /// tutorial when the starting eggs are not in place, keeps the HideShowButton hint visible only
    /// on MainUI, and shows the APNotEnough tip only in choose-level mode while hiding it and the
    /// BackToCamp step in other states except login.
    /// </summary>
    private void Update()
    {
        if (isInit)
        {
            {
                if (GlobalVariable.GameState == GameState.MainSceneMode)
                {
                    if (TutorialModel.IsTutorialNotComplete(TutorialSection.Save))
                    {
                        //如果鸡蛋没有完整的话，跳过存档教程
                        var eggs = MapMgr.GetMapObjectEntityListByID(EGG_ID);
                        // Counts EGG_ID objects that sit on one of the three start cells; an egg
                        // elsewhere adds nothing. Example: eggs on (8,7) and (9,6) plus one moved
                        // to (5,5) give 2, so Save is skipped.
                        var findEggNum = 0;
                        foreach (var egg in eggs)
                        {
                            foreach (var point in initEggPoints)
                            {
                                if (point == egg.StaticPos)
                                {
                                    findEggNum++;
                                }
                            }
                        }
                        // Any count other than 3 skips Save; CheckToShowTutorialUI then reruns the
                        // index correction and state chain, shows whatever step is now current and
                        // raises Event_TutorialLoadOver.
                        if (findEggNum != 3)
                        {
                            TutorialModel.SkipChooseTutorial(TutorialSection.Save);
                            CheckToShowTutorialUI();
                        }
                    }
                }

                if (TutorialModel.IsTutorialUnlockAndNotComplete(TutorialSection.Hint_HideShowButton))
                {
                    // Checked every frame, so the hint reappears as soon as MainUI is current
                    // again and hides under any other UI.
                    if (UIMgr.CurrentUI.Name == "MainUI")
                    {
                        if (!TutorialUIModel.IsUIActive(TutorialSection.Hint_HideShowButton))
                        {
                            TutorialModel.ShowCurrentStep(TutorialSection.Hint_HideShowButton);
                        }
                    }
                    else
                    {
                        if (TutorialUIModel.IsUIActive(TutorialSection.Hint_HideShowButton))
                        {
                            TutorialModel.HideCurrentStep(TutorialSection.Hint_HideShowButton);
                        }
                    }
                }

                // In choose-level mode the APNotEnough tip is shown only while its section sits at
                // APNotEnough_Tip.
                if (GlobalVariable.GameState == GameState.ChooseLevelMode)
                {
                    if (TutorialModel.IsTutorialUnlockAndNotComplete(TutorialSection.APNotEnough))
                    {
                        if (TutorialModel.GetSectionIndex(TutorialSection.APNotEnough) == APNotEnough_Tip)
                        {
                            if (!TutorialUIModel.IsUIActive(TutorialSection.APNotEnough))
                            {
                                TutorialModel.ShowCurrentStep(TutorialSection.APNotEnough);
                            }
                        }
                    }

                    if (TutorialUIModel.IsUIActive(TutorialSection.APNotEnough))
                    {
                        TutorialModel.HideCurrentStep(TutorialSection.BackToCamp);
                    }
                }
                else if (GlobalVariable.GameState != GameState.LoginModel)
                {
                    if (TutorialModel.IsTutorialUnlockAndNotComplete(TutorialSection.APNotEnough))
                    {
                        if (TutorialModel.GetSectionIndex(TutorialSection.APNotEnough) == APNotEnough_Tip)
                        {
                            if (TutorialUIModel.IsUIActive(TutorialSection.APNotEnough))
                            {
                                TutorialModel.HideCurrentStep(TutorialSection.APNotEnough);
                            }
                        }
                    }

                    if (TutorialModel.IsTutorialUnlockAndNotComplete(TutorialSection.BackToCamp))
                    {
                        if (TutorialModel.GetSectionIndex(TutorialSection.BackToCamp) == BACK_TO_CAMP)
                        {
                            if (TutorialUIModel.IsUIActive(TutorialSection.BackToCamp))
                            {
                                TutorialModel.HideCurrentStep(TutorialSection.BackToCamp);
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Runs when a monster leaves the pool in the main scene and unlocks UnlockingPlunder, after
    /// returning to MainUI, once the base camp holds at least 2 monsters and the player is level 6
    /// or above. Example: 2 monsters at level 6 unlocks here, while Event_LevelChanged with the
    /// same numbers does not, since it needs 3.
    /// </summary>
    void Event_OneMonsterOutPoolFromMain()
    {
        if (TutorialModel.IsTutorialLockAndNotComplete(TutorialSection.UnlockingPlunder))
        {
            if (MapMgr.AllBaseCampMonsterDic.Count >= PlunderMonsterMount && PlayerModel.Data.Level >= unlockPlunderLevel)
            {
                UIMgr.BackwardToUI("MainUI");
                UnLockTutorial(TutorialSection.UnlockingPlunder);
                if (Event_UnLockPlunder != null)
                {
                    Event_UnLockPlunder();
                }
            }
        }
    }

    /// <summary>
    /// Same unlock on a level change, but with the threshold PlunderMonsterMount + 1.
    /// </summary>
    void Event_LevelChanged()
    {
        if (TutorialModel.IsTutorialLockAndNotComplete(TutorialSection.UnlockingPlunder))
        {
            if (MapMgr.AllBaseCampMonsterDic.Count >= PlunderMonsterMount + 1 && PlayerModel.Data.Level >= unlockPlunderLevel)
            {
                UIMgr.BackwardToUI("MainUI");
                UnLockTutorial(TutorialSection.UnlockingPlunder);
                if (Event_UnLockPlunder != null)
                {
                    Event_UnLockPlunder();
                }
            }
        }
    }

    /// <summary>
    /// 重新加载数据
    /// </summary>
    public void LoadTableData()
    {
        // Clearing isInit stops Update polling until CheckToShowTutorialUI runs against the
        // reloaded table.
        isInit = false;
        var dataTable = ResMgr.Load<TutorialTableDataTable>("TutorialTableDataTable");
        TutorialModel.LoadTableData(dataTable);
    }

    /// <summary>
    /// Returned to the model through Event_GetTutorialVersionNum; the value is the constant 1.
    /// </summary>
    public int GetVersionNumber()
    {
        return 1;
    }

    /// <summary>
    /// Always reports no exception to the model.
    /// </summary>
    public bool JudgeException()
    {
        bool outResult = false;
        outResult = false;
        return outResult;
    }

    /// <summary>
    /// 运行时根据一些条件修正Index
    /// </summary>
    public void RuntimeAdjustIndex()
    {
        if (TutorialModel.IsTutorialUnlockAndNotComplete(TutorialSection.Save))
        {
            // Fewer than three eggs anywhere on the map finishes Save; Update's check also looks
            // at which cells they occupy.
            if (MapMgr.GetMapObjectEntityCountByID(EGG_ID) < 3)
            {
                TutorialModel.TutorialStateDict[TutorialSection.Save] = TutorialState.Finish;
            }
        }

        if (ChapterModel.LockedChaterStartIndex > 2)
        {
            TutorialModel.TutorialStateDict[TutorialSection.Save] = TutorialState.Finish;
            TutorialModel.TutorialStateDict[TutorialSection.NewOwner] = TutorialState.Finish;
        }

        if (PlayerModel.Data.TaskStar > 0)
        {
            TutorialModel.TutorialStateDict[TutorialSection.Save] = TutorialState.Finish;
            TutorialModel.TutorialStateDict[TutorialSection.NewOwner] = TutorialState.Finish;
        }

        if (TaskModel.BaseCampStarCount > 0)
        {
            TutorialModel.TutorialStateDict[TutorialSection.NewTask] = TutorialState.Finish;
            TutorialModel.TutorialStateDict[TutorialSection.BackToCamp] = TutorialState.Finish;
        }
        if (ChapterModel.LockedChaterStartIndex > 7)
        {
            TutorialModel.TutorialStateDict[TutorialSection.BackToCamp] = TutorialState.Finish;
        }
    }

    /// <summary>
    /// 保存游戏中
    /// </summary>
    public void SaveGameDataToLocal(TutorialGameData gameData)
    {
        var saveData = new JsonObject
        {
            { "VERSION", gameData.versionNumber.ToString() }
        };

        var key = gameData.gameDataDic.Keys;
        foreach (TutorialSection value in key)
        {
            saveData.Add(value.ToString(), gameData.gameDataDic[value]);
            TutorialModel.TutorialLog(value.ToString() + ":" + gameData.gameDataDic[value]);
        }
        SaveGameDataToServer(saveData.ToString());
    }

    /// <summary>
    /// 保存游戏中
    /// </summary>
    public void SaveGameDataToServer(string gameData)
    {
        NetMgr.SendString(NetAPIDef.eCTS_GAMESER_SAVE_TUTORIAL, gameData);
    }

    /// <summary>
    /// 检查TUTORIAL是否完成
    /// </summary>
    public void CheckTutorialState()
    {
        if (TutorialModel.IsTutorialComplete(TutorialSection.Save))
        {
            TutorialModel.TutorialStateDict[TutorialSection.Save] = TutorialState.Finish;
        }
        else
        {
            // While Save is not complete, the camera jumps at once to a fixed position before the
            // first Save step shows.
            CameraGestureMgr.Instance.MoveCameraInstant(new Vector3(3,12,-10));
        }

        // Save has no prerequisite, so a still-locked Save is unlocked here.
        if (TutorialModel.TutorialStateDict[TutorialSection.Save] == TutorialState.Lock)
        {
            TutorialModel.TutorialStateDict[TutorialSection.Save] = TutorialState.Unlock;
        }

        // Catches a Save that was just unlocked yet already counts as complete.
        if (TutorialModel.IsTutorialUnlockAndComplete(TutorialSection.Save))
        {
            TutorialModel.TutorialStateDict[TutorialSection.Save] = TutorialState.Finish;
        }

        if (TutorialModel.IsTutorialComplete(TutorialSection.Save))
        {
            if (TutorialModel.IsTutorialLockAndNotComplete(TutorialSection.NewOwner))
            {
                TutorialModel.TutorialStateDict[TutorialSection.NewOwner] = TutorialState.Unlock;
            }

            // A complete NewOwner is finished before the Lock check, so the later unlock only
            // reaches one that is still incomplete.
            if (TutorialModel.IsTutorialComplete(TutorialSection.NewOwner))
            {
                TutorialModel.TutorialStateDict[TutorialSection.NewOwner] = TutorialState.Finish;
            }

            if (TutorialModel.TutorialStateDict[TutorialSection.NewOwner] == TutorialState.Lock)
            {
                TutorialModel.TutorialStateDict[TutorialSection.NewOwner] = TutorialState.Unlock;
            }

            if (TutorialModel.IsTutorialUnlockAndComplete(TutorialSection.NewOwner))
            {
                TutorialModel.TutorialStateDict[TutorialSection.NewOwner] = TutorialState.Finish;
            }
        }

        // NewTask is also gated on the game state, so it stays locked while the player is outside
        // the main scene.
        if (TutorialModel.IsTutorialComplete(TutorialSection.NewOwner) && GlobalVariable.GameState == GameState.MainSceneMode)
        {
            if (TutorialModel.IsTutorialLockAndNotComplete(TutorialSection.NewTask))
            {
                TutorialModel.TutorialStateDict[TutorialSection.NewTask] = TutorialState.Unlock;
            }

            if (TutorialModel.IsTutorialComplete(TutorialSection.NewTask))
            {
                TutorialModel.TutorialStateDict[TutorialSection.NewTask] = TutorialState.Finish;
            }

            if (TutorialModel.TutorialStateDict[TutorialSection.NewTask] == TutorialState.Lock)
            {
                TutorialModel.TutorialStateDict[TutorialSection.NewTask] = TutorialState.Unlock;
            }

            if (TutorialModel.IsTutorialUnlockAndComplete(TutorialSection.NewTask))
            {
                TutorialModel.TutorialStateDict[TutorialSection.NewTask] = TutorialState.Finish;
            }
        }

        // HideShowButton uses else-if, so one call either unlocks it or finishes it, never both.
        if (TutorialModel.IsTutorialComplete(TutorialSection.PlunderWin) || TutorialModel.IsTutorialComplete(TutorialSection.PlunderFail))
        {
            if (TutorialModel.IsTutorialLockAndNotComplete(TutorialSection.Hint_HideShowButton))
            {
                TutorialModel.TutorialStateDict[TutorialSection.Hint_HideShowButton] = TutorialState.Unlock;
            }
            else if (TutorialModel.IsTutorialComplete(TutorialSection.Hint_HideShowButton))
            {
                TutorialModel.TutorialStateDict[TutorialSection.Hint_HideShowButton] = TutorialState.Finish;
            }
        }

        {
            // VIPStore follows the same else-if pattern once NewTask is complete.
            if (TutorialModel.IsTutorialComplete(TutorialSection.NewTask))
            {
                if (TutorialModel.IsTutorialLockAndNotComplete(TutorialSection.VIPStore))
                {
                    TutorialModel.TutorialStateDict[TutorialSection.VIPStore] = TutorialState.Unlock;
                }
                else if (TutorialModel.IsTutorialComplete(TutorialSection.VIPStore))
                {
                    TutorialModel.TutorialStateDict[TutorialSection.VIPStore] = TutorialState.Finish;
                }
            }
        }

        if (TutorialModel.IsTutorialComplete(TutorialSection.NewTask))
        {
            if (TutorialModel.IsTutorialLockAndNotComplete(TutorialSection.APNotEnough))
            {
                TutorialModel.TutorialStateDict[TutorialSection.APNotEnough] = TutorialState.Unlock;
            }

            if (TutorialModel.IsTutorialComplete(TutorialSection.APNotEnough))
            {
                TutorialModel.TutorialStateDict[TutorialSection.APNotEnough] = TutorialState.Finish;
            }

            if (TutorialModel.TutorialStateDict[TutorialSection.APNotEnough] == TutorialState.Lock)
            {
                TutorialModel.TutorialStateDict[TutorialSection.APNotEnough] = TutorialState.Unlock;
            }

            if (TutorialModel.IsTutorialUnlockAndComplete(TutorialSection.APNotEnough))
            {
                TutorialModel.TutorialStateDict[TutorialSection.APNotEnough] = TutorialState.Finish;
            }
        }
        // Runs last so the plunder checks see the states set above.
        CheckPlunderTutorialIndex();
    }

    /// <summary>
    /// Called for every index change in the model: recycles the tutorial UI of a section that is
    /// now complete, raises Event_TutorialLoadOver, opens AncientGodGuideUI for the rescue section
    /// past RESCUEANCIENTGOD, then scans all sections to decide whether to raise
    /// Event_AllTutorialCompleted.
    /// </summary>
    public void AfterIndexChange(int index, TutorialSection section)
    {
        if (TutorialModel.IsTutorialComplete(section))
        {
            TutorialUIModel.RecycleInstance(section);
        }

        if (Event_TutorialLoadOver != null)
        {
            Event_TutorialLoadOver();
        }

        if (index > RESCUEANCIENTGOD && section == TutorialSection.RescueAncientGod)
        {
            // The guide opens half a second later; an index exactly equal to RESCUEANCIENTGOD does
            // not trigger it.
            Timer.AddDelayFunc(0.5f, () => { UIMgr.ShowUI("AncientGodGuideUI"); }, true);
        }

        var sectionList = Enum.GetValues(typeof(TutorialSection));
        //判断教程是否完成
        bool isCompleted = true;
        foreach (TutorialSection sec in sectionList)
        {
            // Sections with a start index of -1 are ignored; the scan stops at the first other
            // section not yet complete. Example: if only a section with start index -1 is
            // incomplete, the event still fires.
            if (TutorialModel.TutorialIndexStartDict[sec] != -1 && (!TutorialModel.IsTutorialComplete(sec)))
            {
                isCompleted = false;
                break;
            }
        }
        if (isCompleted == true)
        {
            if (Event_AllTutorialCompleted != null)
            {
                Event_AllTutorialCompleted();
            }
        }
    }

    /// <summary>
    /// Subscribed to Event_ShowTutorial but has an empty body.
    /// </summary>
    public void ShowTutorial(int index, TutorialSection section)
    {
    }

    /// <summary>
    /// Clears isInit so Update and the TaskUI handling pause until CheckToShowTutorialUI runs
    /// again.
    /// </summary>
    public void RestInitValue()
    {
        isInit = false;
    }

    /// <summary>
    /// Wrapper used by the plunder methods and the unlock paths in this class.
    /// </summary>
    public void UnLockTutorial(TutorialSection section)
    {
        TutorialModel.UnLockTutorial(section);
    }

    /// <summary>
    /// 注意场景切换之后先调用这个方法，如果有教程的话会显示当前索引所处界面
    /// </summary>
    public void CheckToShowTutorialUI()
    {
        // isInit is set first so Update starts polling; then index correction finishes sections
        // from progress data, the state chain unlocks what follows, and only then does the model
        // pick a step to show. Runs on map load finish and again when Update skips Save.
        isInit = true;
        RuntimeAdjustIndex();
        CheckTutorialState();
        TutorialModel.CheckToShowTutorial();
        if (Event_TutorialLoadOver != null)
        {
            Event_TutorialLoadOver();
        }
    }

    /// <summary>
    /// 检查是否应该过了新手期，这样处理是因为，新手期和摄像机绑定的
    /// 第一步需要让摄像机调整到合适的位置，所以需要先判断是否要过新手期
    /// </summary>
    public bool CheckShowTutorialOver()
    {
        // Returns false while NewOwner is incomplete and true otherwise; on the true path it also
        // clears the dragged object when AncientGodGuide is active in level mode on chapter index
        // 2.
        if (TutorialModel.IsTutorialNotComplete(TutorialSection.NewOwner))
        {
            return false;
        }
        if (TutorialModel.IsTutorialUnlockAndNotComplete(TutorialSection.AncientGodGuide) && GlobalVariable.GameState == GameState.LevelModel && ChapterModel.CurrentChapterIndex == 2)
        {
            DragObjectMgr.Instance.dragObject = null;
        }

        return true;
    }

    /// <summary>
    /// On entering choose-level with NewOwner incomplete, advances NewOwner from
    /// OWNER_ENTER_CHOOSE_LEVEL, then hides all steps. On entering the main scene, skips BackToCamp
    /// if it was left at BACK_TO_CAMP. Ends with the challenge trigger check for the new state.
    /// </summary>
    public void Response_GameStateChanged(GameState state)
    {
        if (state != GameState.MainSceneMode || state != GameState.LevelModel)
        {
            //如果是移动新手期状态
            if (state == GameState.ChooseLevelMode)
            {
                if (TutorialModel.IsTutorialNotComplete(TutorialSection.NewOwner))
                {
                    //2005 还没有现实进度条的UI
                    TutorialModel.NextStep(TutorialSection.NewOwner, OWNER_ENTER_CHOOSE_LEVEL);
                }
            }

            TutorialModel.HideAllSteps();
        }
        if (state == GameState.MainSceneMode)
        {
            if (TutorialModel.IsTutorialNotComplete(TutorialSection.BackToCamp))
            {
                if (TutorialModel.GetSectionIndex(TutorialSection.BackToCamp) == BACK_TO_CAMP)
                {
                    TutorialModel.SkipChooseTutorial(TutorialSection.BackToCamp);
                }
            }
        }

        TriggerChanllengeTutorial();
    }

    /// <summary>
    /// When TaskUI opens in the main scene with NewTask at TASK_START, shows tutorial UI 2005, and
    /// one second later TutorialSectionWaitTask closes it and advances NewTask. Every shown UI then
    /// goes on to Response_UIShow_GL whatever the state.
    /// </summary>
    public void ResponseUIShow(UIBase ui)
    {
        if (GlobalVariable.GameState == GameState.MainSceneMode)
        {
            if (isInit && ui.name == "TaskUI")
            {
                if (TutorialModel.IsTutorialUnlockAndNotComplete(TutorialSection.NewTask))
                {
                    if (TutorialModel.GetSectionIndex(TutorialSection.NewTask) == TASK_START)
                    {
                        TutorialUIModel.ShowUI(TutorialSection.NewTask, 2005);
                        TimerMgr.OpenOneTimerWithSecond(1, TutorialSectionWaitTask);
                    }
                }
            }
        }
        Response_UIShow_GL(ui);
    }

    /// <summary>
    /// Timer callback started in ResponseUIShow: closes the same UI and advances NewTask from
    /// TASK_START.
    /// </summary>
    private void TutorialSectionWaitTask(System.Object param)
    {
        TutorialUIModel.CloseUI(TutorialSection.NewTask, 2005);
        TutorialModel.NextStep(TutorialSection.NewTask, TASK_START);
    }

    /// <summary>
    /// In the main scene, hiding any UI while NewTask sits at TASK_END advances it; the hidden UI's
    /// name is not checked. Every hide then goes on to Response_UIHide_GL.
    /// </summary>
    public void ResponseUIHide(UIBase ui)
    {
        if (GlobalVariable.GameState == GameState.MainSceneMode)
        {
            if (isInit)
            {
                if (TutorialModel.GetSectionIndex(TutorialSection.NewTask) == TASK_END)
                {
                    TutorialModel.NextStep(TutorialSection.NewTask, TASK_END);
                }
            }
        }
        Response_UIHide_GL(ui);
    }

    /// <summary>
    /// Static hook for merges: producing DRAGON_ID in the main scene advances an active Save
    /// tutorial from SAVE_MERGE.
    /// </summary>
    public static void CheckMergeItem(int id)
    {
        if (GlobalVariable.GameState == GameState.MainSceneMode)
        {
            if (id == DRAGON_ID)
            {
                if (TutorialModel.IsTutorialUnlockAndNotComplete(TutorialSection.Save))
                {
                    TutorialModel.NextStep(TutorialSection.Save, SAVE_MERGE);
                }
            }
        }
    }

    /// <summary>
    /// Only while Save is active at SAVE_MERGE is dragging limited to cells (8,6) and (9,6); in
    /// every other case it returns true. Example: (9,7) at SAVE_MERGE gives false, at any other
    /// Save step true.
    /// </summary>
    public bool LimitDrag(Point point)
    {
        bool answer = true;
        if (TutorialModel.IsTutorialUnlockAndNotComplete(TutorialSection.Save))
        {
            if (TutorialModel.GetSectionIndex(TutorialSection.Save) == SAVE_MERGE)
            {
                if ((point.x == 8 && point.y == 6) || (point.x == 9 && point.y == 6))
                {
                    answer = true;
                }
                else
                {
                    answer = false;
                }
            }
        }
        return answer;
    }

    /// <summary>
    /// 关卡解锁等于一，触发挑战教程
    /// </summary>
    private void TriggerChanllengeTutorial()
    {
        if (GlobalVariable.GameState == GameState.ChooseLevelMode)
        {
            if (ChapterModel.LockedChaterStartIndex == 7)
            {
                if (TutorialModel.IsTutorialNotComplete(TutorialSection.BackToCamp))
                {
                    TutorialModel.UnLockTutorial(TutorialSection.BackToCamp);
                }
            }
        }
    }
    /// <summary>
    /// Opening VIPUI advances an active VIPStore from VIPStore_Wait; opening APNotEnoughTutorialUI
    /// advances APNotEnough from APNotEnough_Wait without checking that section's state.
    /// </summary>
    void Response_UIShow_GL(UIBase ui)
    {
        if (ui.name == "VIPUI")
        {
            if (TutorialModel.IsTutorialUnlockAndNotComplete(TutorialSection.VIPStore))
            {
                TutorialModel.NextStep(TutorialSection.VIPStore, VIPStore_Wait);
            }
        }
        else if (ui.name == "APNotEnoughTutorialUI")
        {
            TutorialModel.NextStep(TutorialSection.APNotEnough, APNotEnough_Wait);
        }
    }

    /// <summary>
    /// Hiding APNotEnoughTutorialUI advances APNotEnough from APNotEnough_Show, so one show and
    /// hide moves the section past both steps.
    /// </summary>
    void Response_UIHide_GL(UIBase ui)
    {
        if (ui.name == "APNotEnoughTutorialUI")
        {
            TutorialModel.NextStep(TutorialSection.APNotEnough, APNotEnough_Show);
        }
    }

    #region 夺宝教程

    /// <summary>
    /// Called at the end of CheckTutorialState. In the main scene it can unlock UnlockingPlunder (3
    /// monsters, level 6); in plunder mode it closes the full-scene mask and unlocks
    /// PlunderFighting; back in the main scene after StopFinghtTutorial it unlocks PlunderFail or
    /// PlunderWin. Because PlunderExit is cleared at the end in every state, a result tutorial gets
    /// one chance per exit.
    /// </summary>
    private void CheckPlunderTutorialIndex()
    {
        if (GlobalVariable.GameState == GameState.MainSceneMode)
        {
            //解锁夺宝教程
            if (!TutorialModel.IsTutorialComplete(TutorialSection.UnlockingPlunder))
            {
                if (MapMgr.AllBaseCampMonsterDic.Count >= PlunderMonsterMount + 1 && PlayerModel.Data.Level >= unlockPlunderLevel)
                {
                    UIMgr.BackwardToUI("MainUI");
                    UnLockTutorial(TutorialSection.UnlockingPlunder);
                    if (Event_UnLockPlunder != null)
                    {
                        Event_UnLockPlunder();
                    }
                }
            }
        }
        if (GlobalVariable.GameState == GameState.PlunderMode)
        {
            MapSceneMgr.CloseFullSceneMask();
            if (!TutorialModel.IsTutorialComplete(TutorialSection.PlunderFighting))
            {
                UnLockTutorial(TutorialSection.PlunderFighting);
            }
        }
        if (GlobalVariable.GameState == GameState.MainSceneMode)
        {
            if (TutorialModel.IsTutorialComplete(TutorialSection.PlunderFighting))
            {
                if (PlunderExit)
                {
                    if (!TutorialModel.IsTutorialComplete(TutorialSection.PlunderFail) && !TutorialModel.IsTutorialComplete(TutorialSection.PlunderWin))
                    {
                        // Example: PlunderFightingValue 0 unlocks PlunderFail; 1 or the initial -1
                        // unlocks PlunderWin.
                        if (PlunderFightingValue == 0)
                        {
                            UnLockTutorial(TutorialSection.PlunderFail);
                        }
                        else
                        {
                            UnLockTutorial(TutorialSection.PlunderWin);
                        }
                    }
                }
            }
        }
        PlunderExit = false;
    }

    /// <summary>
    /// Picks the UnlockingPlunder step from lineup progress. index is the first null slot in
    /// OperateMonsterList, or its count if none is null; curIndex is the lineup count, plus one
    /// when next is true. For curIndex n from 0 to 4 the step is 14060 + 10n if index is at least n
    /// + 1, else 14110; 5 goes to 14110 and larger values change nothing.
    /// </summary>
    public void SwitchPlunderLineUpTutorialIndex(bool next = false)
    {
        if (!TutorialModel.IsTutorialComplete(TutorialSection.UnlockingPlunder))
        {
            int index = PlunderUIModel.OperateMonsterList.Count;
            for (int i = 0; i < PlunderUIModel.OperateMonsterList.Count; ++i)
            {
                if (PlunderUIModel.OperateMonsterList[i] == null)
                {
                    index = i;
                    break;
                }
            }

            int curIndex = PlunderUIModel.GetLineUpMount();
            if (next)
                curIndex++;
            // Example: lineup count 2 with slots [a, b, c, null] gives index 3, so 3 >= 3 sets
            // 14080; with only [a, b, null] index is 2 and the step falls to 14110.
            switch (curIndex)
            {
                case 0:
                    if (index >= 1)
                        TutorialModel.SetStep(TutorialSection.UnlockingPlunder, 14060);
                    else
                        TutorialModel.SetStep(TutorialSection.UnlockingPlunder, 14110);
                    break;
                case 1:
                    if (index >= 2)
                        TutorialModel.SetStep(TutorialSection.UnlockingPlunder, 14070);
                    else
                        TutorialModel.SetStep(TutorialSection.UnlockingPlunder, 14110);
                    break;
                case 2:
                    if (index >= 3)
                        TutorialModel.SetStep(TutorialSection.UnlockingPlunder, 14080);
                    else
                        TutorialModel.SetStep(TutorialSection.UnlockingPlunder, 14110);
                    break;
                case 3:
                    if (index >= 4)
                        TutorialModel.SetStep(TutorialSection.UnlockingPlunder, 14090);
                    else
                        TutorialModel.SetStep(TutorialSection.UnlockingPlunder, 14110);
                    break;
                case 4:
                    if (index >= 5)
                        TutorialModel.SetStep(TutorialSection.UnlockingPlunder, 14100);
                    else
                        TutorialModel.SetStep(TutorialSection.UnlockingPlunder, 14110);
                    break;
                case 5:
                    TutorialModel.SetStep(TutorialSection.UnlockingPlunder, 14110);
                    break;
            }
        }
    }

    /// <summary>
    /// At PlunderFighting step 21040 it only advances. Otherwise, when PlunderFighting is at 21070
    /// or later and the UnlockingPlunder index is at most 21120, it sets the PlunderFighting step
    /// from GetPlunderCanOperableMonster: 0 gives 21120, 1 gives 21070, 2 gives 21090, 3 gives
    /// 21100, and 4 or -1 give 21110 followed by skipping the section.
    /// </summary>
    public void ChoiceBattleMonster()
    {
        if (!TutorialModel.IsTutorialComplete(TutorialSection.PlunderFighting))
        {
            int index = PlunderInProgressUICtrl.Instance.GetPlunderCanOperableMonster();
            if (TutorialModel.GetSectionIndex(TutorialSection.PlunderFighting) == 21040)
            {
                TutorialModel.NextStep(TutorialSection.PlunderFighting, 21040);
                return;
            }
            if (TutorialModel.GetSectionIndex(TutorialSection.PlunderFighting) >= 21070
            && TutorialModel.GetSectionIndex(TutorialSection.UnlockingPlunder) <= 21120)
            {
                if (index == 0)
                {
                    TutorialModel.SetStep(TutorialSection.PlunderFighting, 21120);
                }
                if (index == 1)
                {
                    TutorialModel.SetStep(TutorialSection.PlunderFighting, 21070);
                }
                else if (index == 2)
                {
                    TutorialModel.SetStep(TutorialSection.PlunderFighting, 21090);
                }
                else if (index == 3)
                {
                    TutorialModel.SetStep(TutorialSection.PlunderFighting, 21100);
                }
                else if (index == 4)
                {
                    TutorialModel.SetStep(TutorialSection.PlunderFighting, 21110);
                    TutorialModel.SkipChooseTutorial(TutorialSection.PlunderFighting);
                }
                else if (index == -1)
                {
                    TutorialModel.SetStep(TutorialSection.PlunderFighting, 21110);
                    TutorialModel.SkipChooseTutorial(TutorialSection.PlunderFighting);
                }
            }
        }
    }

    /// <summary>
    /// Entering SafetyPeriod at or before step 21030 sets 21030. Entering BattlePeriod at or before
    /// 21060, with the UnlockingPlunder index below 21070, uses the same count-to-step mapping as
    /// ChoiceBattleMonster, except that 4 or -1 advance past 21110 with NextStep instead of
    /// skipping the section.
    /// </summary>
    public void SwitchingPlunderState(PlunderInProgressUIState state)
    {
        if (!TutorialModel.IsTutorialComplete(TutorialSection.PlunderFighting))
        {
            if (TutorialModel.GetSectionIndex(TutorialSection.PlunderFighting) <= 21030)
            {
                if (state == PlunderInProgressUIState.SafetyPeriod)
                {
                    TutorialModel.SetStep(TutorialSection.PlunderFighting, 21030);
                }
            }
            if (TutorialModel.GetSectionIndex(TutorialSection.PlunderFighting) <= 21060)
            {
                if (state == PlunderInProgressUIState.BattlePeriod)
                {
                    int index = PlunderInProgressUICtrl.Instance.GetPlunderCanOperableMonster();

                    if (TutorialModel.GetSectionIndex(TutorialSection.UnlockingPlunder) < 21070)
                    {
                        if (index == 0)
                        {
                            TutorialModel.SetStep(TutorialSection.PlunderFighting, 21120);
                        }
                        if (index == 1)
                        {
                            TutorialModel.SetStep(TutorialSection.PlunderFighting, 21070);
                        }
                        else if (index == 2)
                        {
                            TutorialModel.SetStep(TutorialSection.PlunderFighting, 21090);
                        }
                        else if (index == 3)
                        {
                            TutorialModel.SetStep(TutorialSection.PlunderFighting, 21100);
                        }
                        else if (index == 4)
                        {
                            TutorialModel.SetStep(TutorialSection.PlunderFighting, 21110);
                            TutorialModel.NextStep(TutorialSection.PlunderFighting, 21110);
                        }
                        else if (index == -1)
                        {
                            TutorialModel.SetStep(TutorialSection.PlunderFighting, 21110);
                            TutorialModel.NextStep(TutorialSection.PlunderFighting, 21110);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Placing a monster sets PlunderFighting to 21080 when PlunderFighting is at 21070 or later
    /// and the UnlockingPlunder index is at most 21110.
    /// </summary>
    public void PutMonsterIntoScene()
    {
        if (!TutorialModel.IsTutorialComplete(TutorialSection.PlunderFighting))
        {
            if (TutorialModel.GetSectionIndex(TutorialSection.PlunderFighting) >= 21070
            && TutorialModel.GetSectionIndex(TutorialSection.UnlockingPlunder) <= 21110)
            {
                TutorialModel.SetStep(TutorialSection.PlunderFighting, 21080);
            }
        }
    }

    /// <summary>
    /// Under the same index condition as PutMonsterIntoScene, advances PlunderFighting from 21110.
    /// </summary>
    public void StopPlunderFightingTutorial()
    {
        if (!TutorialModel.IsTutorialComplete(TutorialSection.PlunderFighting))
        {
            if (TutorialModel.GetSectionIndex(TutorialSection.PlunderFighting) >= 21070
            && TutorialModel.GetSectionIndex(TutorialSection.UnlockingPlunder) <= 21110)
            {
                TutorialModel.NextStep(TutorialSection.PlunderFighting, 21110);
            }
        }
    }

    /// <summary>
    /// Records that a plunder fight was left, so the next CheckPlunderTutorialIndex in the main
    /// scene can unlock a result tutorial. PlunderExit is set even when PlunderFighting is already
    /// complete; if it is not, the section jumps to 21120, advances from there and is skipped.
    /// </summary>
    public void StopFinghtTutorial()
    {
        PlunderExit = true;
        if (!TutorialModel.IsTutorialComplete(TutorialSection.PlunderFighting))
        {
            TutorialModel.SetStep(TutorialSection.PlunderFighting, 21120);
            TutorialModel.NextStep(TutorialSection.PlunderFighting, 21120);
            TutorialModel.SkipChooseTutorial(TutorialSection.PlunderFighting);
        }
    }

    #endregion
}
