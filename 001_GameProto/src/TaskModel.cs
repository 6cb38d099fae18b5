/*
 * Keeps the task state for the base camp and the current level. Tasks load from server data or the
 * local cache table into allTaskDic, keyed by task ID. Base camp tasks also go into
 * baseCampTaskList, and levelTaskList is filled when the map finishes loading. Gameplay reports
 * progress through the RecordOperateWith methods, which only merge entries into recordTaskQueue;
 * Update later drains the queue and adds counts to the unfinished tasks in the list that matches
 * the game state. Every task built here has its count-change and completion events hooked to this
 * class, which sends base camp changes with NetMgr.CacheSend and raises its own events for the UI.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using System.Linq;


/// <summary>
/// 任务功能模块数据层
/// <para/> 类目：基地任务、关卡任务
/// </summary>
public static class TaskModel
{
    //=================================================================
    //……：事件：
    //=================================================================
    /// <summary>
    /// 当任务完成的通知事件
    /// </summary>
    public static event Action<TaskGameData> Event_OneTaskCompleted;

    //=================================================================
    //……：字段和属性：
    //=================================================================
    /// <summary>
    /// 基地的ID是0
    /// </summary>
    public const int BaseCamp_ID = 0;
    /// <summary>
    /// 当前任务字典（键是当前任务ID）
    /// <para/> 1. 类型：关卡任务 
    /// <para/> 2. 类型：基地任务
    /// </summary>
    private static Dictionary<int, TaskGameData> allTaskDic = new Dictionary<int, TaskGameData>();
    /// <summary>
    /// 基地任务列表
    /// </summary>
    private static List<TaskGameData> baseCampTaskList = new List<TaskGameData>();
    /// <summary>
    /// 关卡任务列表
    /// </summary>
    private static List<TaskGameData> levelTaskList = new List<TaskGameData>();
    /// <summary>
    /// 排队中的记录任务队列
    /// </summary>
    private static Queue<RecordTaskData> recordTaskQueue = new Queue<RecordTaskData>();

    /// <summary>
    /// 当前任务发生变化的通知事件
    /// </summary>
    public static event Action<TaskGameData> Event_TaskCountChanged;
    /// <summary>
    /// 任务信息初始化结束
    /// </summary>
    public static event Action Event_TaskInitializeOver;
    /// <summary>
    /// 刷新某个任务的通知事件
    /// <para/> 1. 刷新任务后
    /// </summary>
    public static event Action<TaskGameData> Event_OneTaskRefresh;

    /// <summary>
    /// 获取总任务数据,
    /// </summary>
    public static Dictionary<int, TaskGameData> AllTaskDic
    {
        // Returns the live dictionary, not a copy, so any change a caller makes alters the model's
        // own state.
        get
        {
            return allTaskDic;
        }
    }
    /// <summary>
    /// 获取基地中任务列表
    /// </summary>
    public static List<TaskGameData> BaseCampTaskList
    {
        get
        {
            return baseCampTaskList;
        }
    }
    /// <summary>
    /// 获取关卡任务列表
    /// </summary>
    public static List<TaskGameData> LevelTaskList
    {
        get
        {
            return levelTaskList;
        }
    }
    /// <summary>
    /// 获取当前关卡中的小星星数量
    /// </summary>
    public static int ChapterGetStarCount
    {
        get
        {
            // Counts the completed tasks in levelTaskList. For example, three level tasks with two
            // completed give 2, and an empty list gives 0.
            int count = 0;

            for (int i = 0; i < levelTaskList.Count; i++)
            {
                if (levelTaskList[i].IsCompleted)
                {
                    count++;
                }
            }
            return count;
        }
    }
    /// <summary>
    /// 获取基地中的小星星数量
    /// </summary>
    public static int BaseCampStarCount
    {
        get
        {
            // Same count as ChapterGetStarCount, but over baseCampTaskList.
            int count = 0;
            foreach (var item in baseCampTaskList)
            {
                if (item.IsCompleted)
                {
                    count++;
                }
            }
            return count;
        }
    }
    //=================================================================
    //……：实现接口：
    //=================================================================
    #region 绑定事件
    /// <summary>
    /// 绑定事件
    /// </summary>
    public static void BindEvent()
    {
        // Each call adds another subscription, so calling BindEvent twice makes every handler run
        // twice per event.
        MapMgr.Event_MapInitialzeLoadFinish += Response_MapLoadFinish;
        ChapterModel.Event_ChapterScoreChange += Response_LevelGetScore;
        ChapterModel.Event_ChapterEventNotice += Response_LevelEnterQuit;
    }
    #endregion

    #region 加载服务器任务数据
    /// <summary>
    /// 加载服务器任务数据
    /// </summary>
    /// <param name="serverData">任务数据</param>
    public static void LoadGameDataFromServer(
        Google.Protobuf.Collections.RepeatedField<GameProto.Task_data> serverData)
    {
        // Clearing first makes a reload replace the old state; without it, allTaskDic.Add would
        // throw on IDs that are already present.
        ClearAllData();

        // :第一次进游戏没有数据
        foreach (var item in serverData)
        {
            // Every server entry is treated as a base camp task and goes into both the dictionary
            // and baseCampTaskList, with no check of its table level.
            TaskGameData data =
                BuildTaskGameData((int)item.Id, item.IsCompleted, (int)item.FinishCount, (int)item.Reward);

            // Dictionary.Add throws ArgumentException on a repeated ID, so the server list must
            // not contain the same task twice.
            allTaskDic.Add((int)item.Id, data);
            baseCampTaskList.Add(data);
        }
        // Level tasks come from the local cache table instead. Rows whose table level is 0 are
        // skipped, because base camp tasks were already supplied by the server data.
        System.Data.DataTable levelData = LocalCache.LoadTable("task_data");
        foreach (System.Data.DataRow row in levelData.Rows)
        {
            int id = System.Convert.ToInt32(row["taskID"]);
            TaskData table = TableDataMgr.GetSingleTaskData(id);
            if (table.level == 0)
                continue;
            int count = System.Convert.ToInt32(row["currentCount"]);
            // The cache stores the flag as an integer: 1 means completed, and any other value
            // means not completed.
            bool completed = System.Convert.ToInt32(row["isCompleted"])
                == 1 ? true : false;
            int rewardID = System.Convert.ToInt32(row["rewardID"]);
            int recordcount = System.Convert.ToInt32(row["recordCount"]);
            TaskGameData data = BuildTaskGameData(id, completed, count, rewardID, recordcount);
            // Level tasks only go into the dictionary here; levelTaskList is built later in
            // Response_MapLoadFinish when a cached level loads. A row whose ID was already added
            // from server data makes Add throw.
            allTaskDic.Add(id, data);
        }
    }
    #endregion

    #region 加载本地任务数据
    /// <summary>
    /// 加载客户端本地任务数据
    /// </summary>
    public static void LoadGameDataFromCache()
    {
        // Everything comes from the local table in this path. Rows with table level 0 also go into
        // baseCampTaskList, and every row goes into the dictionary.
        ClearAllData();

        System.Data.DataTable baseTable = LocalCache.LoadTable("task_data");
        foreach (System.Data.DataRow row in baseTable.Rows)
        {
            int id = System.Convert.ToInt32(row["taskID"]);
            int count = System.Convert.ToInt32(row["currentCount"]);
            bool completed = System.Convert.ToInt32(row["isCompleted"])
                == 1 ? true : false;
            int rewardID = System.Convert.ToInt32(row["rewardID"]);
            int recordcount = System.Convert.ToInt32(row["recordCount"]);

            TaskGameData data = BuildTaskGameData(id, completed, count, rewardID, recordcount);
            //基地标记
            if (data.TableData.level == 0)
                baseCampTaskList.Add(data);

            allTaskDic.Add(id, data);
        }
    }
    #endregion

    #region 完成任务
    /// <summary>
    /// 用户使用钻石直接完成任务
    /// </summary>
    /// <param name="taskData"></param>
    public static void CompleteTaskWithDiamond(TaskGameData taskData)
    {
        // Only a task still present in allTaskDic can be skipped. UseDiamond is set before
        // CurrentCount changes because Reponse_OnCompleteTask reads it to decide the gem cost it
        // charges and reports.
        if (allTaskDic.ContainsKey(taskData.TableData.id))
        {
            taskData.UseDiamond = true;
            taskData.CurrentCount = taskData.TotalCount;
            // Logs a skip analytics event through TDGAModel with an empty payload.
            TDGAModel.UserDefineEvent(SelfEvent.TASK_SKIP_COUNT, string.Empty);
        }
    }
    #endregion

    #region 刷新任务
    /// <summary>
    /// 刷新任务的记录数量
    /// </summary>
    /// <param name="data">要刷新的任务数据</param>
    public static void RefreshRecordCount(TaskGameData data)
    {
        // Copies CurrentCount into RecordCount for this one task; nothing else in the model
        // changes.
        data.RecordCount = data.CurrentCount;
    }
    /// <summary>
    /// 刷新任务
    /// </summary>
    /// <param name="oldData">原有数据</param>
    public static TaskGameData RefreshTheTask(TaskGameData oldData)
    {
        // Only a task with a follow-up (nextTask not 0) is replaced. The list it belongs to
        // decides whether the replacement is sent to the server (base camp) or kept local (level).
        // Returns null when there is no next task or when the task is in neither list.
        if (oldData.TableData.nextTask != 0)
            {
                if (baseCampTaskList.Contains(oldData))
                {
                    return RefreshTask(oldData, baseCampTaskList, true);
                }
                else if (levelTaskList.Contains(oldData))
                {
                    return RefreshTask(oldData, levelTaskList, false);
                }
            }
        return null;
    }
    #endregion

    #region 记录任务
    /// <summary>
    /// 通过任务类型记录
    /// <para/> 只是记录需要现象，“实现”在这个函数里面
    /// </summary>
    /// <param name="typeID">任务类型</param>
    /// <param name="count">记录的数量</param>
    public static void RecordOperateWithTaskType(TaskType typeID, int count = 1)
    {
        // itemID 0 marks a type-only record, and RecordTask merges it into any queued entry of the
        // same type.
        RecordTask(typeID, 0, count);
    }
    /// <summary>
    /// 通过任务标签记录
    /// <para/> 只是记录需要现象，“实现”在这个函数里面
    /// </summary>
    /// <param name="typeID">任务类型</param>
    /// <param name="itemID">地图基础物品ID</param>
    /// <param name="count">记录的数量</param>
    public static void RecordOperateWithTaskTag(TaskType typeID, int itemID, int count = 1)
    {
        // The item ID is queued with the record so that Update can later match it against task
        // tags or target indexes.
        RecordTask(typeID, itemID, count);
    }
    /// <summary>
    /// 处理排队中的任务记录
    /// </summary>
    public static void Update()
    {
        // Drains the whole queue on each call. The purify-terrain types and GetScore go to the
        // type-only matcher. Every other type goes to the tag matcher, which looks the item up in
        // the map object table.
        while (recordTaskQueue.Count > 0)
        {
            RecordTaskData data = recordTaskQueue.Dequeue();

            if (data.typeID == TaskType.HavePurifiedTerrain ||
                data.typeID == TaskType.PurifyAllTerrain ||
                data.typeID == TaskType.PurifyTerrain ||
                data.typeID == TaskType.PurifyTerrainWithMerge ||
                data.typeID == TaskType.GetScore)
            {
                TryCompleteTaskWithTaskType(data.typeID, data.itemCount);
            }
            else
            {
                TryCompleteTaskWithTaskTag(data.typeID, data.itemID, data.itemCount);
            }
        }
    }
    /// <summary>
    /// 记录任务问号被点击的次数
    /// </summary>
    /// <param name="onlyID"></param>
    public static void RecordTaskProgressCount(int onlyID)
    {
        // Increments the tip counter of the task with this ID; an unknown ID is ignored.
        if (allTaskDic.ContainsKey(onlyID))
            allTaskDic[onlyID].CurrentTipCount++;
    }
    #endregion

    //=================================================================
    //……：实现方法：
    //=================================================================
    #region 处理模型事件
    /// <summary>
    /// 处理地图加载完成事件
    /// <para/> 1. 依赖模型：MapModel
    /// <para/> 2. 订阅对象：MapModel
    /// </summary>
    private static void Response_MapLoadFinish()
    {
        // In the base camp, each base camp task gets its total from the table and its current
        // count rebuilt from the live map.
        if (GlobalVariable.GameState == GameState.MainSceneMode)
        {
            foreach (var item in baseCampTaskList)
            {
                SetTaskInitTotalCount(item);
                SetTaskInitCurrentCount(item);
            }
        }
        else if (GlobalVariable.GameState == GameState.LevelModel && !ChapterModel.IsChallengeChaper)
        {
            // A cached level reuses tasks that are already in allTaskDic and skips IDs that are
            // missing there. Challenge chapters get no level tasks at all.
            if (ChapterModel.IsCache)
            {
                foreach (var item in ChapterModel.CurrentLevelData.taskList)
                {
                    if (allTaskDic.ContainsKey(item))
                    {
                        levelTaskList.Add(allTaskDic[item]);
                        SetTaskInitTotalCount(allTaskDic[item]);
                        SetTaskInitCurrentCount(allTaskDic[item]);
                    }
                }
            }
            else
            {
                // A fresh level builds new tasks from the level's task list and replaces any
                // dictionary entry with the same table ID.
                foreach (var item in ChapterModel.CurrentLevelData.taskList)
                {
                    TaskGameData data = BuildTaskGameData(item);
                    levelTaskList.Add(data);
                    if (allTaskDic.ContainsKey(data.TableData.id))
                    {
                        allTaskDic[data.TableData.id] = data;
                    }
                    else
                    {
                        allTaskDic.Add(data.TableData.id, data);
                    }
                    SetTaskInitTotalCount(allTaskDic[item]);
                    SetTaskInitCurrentCount(allTaskDic[item]);
                }
            }
        }

        // Raised whatever the game state, even when no list was filled, so listeners always learn
        // that initialisation has ended.
        if (Event_TaskInitializeOver != null)
            Event_TaskInitializeOver();
    }
    #endregion

    #region 完成任务前的准备
    /// <summary>
    /// 尝试完成任务，通过任务类型
    /// <para/>由实质操作映射至实际数据操作
    /// </summary>
    /// <param name="typeID">任务类型</param>
    /// <param name="count">记录的数量</param>
    public static void TryCompleteTaskWithTaskType(TaskType typeID, int count = 1)
    {
        // The game state picks the list; in any other state the record is dropped.
        if (GlobalVariable.GameState == GameState.MainSceneMode)
        {
            RecordTheTaskSecond(typeID, baseCampTaskList, count);
        }
        else if (GlobalVariable.GameState == GameState.LevelModel)
        {
            RecordTheTaskSecond(typeID, levelTaskList, count);
        }
    }
    /// <summary>
    /// 通过地图基础物品、任务类型，尝试判断实质操作是否满足任务条件
    /// <para/>由实质操作映射至实际数据操作
    /// </summary>
    /// <param name="itemID">基础物品ID</param>
    /// <param name="typeID">任务类型</param>
    /// <param name="count">记录的数量</param>
    public static void TryCompleteTaskWithTaskTag(TaskType typeID, int itemID, int count = 1)
    {
        // Same state switch as TryCompleteTaskWithTaskType, for item-based records.
        if (GlobalVariable.GameState == GameState.MainSceneMode)
        {
            RecordTheTaskSecond(typeID, itemID, baseCampTaskList, count);
        }
        else if (GlobalVariable.GameState == GameState.LevelModel)
        {
            RecordTheTaskSecond(typeID, itemID, levelTaskList, count);
        }
    }
    #endregion

    #region 刷新任务执行细节
    private static TaskGameData RefreshTask(TaskGameData oldData, List<TaskGameData> dataList
        , bool isSend)
    {
        // The old task is unhooked first, so a later change on it no longer reaches this model's
        // handlers.
        oldData.Event_OnChangeTaskCount -= Response_OnTaskCountChanged;
        oldData.Event_OnCompleteTask -= Reponse_OnCompleteTask;

        // The index is read before anything changes, so the new task takes the same slot in the
        // list that the old one held.
        int postion = dataList.IndexOf(oldData);
        int nextTaskID = oldData.TableData.nextTask;
        // The old ID is removed before the new ID is added, and the new task is built from the
        // table's nextTask ID.
        allTaskDic.Remove(oldData.TableData.id);
        TaskGameData data = BuildTaskGameData(nextTaskID);

        #region 存数据
        //存数据
        if (isSend)
        {
            // Base camp replacements are reported with the old ID and the new task's initial
            // state; level replacements are not sent.
            GameProto.Create_task_event msg = new GameProto.Create_task_event();
            msg.OldId = (uint)oldData.TableData.id;
            GameProto.Task_data dataServer = new GameProto.Task_data();
            dataServer.Id = (uint)data.TableData.id;
            dataServer.IsCompleted = data.IsCompleted;
            dataServer.FinishCount = (uint)data.CurrentCount;
            dataServer.Reward = (uint)data.RewardID;
            msg.NextData = dataServer;
            NetMgr.CacheSend(NetAPIDef.eCTS_GAMESER_CREATE_NEW_TASK, msg);
        }
        #endregion
        dataList[postion] = data;
        allTaskDic.Add(data.TableData.id, data);

        // Listeners receive the new task before its total and current count are computed from the
        // map.
        if (Event_OneTaskRefresh != null)
            Event_OneTaskRefresh(data);

        // The total is set before the current count, matching every other call site in this class.
        SetTaskInitTotalCount(data);
        SetTaskInitCurrentCount(data);
        return data;
    }
    #endregion

    #region 记录任务
    /// <summary>
    /// 记录任务进度
    /// </summary>
    /// <param name="typeID">任务类型</param>
    /// <param name="itemID">物品ID</param>
    private static void RecordTheTaskSecond(TaskType typeID, int itemID, List<TaskGameData> taskList, int count)
    {
        // Reads the item's tags from the map object table. A task of the matching type counts when
        // its targetTag is among those tags, and otherwise when its tragetIndex equals the item
        // ID. For example, with item 500 tagged {3, 7}, a task with targetTag 7 counts, and so
        // does a task with targetTag 9 and tragetIndex 500.
        List<int> tags =
            TableDataMgr.GetSingleMapObjectData(itemID).targetTag.ToList();

        for (int i = 0; i < taskList.Count; i++)
        {
            if (taskList[i].TableData.targetType ==
                (int)typeID)
            {
                if (tags.Contains(taskList[i].TableData.targetTag))
                {
                    ChangeTaskCount(taskList[i], count);
                }
                else
                {
                    if (taskList[i].TableData.tragetIndex == itemID)
                    {

                        ChangeTaskCount(taskList[i], count);
                    }
                }
            }
        }
    }
    /// <summary>
    /// 记录任务进度
    /// </summary>
    /// <param name="typeID">任务类型</param>
    private static void RecordTheTaskSecond(TaskType typeID, List<TaskGameData> taskList, int count)
    {
        // Only the purify-terrain types and GetScore change counts here; any other type is
        // ignored, even when a task's targetType matches it.
        for (int i = 0; i < taskList.Count; i++)
        {
            if (taskList[i].TableData.targetType ==
                (int)typeID)
            {
                ///净化地形
                if (typeID == TaskType.PurifyTerrain ||
                    typeID == TaskType.PurifyAllTerrain ||
                    typeID == TaskType.HavePurifiedTerrain ||
                    typeID == TaskType.PurifyTerrainWithMerge ||
                    typeID == TaskType.GetScore)
                {
                    ChangeTaskCount(taskList[i], count);
                }
            }
        }
    }
    /// <summary>
    /// 改变任务数量
    /// </summary>
    /// <param name="data"></param>
    /// <param name="count"></param>
    private static void ChangeTaskCount(TaskGameData data, int count)
    {
        // Adds only to tasks that are still in the dictionary and not yet complete, so a finished
        // or replaced task never grows further.
        if (allTaskDic.ContainsKey(data.TableData.id))
        {
            if (!data.IsCompleted)
                data.CurrentCount += count;
        }
    }
    #endregion

    #region 清楚数据
    /// <summary>
    /// 清空内存中所有任务数据
    /// </summary>
    private static void ClearAllData()
    {
        // Empties the dictionary and both lists; recordTaskQueue keeps any pending entries.
        allTaskDic.Clear();
        levelTaskList.Clear();
        baseCampTaskList.Clear();
    }
    /// <summary>
    /// 清空内存中关卡任务数据
    /// </summary>
    private static void ClearLevelTaskData(bool completeLevel)
    {
        // With completeLevel true (exiting a chapter), the level tasks are also removed from
        // allTaskDic. With false (caching a chapter), they stay there so a cached level can
        // rebuild levelTaskList from them. The list is cleared in both cases.
        for (int i = 0; i < levelTaskList.Count; i++)
        {
            if (completeLevel)
            {
                allTaskDic.Remove(levelTaskList[i].TableData.id);
            }
        }
        levelTaskList.Clear();
    }
    #endregion

    //=============================================================================
    //……：私有：
    //=============================================================================
    #region 基本操作
    /// <summary>
    /// 通过地图数据计算当前数量
    /// </summary>
    /// <param name="data"></param>
    private static void SetTaskInitCurrentCount(TaskGameData data)
    {
        //必定放在这里检测,否则有顺序问题导致出叹号；
        if (data.IsCompleted)
            return;
        // The count is rebuilt from the live map, not added to. For PurifyTerrain with a
        // tragetIndex, it counts the purified map objects of that ID.
        int currentCount = 0;

        if (data.TableData.targetType == (int)TaskType.PurifyTerrain)
        {
            if (data.TableData.tragetIndex != 0)
            {
                // If the map holds no objects with that ID, the current count is left unchanged.
                if (MapMgr.entityMapObjectDic.ContainsKey(data.TableData.tragetIndex))
                {
                    foreach (var item in MapMgr.entityMapObjectDic[data.TableData.tragetIndex])
                    {
                        if (item.IsPurified)
                        {
                            currentCount++;
                        }
                    }
                    data.CurrentCount = currentCount;
                }
            }
            else if (data.TableData.targetTag != 0)
            {
                // This counts purified objects with the tag, like the index branch above, which
                // counts only purified objects.
                foreach (var item in MapMgr.entityMapObjectDic.Values)
                {
                    foreach (var _item in item)
                    {
                        // An object adds one for each matching entry in its tag array, so an
                        // object that lists the same tag twice adds 2.
                        for (int i = 0; i < _item.BasicData.targetTag.Length; i++)
                        {
                            if (_item.IsPurified && _item.BasicData.targetTag[i] == data.TableData.targetTag)
                            {
                                currentCount++;
                            }
                        }
                    }
                }

                data.CurrentCount = currentCount;

            }
        }
        else if (data.TableData.targetType == (int)TaskType.HavePurifiedTerrain ||
            data.TableData.targetType == (int)TaskType.PurifyAllTerrain)
        {
            // These types use the number of unlocked and cured terrain entries on the map. Other
            // task types keep whatever count they already have.
            data.CurrentCount = MapMgr.unlockAndCuredTerrainList.Count;
        }
    }
    /// <summary>
    /// 计算需要的基础数量
    /// </summary>
    /// <param name="data"></param>
    private static void SetTaskInitTotalCount(TaskGameData data)
    {
        // Every call site in this class runs this before SetTaskInitCurrentCount, so the total is
        // in place before the current count is set.
        data.InitializeTotalCount();
    }
    /// <summary>
    /// 创建一个任务
    /// </summary>
    /// <param name="taskID">任务ID</param>
    /// <param name="isCompleted">是否完成</param>
    /// <param name="currentCount">当前数量</param>
    /// <param name="reward">奖励</param>
    private static TaskGameData BuildTaskGameData(int taskID, bool isCompleted, int currentCount,
        int reward)
    {
        // All three BuildTaskGameData overloads hook the same two handlers, so every task this
        // class creates reports completion and count changes back to it.
        TaskGameData data = new TaskGameData(taskID, isCompleted, currentCount, reward);
        data.Event_OnCompleteTask += Reponse_OnCompleteTask;
        data.Event_OnChangeTaskCount += Response_OnTaskCountChanged;

        return data;
    }
    /// <summary>
    /// 创建一个任务
    /// </summary>
    /// <param name="taskID">任务ID</param>
    /// <param name="isCompleted">是否完成</param>
    /// <param name="currentCount">当前数量</param>
    /// <param name="rewardid">奖励</param>
    /// <param name="recordcount">记录数量</param>
    /// <returns></returns>
    private static TaskGameData BuildTaskGameData(int taskID, bool isCompleted, int currentCount, int rewardid,
        int recordcount)
    {
        // Overload used for cached rows, which also carry the record count.
        TaskGameData data = new TaskGameData(taskID, isCompleted, currentCount, rewardid, recordcount);
        data.Event_OnCompleteTask += Reponse_OnCompleteTask;
        data.Event_OnChangeTaskCount += Response_OnTaskCountChanged;

        return data;
    }
    /// <summary>
    /// 创建一个任务
    /// </summary>
    /// <param name="taskID">任务ID</param>
    private static TaskGameData BuildTaskGameData(int taskID)
    {
        // Overload for a task with no saved progress, used for fresh levels and follow-up tasks.
        TaskGameData data = new TaskGameData(taskID);
        data.Event_OnCompleteTask += Reponse_OnCompleteTask;
        data.Event_OnChangeTaskCount += Response_OnTaskCountChanged;

        return data;
    }
    #endregion

    #region 模型事件处理
    /// <summary>
    /// 处理"“得分发生变化的事件”
    /// </summary>
    /// <param name="offsetCount">变化的分数</param>
    private static void Response_LevelGetScore(int oldCount, int newCount, int offsetCount)
    {
        // The score delta is queued as a type-only GetScore record, so several score changes
        // before the next Update merge into one entry.
        RecordOperateWithTaskType(TaskType.GetScore, offsetCount);
    }
    /// <summary>
    /// 关卡进入、退出通知事件的处理方法
    /// </summary>
    /// <param name="type">类型</param>
    private static void Response_LevelEnterQuit(ChapterEventType type)
    {
        // Entering a chapter does nothing here. Caching a chapter keeps its tasks in the
        // dictionary, and exiting removes them.
        switch (type)
        {
            case ChapterEventType.InChpater:

                break;
            case ChapterEventType.CacheChapter:
                {
                    ClearLevelTaskData(false);
                }
                break;
            case ChapterEventType.ExitChapter:
                {
                    ClearLevelTaskData(true);
                }
                break;
        }
    }
    #endregion

    #region 调用事假处理
    /// <summary>
    /// 响应"“改变数量的通知事件”
    /// </summary>
    /// <param name="changeCount"></param>
    private static void Response_OnTaskCountChanged(TaskGameData data, int changeCount)
    {
        // Only base camp changes are sent to the server, as an added count; level progress stays
        // local. The model event is raised in both cases.
        if (baseCampTaskList.Contains(data))
        {
            GameProto.Change_task_event msg = new GameProto.Change_task_event();
            msg.Id = (uint)data.TableData.id;
            msg.AddCount = (uint)changeCount;
            NetMgr.CacheSend(NetAPIDef.eCTS_GAMESER_UPDATE_TASK, msg);
        }

        if (Event_TaskCountChanged != null)
            Event_TaskCountChanged(data);
    }
    /// <summary>
    /// 完成任务的结果
    /// </summary>
    /// <param name="data">任务数据</param>
    private static void Reponse_OnCompleteTask(TaskGameData data)
    {
        // Sounds always play, but the fly animation is skipped while TaskStarUI is open.
        SoundMgr.PlayFinishTask();
        SoundMgr.PlayStarAppear();
        if (!UIMgr.IsOpen("TaskStarUI"))
            GlobalVariable.ActiveTaskComponent.PlayFlyAnimation(data);

        //---------------------------------------------------
        //获得ID对应的数据
        MapObjectData rewardData = TableDataMgr.GetSingleMapObjectData(data.RewardID);
        List<MapGrid> mapGrids = new List<MapGrid>();
        MapObject obj = null;
        // The reward is placed on the first grid found from Point.zero. If no placement fits, it
        // is added as a trophy ball at the game camera's position.
        if (MapMgr.Instance.GetPlacableGrids(Point.zero,
            rewardData, null, ref mapGrids, false))
            obj = MapMgr.Instance.AddMapObjectEntity(mapGrids[0].point, rewardData.id);
        else
            obj = MapMgr.Instance.AddTrophyBall(CameraGestureMgr.Instance.gameCamera.transform.position,
                rewardData.id);

        // A base camp completion adds one task star, deducts the skip cost locally when diamonds
        // were used, and sends one completion message. A level completion only charges the skip,
        // through a server-side gem change.
        if (baseCampTaskList.Contains(data))
        {
            //更新玩家的任务之星、钻石数据
            PlayerModel.ChangePlayerData(PlayerDataType.TaskStar, 1);
            GameProto.Complete_task_event msg = new GameProto.Complete_task_event();
            msg.Id = (uint)data.TableData.id;
            // DiamondCount is skipNeed when the task was skipped with diamonds and 0 otherwise.
            // For example, skipNeed 20 with UseDiamond true sends 20 and subtracts 20 gems.
            msg.DiamondCount = (uint)(data.UseDiamond ? data.TableData.skipNeed : 0);
            if (msg.DiamondCount > 0)
            {
                PlayerModel.ChangePlayerData(PlayerDataType.CurrentGem, -data.TableData.skipNeed);
            }
            // A reward that occupies grid cells was placed on the map and is sent as an added
            // object; one with no cells is sent as a floating object.
            if (obj.StaticMapGridList.Count > 0)//放置
            {
                msg.RewardObject = DataConvert.GetAddObjData(obj);
            }
            else
            {
                msg.RewardFloating = DataConvert.GetMapObjectData(obj);
            }
            TDGAModel.UserDefineEvent(SelfEvent.TASK_FINISH_COUNT, string.Empty);
            NetMgr.CacheSend(NetAPIDef.eCTS_GAMESER_FINISH_TASK, msg);
        }
        else if (levelTaskList.Contains(data))
        {
            if (data.UseDiamond)
            {
                PlayerModel.ChangePlayerDataSendServer(GameProto.MATERIAL_TYPE.MaterialDiamond,
                GameProto.AFFECT_MATERIAL_TYPE.EcmtLevelSkipTask, -data.TableData.skipNeed);
            }
        }

        // Raised last, so for base camp tasks the star count that listeners read already includes
        // this task.
        if (Event_OneTaskCompleted != null)
            Event_OneTaskCompleted(data);
    }
    #endregion

    #region 以下代码是为了合并协程发送的任务
    /// <summary>
    /// 添加一个要记录的任务 （现在的情况是一帧里面绝大部分都会有这个调用，可以卡顿）
    /// </summary>
    /// <param name="typeID"></param>
    /// <param name="itemID"></param>
    /// <param name="count"></param>
    private static void RecordTask(TaskType typeID, int itemID, int count)
    {
        // Merges into the first queued entry of the same type. A type-only record (itemID 0) joins
        // any such entry, while an item record joins only an entry with the same item ID;
        // otherwise a new entry is enqueued. For example, if the queue holds (PurifyTerrain, 0,
        // 2), recording PurifyTerrain with count 3 makes it (PurifyTerrain, 0, 5).
        bool _temp1 = false;
        foreach (var item in recordTaskQueue)
        {
            if (item.typeID == typeID)
            {
                if (itemID == 0)
                {
                    item.itemCount += count;
                    _temp1 = true;
                }
                else if (itemID == item.itemID)
                {
                    item.itemCount += count;
                    _temp1 = true;
                }
                // _temp1 stays false for entries of this type with a different item ID, so the
                // search continues past them.
                if (_temp1)
                {
                    break;
                }
            }
        }

        if (!_temp1)
        {
            RecordTaskData data = new RecordTaskData(typeID, itemID, count);
            recordTaskQueue.Enqueue(data);
        }
    }
    #endregion
}
