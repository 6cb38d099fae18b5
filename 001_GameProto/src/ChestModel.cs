/*
 * Holds chest slots keyed by position 0..N-1, where N is the largest chestField over all VIP rows,
 * along with each slot's lock state from the player's current VIP chestField. InitDataFromCache or
 * InitDataFromServer rebuilds both dictionaries through VariableReset, loads the chests and
 * restarts timers for chests still counting down. ChangeState performs the transitions the UI
 * requests. It stamps finish times, spends gems, places the reward on the map or as a floating
 * trophy ball, raises Event_StateChange and queues a sync request. Unlock timers call
 * ChestUnlockTimerFinish, which moves the chest on to Unlock.
 */
using GameProto;
using System;
using System.Collections.Generic;
using System.Data;
using UnityEngine;

/// <summary>
/// 挑战箱的状态
/// </summary>
public static class ChestModel
{
    /// <summary>
    /// Used by VariableReset only; CheckVipLevel then recomputes the locks from the VIP level.
    /// </summary>
    public const int INITIAL_FEILD_COUNT = 3;

    public static event Action Event_StateChange;
    /// <summary>
    /// Raised with the reward's map object id and the slot position when a chest is collected
    /// outside main-scene mode.
    /// </summary>
    public static event Action<int, int> Event_ShowUnlockAnim;

    /// <summary>
    /// key: pos
    /// </summary>
    static Dictionary<int, ChestData> chapterChestDic = new Dictionary<int, ChestData>();

    /// <summary>
    /// key: pos
    /// </summary>
    public static Dictionary<int, ChestData> ChapterChestDic
    {
        get { return chapterChestDic; }
        set { chapterChestDic = value; }
    }

    static Dictionary<int, ChapterChestSlotState> chapterChestSlotStateDic = new Dictionary<int, ChapterChestSlotState>();
    /// <summary>
    /// key: pos
    /// </summary>
    public static Dictionary<int, ChapterChestSlotState> ChapterChestSlotStateDic
    {
        get { return chapterChestSlotStateDic; }
        set { chapterChestSlotStateDic = value; }
    }

    public static bool ChestSlotIsEmpty
    {
        get
        {
            CheckVipLevel();
            // Walks indices 0..count-1, so it relies on the keys being contiguous from 0, which
            // VariableReset sets up.
            for (int i = 0; i < chapterChestSlotStateDic.Keys.Count; i++)
            {
                if (chapterChestSlotStateDic[i] == ChapterChestSlotState.Unlock && ChapterChestDic[i].state == ChestState.Empty)
                {
                    return true;
                }
            }

            return false;
        }
    }

    public static void VariableReset()
    {
        foreach (ChestData cd in chapterChestDic.Values)
        {
            // Old ChestData objects get their timer handle set to -1 before the dictionaries are
            // emptied.
            cd.delayTimer = -1;
        }

        chapterChestDic.Clear();
        chapterChestSlotStateDic.Clear();

        // For example, VIP chestField values 3, 4 and 5 give five empty slots, with 0-2 unlocked
        // until CheckVipLevel adjusts them.
        int maxCount = GetMaxFieldCount();
        for (int i = 0; i < maxCount; i++)
        {
            ChestData cd = new ChestData();
            cd.pos = i;
            cd.state = ChestState.Empty;

            chapterChestDic.Add(i, cd);
            if (i < INITIAL_FEILD_COUNT)
            {
                chapterChestSlotStateDic.Add(i, ChapterChestSlotState.Unlock);
            }
            else
            {
                chapterChestSlotStateDic.Add(i, ChapterChestSlotState.Lock);
            }
        }

        CheckVipLevel();
    }

    public static void InitDataFromCache()
    {
        VariableReset();

        DataTable dt = LocalCache.LoadTable("level_chest_data");
        foreach (DataRow dr in dt.Rows)
        {
            ChestData cd = new ChestData();
            cd.pos = Convert.ToInt32(dr["pos"]);
            cd.id = Convert.ToInt32(dr["id"]);
            cd.timeStamp = Convert.ToInt32(dr["time_stamp"]);
            cd.state = (ChestState)Convert.ToInt32(dr["state"]);

            chapterChestDic[cd.pos] = cd;

            // A chest whose finish time passed while away is set to Unlock directly, without
            // ChangeState, so no event, analytics or request is fired.
            if (cd.state == ChestState.Unlocking)
            {
                if (cd.TimeLeft > 0)
                {
                    chapterChestDic[cd.pos].delayTimer = TimerMgr.OpenOneTimerWithSecond(cd.TimeLeft, ChestUnlockTimerFinish, cd.pos);
                }
                else
                {
                    chapterChestDic[cd.pos].state = ChestState.Unlock;
                }
            }
        }
    }

    public static void InitDataFromServer(GameProto.Level_treasure_box_info serverData)
    {
        VariableReset();

        if (serverData != null && serverData.BoxList != null)
        {
            // Server boxes map to positions by list order, so the list must not be longer than the
            // slots VariableReset created.
            int index = 0;
            foreach (var item in serverData.BoxList)
            {
                chapterChestDic[index].pos = index;
                chapterChestDic[index].id = Convert.ToInt32(item.ConfigIndex);
                chapterChestDic[index].timeStamp = Convert.ToInt32(item.FinishTime);
                chapterChestDic[index].state = (ChestState)item.Status;

                // IsEmpty overrides whatever Status says.
                if (item.IsEmpty)
                {
                    chapterChestDic[index].state = ChestState.Empty;
                }
                else if (chapterChestDic[index].state == ChestState.Unlocking)
                {
                    if (chapterChestDic[index].TimeLeft > 0)
                    {
                        chapterChestDic[index].delayTimer = TimerMgr.OpenOneTimerWithSecond(chapterChestDic[index].TimeLeft, ChestUnlockTimerFinish, index);
                    }
                    else
                    {
                        chapterChestDic[index].state = ChestState.Unlock;
                    }
                }

                index++;
            }
        }
        CheckVipLevel();
    }

    /// <summary>
    /// Puts a new locked chest with the given table id into the lowest unlocked empty slot and
    /// returns true. It returns false if there is none, and Event_StateChange is raised only on
    /// that failure path.
    /// </summary>
    public static bool CreateNewChest(int id)
    {
        CheckVipLevel();
        for(int i =0;i< chapterChestSlotStateDic.Keys.Count; i++)
        {
            if (chapterChestSlotStateDic[i] == ChapterChestSlotState.Unlock && chapterChestDic[i].state == ChestState.Empty)
            {
                ChestData cd = new ChestData();
                cd.pos = i;
                cd.id = id;
                cd.state = ChestState.Lock;
                chapterChestDic[cd.pos] = cd;
                return true;
            }
        }

        if (Event_StateChange != null)
        {
            Event_StateChange();
        }

        return false;
    }

    /// <summary>
    /// The timer argument is the slot position. The call is ignored if the chest is no longer
    /// unlocking or its timer still reports open.
    /// </summary>
    public static void ChestUnlockTimerFinish(object o)
    {
        int pos = (int)o;
        if (chapterChestDic[pos].state != ChestState.Unlocking || TimerMgr.IsTimerOpen(chapterChestDic[pos].delayTimer))
        {
            return;
        }
        ChangeState(ChestState.Unlock, pos, 0);
    }

    public static void ChangeState(ChestState state, int pos, int useDiamondCount)
    {
        // Setting the current state again is a no-op, so repeated taps do not resend a request or
        // charge twice.
        if (chapterChestDic[pos].state == state)
        {
            return;
        }

        chapterChestDic[pos].state = state;
        // Every applied transition except Unlock is synced to the server; Unlock only logs an
        // analytics event.
        bool needDoSyncRequest = true;

        GameProto.Act_level_treasure_box_event req = new GameProto.Act_level_treasure_box_event();
        req.Index = Convert.ToUInt32(pos);

        if (state == ChestState.Unlocking)
        {
            VIPData vipData = TableDataMgr.GetSingleVIPData(PlayerModel.Data.VipLevel);
            // The finish time is shortened by the VIP rate. For example, an unlockTime of 3600
            // with a chestReduceRate of 0.25 gives now + 2700, and the timer runs for the
            // resulting TimeLeft.
            chapterChestDic[pos].timeStamp = TimerMgr.GetSeconds() + (int)(chapterChestDic[pos].Data.unlockTime*(1- vipData.chestReduceRate));
            chapterChestDic[pos].delayTimer = TimerMgr.OpenOneTimerWithSecond(chapterChestDic[pos].TimeLeft, ChestUnlockTimerFinish, pos);

            req.FinishTime = Convert.ToUInt64(chapterChestDic[pos].timeStamp);
            req.Type = GameProto.Act_treasure_box_type.Unlock;
        }
        else if (state == ChestState.Unlock)
        {
            needDoSyncRequest = false;
            if (useDiamondCount > 0)
            {
                TDGAModel.UserDefineEvent(SelfEvent.CHEST_UNLOCK_BY_DIAMOND, chapterChestDic[pos].id.ToString());
            }
            else
            {
                TDGAModel.UserDefineEvent(SelfEvent.CHEST_NORMAL_UNLOCK, chapterChestDic[pos].id.ToString());
            }
        }
        else if (state == ChestState.Empty)
        {
            MapObjectData data = TableDataMgr.GetSingleMapObjectData(chapterChestDic[pos].Data.outputIndex);

            if (useDiamondCount > 0)
            {
                req.DiamondCount = Convert.ToUInt32(useDiamondCount);
                // Gems are deducted locally, and the same amount is sent in the request.
                PlayerModel.ChangePlayerData(PlayerDataType.CurrentGem, -useDiamondCount);
            }

            req.Type = GameProto.Act_treasure_box_type.Get;

            var addData = new Add_object_info();
            var obj = new Map_object_data();

            // In main scene, the reward goes onto the first placable grid search result from
            // Point.zero. If none is found, it becomes a floating trophy ball created at
            // Vector3.zero. Either way the chest window closes and the camera moves to the reward.
            if (GlobalVariable.GameState == GameState.MainSceneMode)
            {
                List<MapGrid> placableGrids = new List<MapGrid>();
                Vector3 toLocation = Vector3.zero;
                if (MapMgr.Instance.GetPlacableGrids(Point.zero, data, null, ref placableGrids, false))
                {
                    var o = MapMgr.Instance.AddMapObjectEntity(placableGrids[0].point, data.id);
                    toLocation = MapMgr.Instance.GetWorldPosByPoint(placableGrids[0].point);
                    req.Place = Box_lay_place.Camp;
                    req.Object = DataConvert.GetAddObjData(o);
                }
                else
                {
                    TrophyBall tb = MapMgr.Instance.AddTrophyBallToLocal(toLocation, new List<int>() { data.id });
                    toLocation = tb.transform.position;
                    req.Place = Box_lay_place.Floating;
                    obj.Id = Convert.ToUInt32(TrophyBallMgr.GetTrophyBallID(data.id));
                    obj.IncludeObjects.Add(DataConvert.GetMapObjectData(data.id));
                    addData.Object = obj;
                    req.Object = addData;
                }

                UIMgr.HideUI("ChestUI");
                CameraGestureMgr.Instance.MoveCamera(toLocation, 0.2f);

            }
            else
            {
                // Outside main scene, the reward is added as a floating trophy ball, and the
                // window's fly animation is triggered.
                TrophyBallMgr.AddNewObj(new List<int>() { data.id });
                req.Place = Box_lay_place.Floating;
                obj.Id = Convert.ToUInt32(TrophyBallMgr.GetTrophyBallID(data.id));
                obj.IncludeObjects.Add(DataConvert.GetMapObjectData(data.id));
                addData.Object = obj;
                req.Object = addData;

                if (Event_ShowUnlockAnim != null)
                {
                    Event_ShowUnlockAnim(data.id, pos);
                }
            }
        }

        if (Event_StateChange != null)
        {
            Event_StateChange();
        }

        if (needDoSyncRequest)
        {
            // The request is queued after listeners have redrawn.
            NetMgr.CacheSend(NetAPIDef.eCTS_GAMESER_ACT_TREASURE_BOX, req);
        }
    }

    public static void CheckVipLevel()
    {
        int pvl = PlayerModel.Data.VipLevel;
        VIPData data = TableDataMgr.GetSingleVIPData(pvl);

        for (int i = 0; i < chapterChestSlotStateDic.Keys.Count; i++)
        {
            // Slots below the VIP chestField are unlocked and the rest locked; for example,
            // chestField 4 with five slots unlocks 0-3. Chest contents are not touched.
            if (i < data.chestField)
            {
                chapterChestSlotStateDic[i] = ChapterChestSlotState.Unlock;
            }
            else
            {
                chapterChestSlotStateDic[i] = ChapterChestSlotState.Lock;
            }
        }
    }

    public static ChapterChestSlotState GetCurrentFieldState(int pos)
    {
        return chapterChestSlotStateDic[pos];
    }

    public static bool CanUnlocking()
    {
        // True only when no chest is in the Unlocking state.
        bool b = true;
        foreach (ChestData cd in chapterChestDic.Values)
        {
            if (cd.state == ChestState.Unlocking)
            {
                b = false;
            }
        }
        return b;
    }

    static int GetMaxFieldCount()
    {
        // Returns 0 if there are no VIP rows, which leaves VariableReset with no slots.
        List<VIPData> vipDatas = TableDataMgr.GetAllVIPDatas();
        int maxNum = 0;
        foreach (var item in vipDatas)
        {
            if (item.chestField > maxNum)
            {
                maxNum = item.chestField;
            }
        }
        return maxNum;
    }
}
