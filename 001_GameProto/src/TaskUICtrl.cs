/*
 * Shows the task panel for whichever list matches the game state. On show it copies TaskModel's
 * tasks into the item slots, walks the nextTask chain to replace any completed task that has a
 * follow-up, and queues each replacement for an animation in one of three slots chosen by the
 * table's showPos. Each slot plays its queue one entry at a time: a flag blocks a second start,
 * and the tween callback clears the flag, drops the head entry and starts the next one. Skip
 * buttons spend gems through TaskModel, help buttons open a tip box that a mouse press hides, and
 * task completions update the star counter.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Universal.UIAnimation;

/// <summary>
/// <功能>基地任务管理界面</功能>
/// </summary>
public class TaskUICtrl : UIBase
{
    /// <summary>
    /// Map object ID whose entities get a collect tip the first time the panel is closed in the
    /// base camp.
    /// </summary>
    private const int TROPHY_BALL_ID = 72902;
    #region 字段、属性、事件

    public Transform backGround;
    /// <summary>
    /// 奖杯图片
    /// </summary>
    public Image taskStarImage;
    /// <summary>
    /// 奖杯数量文本
    /// </summary>
    public TextMeshProUGUI taskStar;
    /// <summary>
    /// 关闭按钮
    /// </summary>
    public Button closeButton;
    /// <summary>
    /// 任务帮助背板
    /// </summary>
    public CanvasGroup taskHelpBG;
    /// <summary>
    /// 任务帮助文本
    /// </summary>
    public TextMeshProUGUI taskHelp;
    /// <summary>
    /// 任务列表
    /// </summary>
    public List<TaskItem> taskItemList;
    /// <summary>
    /// 数据列表
    /// </summary>
    private List<TaskGameData> taskDataList = new List<TaskGameData>();
    /// <summary>
    /// 动画列表 - 0
    /// </summary>
    private List<TaskGameData> animationList_0 = new List<TaskGameData>();
    /// <summary>
    /// 动画列表 - 1
    /// </summary>
    private List<TaskGameData> animationList_1 = new List<TaskGameData>();
    /// <summary>
    /// 动画列表- 2
    /// </summary>
    private List<TaskGameData> animationList_2 = new List<TaskGameData>();

    /// <summary>
    /// 动画 - 0
    /// </summary>
    private bool isPlaying_0 = false;
    /// <summary>
    /// 动画 - 1
    /// </summary>
    private bool isPlaying_1 = false;
    /// <summary>
    /// 动画 - 2
    /// </summary>
    private bool isPlaying_2 = false;

    /// <summary>
    /// The three tweens are kept so that RefreshUI can kill them before rebuilding the queues.
    /// </summary>
    private Tween animation_0 = null;
    private Tween animation_1 = null;
    private Tween animation_2 = null;
    #endregion

    #region 重写父类方法
    /// <summary>
    /// 创建时
    /// </summary>
    public override void OnCreate()
    {
        closeButton.onClick.AddListener(OnCloseButtonClick);
        // This is a static event, so the star text refreshes on each task completion whether or
        // not the panel is visible.
        TaskModel.Event_OneTaskCompleted += Response_OnTaskCompleted;

        foreach (var item in taskItemList)
        {
            item.Event_OnRefreshItem += Response_RefreshTaskItem;
            item.Event_OnTaskItemHelpButtonClick += Response_OnTaskItemHelpButtonClick;
            item.Event_OnTaskItemSkipButtonClick += Response_OnTaskItemSkipButtonClick;
        }
    }

    /// <summary>
    /// 响应跳过任务按钮点击
    /// </summary>
    /// <param name="item"></param>
    private void Response_OnTaskItemSkipButtonClick(TaskItem item)
    {
        // The gem balance is checked here. CompleteTaskWithDiamond does not check it, and the gems
        // are deducted later in TaskModel's completion handler.
        if (PlayerModel.Data.CurrentGem >= item.Data.TableData.skipNeed)
        {
            TaskModel.CompleteTaskWithDiamond(item.Data);
        }
        else
        {
            UIMgr.ShowUI("CurrencyNotEnoughUI", PlayerDataType.CurrentGem);
        }
    }
    /// <summary>
    /// 响应任务条目帮助按钮被点击
    /// </summary>
    /// <param name="item"></param>
    private void Response_OnTaskItemHelpButtonClick(TaskItem item)
    {
        taskHelp.text = L10NMgr.GetText(item.Data.TableData.helpText);
        // The tip box moves to the clicked item's help button before it is shown.
        taskHelpBG.transform.position = item.helpButton.transform.position;
        taskHelpBG.gameObject.SetActive(true);
    }
    /// <summary>
    /// 当显示的时候
    /// </summary>
    public override void OnShow()
    {
        RefreshUI();
        TransformExpansion.PlayUIAnimation(backGround, UIAnimationEnum.Appear);
    }
    #endregion

    #region 按钮点击
    /// <summary>
    /// 关闭按钮点击
    /// </summary>
    private void OnCloseButtonClick()
    {
        Hide();
        if (GlobalVariable.GameState == GameState.MainSceneMode)
        {
            // Tips appear only when the saved flag is 0 and trophy balls are on the map; the flag
            // is then saved as 1, so later closes skip this. If no trophy ball exists, the flag
            // stays 0 and the check runs again next time.
            if (PlayerProfile.LoadFristGetTrophyBall() == 0)
            {
                if (MapMgr.entityMapObjectDic.ContainsKey(TROPHY_BALL_ID))
                {
                    foreach (var item in MapMgr.entityMapObjectDic[TROPHY_BALL_ID])
                    {
                        item.clickToCollectTip = MapMgr.clickToCollectTipPool.GetInstance();
                        item.clickToCollectTip.ShowTip(item.tipMountPosition.position,
                            L10NMgr.GetText(22900003), SenceTipEnum.TextAndIcon,
                            item.tipMountPosition);
                    }

                    PlayerProfile.SaveFristGetTrophyBall(1);
                }
            }
        }
    }
    #endregion

    #region 刷新方法
    /// <summary>
    /// 刷新界面
    /// </summary>
    private void RefreshUI()
    {
        // Queues and flags are reset, and old tweens are killed without being completed, before
        // the new data is loaded.
        animationList_0.Clear();
        animationList_1.Clear();
        animationList_2.Clear();
        isPlaying_0 = false;
        isPlaying_1 = false;
        isPlaying_2 = false;

        if (animation_0 != null)
            animation_0.Kill(false);
        if (animation_1 != null)
            animation_1.Kill(false);
        if (animation_2 != null)
            animation_2.Kill(false);

        //加载所有任务之星个数
        taskDataList.Clear();
        RefreshTaskStarCount();
        taskHelpBG.gameObject.SetActive(false);

        //加载任务数据
        if (GlobalVariable.GameState == GameState.LevelModel)
            taskDataList.AddRange(TaskModel.LevelTaskList);
        else if (GlobalVariable.GameState == GameState.MainSceneMode)
            taskDataList.AddRange(TaskModel.BaseCampTaskList);

        //刷新界面
        for (int i = 0; i < taskItemList.Count; i++)
        {
            // Slots beyond the number of tasks keep whatever Data they had before, and tasks
            // beyond the number of slots are not shown.
            if (i < taskDataList.Count)
            {
                taskItemList[i].Data = taskDataList[i];

                TaskGameData data = taskDataList[i];
                // A completed task with a follow-up is replaced now, and every step of the
                // replacement is queued for animation.
                if (data.IsCompleted && data.TableData.nextTask != 0)
                {
                    RefreshTaskData(data);
                }
            }
        }
        PlayTaskRefreshAnimation();
    }

    /// <summary>
    /// 加入动画列表
    /// </summary>
    /// <param name="data"></param>
    private void JoinAnimationList(TaskGameData data)
    {
        // showPos values 1, 2 and 3 map to slots 0, 1 and 2; any other value is not animated.
        if (data.TableData.showPos == 1)
        {
            animationList_0.Add(data);
        }
        else if (data.TableData.showPos == 2)
        {
            animationList_1.Add(data);
        }
        else if (data.TableData.showPos == 3)
        {
            animationList_2.Add(data);
        }
    }
    /// <summary>
    /// 刷新任务
    /// </summary>
    /// <param name="data"></param>
    private void RefreshTaskData(TaskGameData data)
    {
        // Walks the chain: each replacement that is itself complete and has a nextTask is replaced
        // again, and every step is queued. For example, if A is done and its next task B is done,
        // but B's next task C is not, then both B and C are queued.
        bool foreverRefresh = true;
        while (foreverRefresh)
        {
            TaskGameData newData = TaskModel.RefreshTheTask(data);
            foreverRefresh = newData.IsCompleted && newData.TableData.nextTask != 0;
            data = newData;
            JoinAnimationList(data);
        }
    }
    /// <summary>
    /// 响应任务条目刷新
    /// </summary>
    /// <param name="item"></param>
    private void Response_RefreshTaskItem(TaskItem item)
    {
        //播放一个【任务完成与更新】动画效果
        TaskGameData data = item.Data;

        //==============================================================================
        //================================================刷新任务
        RefreshTaskData(data);
        //==============================================================================
        //================================================播放动画
        PlayTaskRefreshAnimation();
    }
    /// <summary>
    /// 播放任务刷新动画
    /// </summary>
    private void PlayTaskRefreshAnimation()
    {
        // Each slot is started on its own, so the three slots can animate at once while each
        // slot's entries run in order.
        PlayRefreshTaskAnimation_0();
        PlayRefreshTaskAnimation_1();
        PlayRefreshTaskAnimation_2();
    }
    /// <summary>
    /// 刷新动画 - 0
    /// </summary>
    private void PlayRefreshTaskAnimation_0()
    {
        // While a slot is animating, new entries wait in its list, and the callback picks them up
        // when the current tween ends. For example, two entries queued for slot 0 play one after
        // the other.
        if (!isPlaying_0 && animationList_0.Count > 0)
        {
            isPlaying_0 = true;
            // The head entry stays in the list while it plays and is removed only in the callback.
            animation_0 = AnimMgr.PlayRefreshTaskAnimation(taskItemList[0],
                animationList_0[0],
                taskItemList[0].progreeTime,
                taskStarImage,
                () =>
                {
                    isPlaying_0 = false;
                    animationList_0.RemoveAt(0);
                    PlayRefreshTaskAnimation_0();
                });
        }
    }
    /// <summary>
    /// 刷新动画 - 1
    /// </summary>
    private void PlayRefreshTaskAnimation_1()
    {
        // Same queue handling as slot 0, using taskItemList[1] and animationList_1.
        if (!isPlaying_1 && animationList_1.Count > 0)
        {
            isPlaying_1 = true;
            animation_1 = AnimMgr.PlayRefreshTaskAnimation(taskItemList[1],
                animationList_1[0],
                taskItemList[1].progreeTime,
                taskStarImage,
                () =>
                {
                    isPlaying_1 = false;
                    animationList_1.RemoveAt(0);
                    PlayRefreshTaskAnimation_1();
                });
        }
    }
    /// <summary>
    /// 刷新动画 - 2
    /// </summary>
    private void PlayRefreshTaskAnimation_2()
    {
        // Same queue handling as slot 0, using taskItemList[2] and animationList_2.
        if (!isPlaying_2 && animationList_2.Count > 0)
        {
            isPlaying_2 = true;
            animation_2 = AnimMgr.PlayRefreshTaskAnimation(taskItemList[2],
                animationList_2[0],
                taskItemList[2].progreeTime,
                taskStarImage,
                () =>
                {
                    isPlaying_2 = false;
                    animationList_2.RemoveAt(0);
                    PlayRefreshTaskAnimation_2();
                });
        }
    }
    #endregion

    private void Update()
    {
        // Checked every frame: while the left mouse button is held, an open help tip is hidden.
        if (Input.GetMouseButton(0))
        {
            if (taskHelpBG.gameObject.activeSelf)
            {
                taskHelpBG.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// 响应任务完成
    /// </summary>
    /// <param name="data"></param>
    private void Response_OnTaskCompleted(TaskGameData data)
    {
        RefreshTaskStarCount();
    }
    /// <summary>
    /// 刷状态
    /// </summary>
    private void RefreshTaskStarCount()
    {
        // Shows the current star count over the total, for example 3/10.
        taskStar.text = PlayerModel.Data.TaskStar + "/" + PlayerModel.TotalTaskStar;
    }
}
