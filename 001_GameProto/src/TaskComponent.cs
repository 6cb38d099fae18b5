/*
 * Shows the task star bar: one star image per task slot, a breathing star, a count of finished
 * tasks and a floating progress tip. TaskModel's count-change event queues tip messages, and
 * Update plays them one at a time. PlayFlyAnimation sends a star from the pointer to its slot; the
 * fly callback plays the slot's frame animation, whose end calls RefreshAllTask to redraw the
 * stars from the current game state's task list. Opening the task UI clears pending tips and
 * closing it redraws the stars.
 */
using DG.Tweening;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class TaskComponent : MonoBehaviour
{
    // 任务星星完成状态图标
    private const string Task_Icon_NotComplete = "icon_star_2_empty";
    private const string Task_Icon_Completed = "icon_star_2_filled";

    // 任务进度显示限制个数
    private const int Progress_Limit = 8;

    /// <summary>
    /// 完成进度里需要两位数标识
    /// </summary>
    private const string Sprite_Name_0 = "Mission_{0}";

    /// <summary>
    /// 未完成进度里需要一位数标识
    /// </summary>
    private const string Sprite_Name_1 = "Mission_0{0}";

    #region 数据

    /// <summary>
    /// 任务提示浮动动画队列
    /// </summary>
    private Queue<TaskProgressMessage> tipAnimationQueue = new Queue<TaskProgressMessage>();

    /// <summary>
    /// 是否应该播放任务提示动画
    /// </summary>
    private bool playTipAnimation;

    /// <summary>
    /// 任务飞碟动画索引
    /// </summary>
    private Dictionary<TipFlyMessage, TaskGameData> tipFlyDic = new Dictionary<TipFlyMessage, TaskGameData>();

    /// <summary>
    /// 数字图集
    /// </summary>
    private List<Sprite> spriteList = new List<Sprite>();
    #endregion

    #region 组件
    /// <summary>
    /// 点击事件
    /// </summary>
    public event Action Event_OnTaskButtonClick;
    /// <summary>
    /// 任务按钮
    /// </summary>
    public Button taskButton;

    /// <summary>
    /// 未开启任务，开启任务
    /// </summary>
    public Image[] activeTask;

    /// <summary>
    /// 呼吸动画
    /// </summary>
    public Transform starBreath;

    /// <summary>
    /// 当前完成数量
    /// </summary>
    public TextMeshProUGUI taskStarsText;

    /// <summary>
    /// 任务动态提示面板
    /// </summary>
    public CanvasGroup taskTip;
    public TextMeshProUGUI taskDes;
    public TextMeshProUGUI taskProgress;

    #endregion

    #region 方法
    /// <summary>
    /// Subscribes to UI show and hide and to task count changes, then preloads the 13 digit frames,
    /// indices 0 to 12, into spriteList.
    /// </summary>
    public void Awake()
    {
        UIMgr.Event_UIHide += Response_UIHide;
        UIMgr.Event_UIShow += Response_UIShow;
        taskButton.onClick.AddListener(OnTaskButtonClick);
        TaskModel.Event_TaskCountChanged += Response_TaskCountChanged;
        taskTip.gameObject.SetActive(false);

        // Indices below 10 use the zero-padded name, e.g. 3 gives Mission_03, and 10 to 12 the
        // plain one, e.g. Mission_10; each list index matches its number.
        for (int i = 0; i <= 12; i++)
        {
            Sprite sprite = null;
            if (i < 10)
            {
                sprite = UGUISpriteAtlasMgr.LoadSprite(string.Format(Sprite_Name_1, i), AtlasDef.SequenceFrame); ;
            }
            else
            {
                sprite = UGUISpriteAtlasMgr.LoadSprite(string.Format(Sprite_Name_0, i), AtlasDef.SequenceFrame); ;
            }
            spriteList.Add(sprite);
        }
    }

    /// <summary>
    /// 任务按钮点击事件
    /// </summary>
    private void OnTaskButtonClick()
    {
        if (Event_OnTaskButtonClick != null)
        {
            Event_OnTaskButtonClick();
        }
    }

    private void Response_UIHide(UIBase ui)
    {
        // The task UI is recognised by its object name string.
        if (ui.name == "TaskUI")
        {
            // Closing the task UI redraws the stars.
            RefreshAllTask();
        }
    }

    private void Response_UIShow(UIBase ui)
    {
        if (ui.name == "TaskUI")
        {
            // Opening it drops tips not yet shown.
            tipAnimationQueue.Clear();
        }
    }

    private void Response_TaskCountChanged(TaskGameData data)
    {
        // Tips are queued only while this bar is active in the hierarchy; changes made while it is
        // hidden are not replayed later.
        if (gameObject.activeInHierarchy)
        {
            // A tip is due when the count reaches the threshold stored in taskTipDic for the
            // current tip step; TaskModel records the step before the message is queued.
            if (data.CurrentCount >= data.taskTipDic[data.CurrentTipCount])
            {
                TaskModel.RecordTaskProgressCount(data.TableData.id);

                TaskProgressMessage message = new TaskProgressMessage();
                message.des = data.TaskDes;
                message.currentCount = data.CurrentCount;
                message.totalCount = data.TotalCount;
                tipAnimationQueue.Enqueue(message);
            }
        }
    }

    /// <summary>
    /// 刷新基础任务列表
    /// </summary>
    public void RefreshAllTask()
    {
        // Uses the base camp list in the main scene and the level list in level mode; in any other
        // state the list is empty and the bar hides.
        List<TaskGameData> list = new List<TaskGameData>();
        if (GlobalVariable.GameState == GameState.MainSceneMode)
        {
            list.AddRange(TaskModel.BaseCampTaskList);
        }
        else if (GlobalVariable.GameState == GameState.LevelModel)
        {
            list.AddRange(TaskModel.LevelTaskList);
        }
        bool isAllTaskCompleted = false;
        int completedCount = 0;

        if (list.Count > 0)
        {
            gameObject.SetActive(true);
            // Indexes the list by slot, so the list must hold at least as many tasks as there are
            // activeTask slots.
            for (int i = 0; i < activeTask.Length; i++)
            {
                string icon = list[i].IsCompleted ? Task_Icon_Completed : Task_Icon_NotComplete;
                activeTask[i].sprite = UGUISpriteAtlasMgr.LoadSprite(icon);
                activeTask[i].SetNativeSize();

                if (list[i].IsCompleted)
                {
                    // Only completed tasks with a following task add to the count, e.g. two
                    // completed tasks where one has nextTask 0 give 1.
                    if (list[i].TableData.nextTask != 0)
                    {
                        completedCount++;
                    }

                    // The flag turns true as soon as any one slot is completed, which starts the
                    // breathing star.
                    if (!isAllTaskCompleted)
                    {
                        isAllTaskCompleted = true;
                    }
                }
            }

            if (isAllTaskCompleted)
            {
                AnimMgr.PlayTaskStarAnimation(starBreath, 1.1f, 1f);
            }
            else
            {
                // Stops the breath tween and resets the scale so the star is not left mid-pulse.
                starBreath.DOKill();
                starBreath.localScale = Vector3.one;
            }

            RefreshTipCount(completedCount);
        }
        else
        {
            gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 播放任务星星飞行动画
    /// </summary>
    public void PlayFlyAnimation(TaskGameData data)
    {
        TipFlyMessage tipFlyMessage = new TipFlyMessage();
        // Starts at the pointer's screen position converted through the UI camera.
        tipFlyMessage.startPos = CameraGestureMgr.Instance.uiCamera.ScreenToWorldPoint(Input.mousePosition);
        tipFlyMessage.startFromMap = false;
        tipFlyMessage.iconName = Task_Icon_Completed;
        // showPos is 1-based, e.g. showPos 1 targets activeTask[0].
        tipFlyMessage.endPos = activeTask[data.TableData.showPos - 1].transform.position;
        tipFlyMessage.callback = CallBack_TipFly;
        AnimMgr.PlayTipFlyAnimation(tipFlyMessage);

        // Keyed by the new message, which the fly callback finds again through tipfly.Data.
        tipFlyDic.Add(tipFlyMessage, data);
    }

    /// <summary>
    /// 逐帧动画
    /// </summary>
    public void PlayFrameAnimation(TaskGameData gamedata)
    {
        // Plays the digit frames on the slot image and calls RefreshAllTask when done, so the slot
        // ends on the icon the task list dictates.
        activeTask[gamedata.TableData.showPos - 1].PlayImageFrameAnimation(spriteList, 26, RefreshAllTask);
        AnimMgr.PlayTaskStarAnimation(starBreath, 1.1f, 1f);
    }

    /// <summary>
    /// 新的星星图飞碟动画回调
    /// </summary>
    private void CallBack_TipFly(TipFly tipfly)
    {
        // The lookups must come before the Remove at the end, which drops the entry once it has
        // been used.
        VFXMgr.RemoveTrailVFX(tipfly.transform);
        VFXMgr.PlayGetResourceVFX(activeTask[tipFlyDic[tipfly.Data].TableData.showPos - 1].transform.position);
        PlayFrameAnimation(tipFlyDic[tipfly.Data]);

        tipFlyDic.Remove(tipfly.Data);
    }

    /// <summary>
    /// 刷新任务提示数量
    /// </summary>
    private void RefreshTipCount(int completedCount)
    {
        if (GlobalVariable.GameState == GameState.LevelModel)
        {
            // In level mode the count badge is hidden entirely.
            taskStarsText.transform.parent.gameObject.SetActive(false);
        }
        else if (GlobalVariable.GameState == GameState.MainSceneMode)
        {
            taskStarsText.text = completedCount.ToString();
            // In the main scene the badge shows only for a count above 0.
            taskStarsText.transform.parent.gameObject.SetActive(completedCount > 0);
        }
    }

    private void Update()
    {
        // The flag blocks a new tip until the current tip animation's callback clears it, so tips
        // never overlap.
        if (tipAnimationQueue.Count > 0 && !playTipAnimation)
        {
            playTipAnimation = true;
            TaskProgressMessage message = tipAnimationQueue.Dequeue();
            taskDes.text = message.des;
            // E.g. 3 of 5 renders as 3/ followed by a 5 colored with TextMeshPro rich text.
            taskProgress.text = string.Format("{0}/<color=#FFCA28FF>{1}</color>", message.currentCount, message.totalCount);

            AnimMgr.PlayTaskTipAnimation(taskTip, taskProgress, () =>
            {
                taskTip.gameObject.SetActive(false);
                playTipAnimation = false;
            });
        }
    }

    /// <summary>
    /// Counts are copied from the task at queue time, so a tip shows the values from when it was
    /// queued.
    /// </summary>
    private struct TaskProgressMessage
    {
        public string des;
        public int currentCount;
        public int totalCount;
    }

    #endregion
}
