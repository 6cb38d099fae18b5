/*
 * Holds the runtime state of one task, built from its table row: progress, completion, the rolled
 * reward and the progress-tip milestones. Raising CurrentCount is the only path to completion and
 * raises the count-change and completion events that UI items listen to. InitializeTotalCount must
 * run before the tip data is used, because it sets the real goal and builds the milestone table.
 * The localized description and the icon are chosen by whether the row targets a map object, a
 * tag, or only a count.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class TaskGameData
{
    private const int Task_Tip_Limit = 5;

    /// <summary>
    /// Maps tip index to the progress value that tip needs; it stays empty until
    /// InitializeTotalCount runs.
    /// </summary>
    public Dictionary<int, float> taskTipDic = new Dictionary<int, float>();

    private int currentCount;

    private int recordCount;

    private int totalCount;

    private bool isCompleted;

    private bool useDiamond;

    private int rewardID;

    private TaskData tableData;

    private int currentTipCcount;

    /// <summary>
    /// A brand-new task: the reward is rolled from the row's reward output right away.
    /// </summary>
    public TaskGameData(int taskID)
    {
        this.InitializeData(taskID);
        this.rewardID = this.tableData.reward.GetOutputResult().id;
    }

    public TaskGameData(int taskID, bool isCompleted, int currentCount, int rewardID)
    {
        this.InitializeData(taskID);
        // A saved reward is kept; a task handed out with none (0) rolls one, as a new task does.
        if (rewardID == 0)
        {
            rewardID = this.tableData.reward.GetOutputResult().id;
        }
        this.isCompleted = isCompleted;
        this.currentCount = currentCount;
        this.rewardID = rewardID;
    }

    /// <summary>
    /// Restores a saved task with its last displayed progress; the reward ID is used as given, even
    /// 0.
    /// </summary>
    public TaskGameData(int taskID, bool isCompleted, int currentCount, int rewardID, int recordCount)
    {
        this.InitializeData(taskID);
        this.isCompleted = isCompleted;
        this.currentCount = currentCount;
        this.rewardID = rewardID;
        this.recordCount = recordCount;
    }

    public event Action<TaskGameData> Event_OnCompleteTask;

    public event Action<TaskGameData, int> Event_OnChangeTaskCount;

    public int CurrentTipCount
    {
        get
        {
            return this.currentTipCcount;
        }
        set
        {
            this.currentTipCcount = value;
        }
    }

    /// <summary>
    /// Throws KeyNotFoundException if the tip index has no entry, as happens before
    /// InitializeTotalCount or when the total is 0.
    /// </summary>
    public float CurrentTipNeedValue
    {
        get
        {
            return this.taskTipDic[this.currentTipCcount];
        }
    }

    public string TaskDes
    {
        get
        {
            string result = string.Empty;
            // A map-object target gives the object's localized name, plus its level for Get tasks;
            // a tag target gives the tag text; otherwise the required count fills the format
            // string.
            if (this.tableData.tragetIndex != 0)
            {
                MapObjectData singleMapObjectData = TableDataMgr.GetSingleMapObjectData(this.tableData.tragetIndex);
                string text = L10NMgr.GetText(singleMapObjectData.name);
                if (this.tableData.targetType == (int)TaskType.Get)
                {
                    result = string.Format(L10NMgr.GetText(this.tableData.describe), text, singleMapObjectData.level);
                }
                else
                {
                    result = string.Format(L10NMgr.GetText(this.tableData.describe), text);
                }
            }
            else if (this.tableData.targetTag != 0)
            {
                string arg = L10NMgr.GetText(this.tableData.tagText);
                result = string.Format(L10NMgr.GetText(this.tableData.describe), arg);
            }
            else
            {
                result = string.Format(L10NMgr.GetText(this.tableData.describe), this.tableData.count);
            }
            return result;
        }
    }

    public Sprite TargetSprite
    {
        get
        {
            Sprite result = null;
            // A map-object target uses its index as the sprite name; otherwise the row's task icon
            // is loaded.
            if (this.tableData.tragetIndex != 0)
            {
                result = UGUISpriteAtlasMgr.LoadSprite(this.tableData.tragetIndex.ToString(), string.Empty);
            }
            else if (this.tableData.targetTag != 0)
            {
                result = UGUISpriteAtlasMgr.LoadSprite(this.tableData.taskIcon, string.Empty);
            }
            else
            {
                result = UGUISpriteAtlasMgr.LoadSprite(this.tableData.taskIcon, string.Empty);
            }
            return result;
        }
    }

    public bool UseDiamond
    {
        get
        {
            return this.useDiamond;
        }
        set
        {
            this.useDiamond = value;
        }
    }

    public int RewardID
    {
        get
        {
            return this.rewardID;
        }
    }

    public bool IsCompleted
    {
        get
        {
            return this.isCompleted;
        }
    }

    public int CurrentCount
    {
        get
        {
            return this.currentCount;
        }
        set
        {
            // Progress only rises: lower or equal values are ignored. With a total of 10 and a
            // current count of 7, setting 12 clamps to 10, reports a change of 3 and completes the
            // task.
            if (value > this.currentCount)
            {
                int currentCount = this.currentCount;
                int num = Mathf.Clamp(value, 0, this.totalCount);
                this.currentCount = num;
                if (this.Event_OnChangeTaskCount != null)
                {
                    this.Event_OnChangeTaskCount(this, num - currentCount);
                }
                // Any raise while at the total fires completion again, together with a change of
                // 0.
                if (this.currentCount >= this.totalCount)
                {
                    this.isCompleted = true;
                    if (this.Event_OnCompleteTask != null)
                    {
                        this.Event_OnCompleteTask(this);
                    }
                }
            }
        }
    }

    public int RecordCount
    {
        get
        {
            return this.recordCount;
        }
        set
        {
            this.recordCount = value;
        }
    }

    public int TotalCount
    {
        get
        {
            return this.totalCount;
        }
    }

    public TaskData TableData
    {
        get
        {
            return this.tableData;
        }
    }

    /// <summary>
    /// Sets the total from the row's count; the tip table is not built here.
    /// </summary>
    public void InitializeData(int taskID)
    {
        this.tableData = TableDataMgr.GetSingleTaskData(taskID);
        this.totalCount = this.tableData.count;
    }

    public void InitializeTotalCount()
    {
        int num = this.tableData.count;
        // PurifyAllTerrain takes its goal from the map's effective block count instead of the table.
        if (this.tableData.targetType == (int)TaskType.PurifyAllTerrain)
        {
            num = MapMgr.EffectiveBlocksCount;
        }
        this.totalCount = num;
        this.InitializeTipData();
    }

    /// <summary>
    /// Above five, the total is split into five equal milestones; 12 gives 2.4, 4.8, 7.2, 9.6 and
    /// 12. At five or below, each step is its own milestone, so 3 gives 1, 2 and 3.
    /// </summary>
    private void InitializeTipData()
    {
        this.taskTipDic.Clear();
        if (this.totalCount > 5)
        {
            float num = 0f;
            for (int i = 0; i < 5; i++)
            {
                num += (float)this.totalCount / 5f;
                this.taskTipDic.Add(i, num);
            }
        }
        else
        {
            for (int j = 0; j < this.totalCount; j++)
            {
                this.taskTipDic.Add(j, (float)j + 1f);
            }
        }
        // Picks the first milestone still above the current count; a count of 5 out of 12 selects
        // index 2 (7.2). If every milestone is reached, the previous tip index is kept.
        foreach (KeyValuePair<int, float> keyValuePair in this.taskTipDic)
        {
            if ((float)this.currentCount < keyValuePair.Value)
            {
                this.currentTipCcount = keyValuePair.Key;
                break;
            }
        }
    }
}
