/*
 * Keeps the attack and defence line-ups as fixed five-slot arrays, with their saved form held as
 * MonsterData lists. Loading from the server or from the local cache fills the arrays and shares
 * one object per creature, so its lineUpState flags can mark both line-ups at once. InitData
 * rebuilds the creature list from the map and drops line-up members that are no longer there.
 * RefreshLineUpList then compares the arrays with the saved form and sends any change. Edits act
 * on whichever line-up uiState selects, and two events tell the UI to redraw.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GameProto;

/// <summary>
/// 掠夺界面数据：进攻与防守阵容、阵容界面的生物列表、红点、掠夺带回的奖励。
/// A line-up has five slots; one creature may stand in both line-ups (BattleAndDefensive).
/// </summary>
public static class PlunderUIModel
{
    /// <summary>
    /// 阵容位置数量
    /// </summary>
    public const int LINE_UP_MOUNT = 5;

    /// <summary>
    /// 掠夺界面当前页签（阵容界面据此编辑进攻或防守阵容）
    /// </summary>
    public static PlunderUIEnum uiState = PlunderUIEnum.PlunderMainUI;
    /// <summary>
    /// 阵容界面当前筛选的生物类型，None为全部
    /// </summary>
    public static MonsterType choiceType = MonsterType.None;

    public static PlunderLineUpData[] battleLineUpList = new PlunderLineUpData[LINE_UP_MOUNT];
    public static PlunderLineUpData[] defensiveLineUpList = new PlunderLineUpData[LINE_UP_MOUNT];

    /// <summary>
    /// 阵容的存储形式（本地缓存plunder_army_data与服务器）
    /// </summary>
    public static List<MonsterData> battleServerData = new List<MonsterData>();
    public static List<MonsterData> defensiveServerData = new List<MonsterData>();

    /// <summary>
    /// 掠夺带回、尚未放到地图上的物品id，每件一项
    /// </summary>
    public static List<int> rewardDataList = new List<int>();

    /// <summary>
    /// 阵容界面列表中显示的生物
    /// </summary>
    public static List<PlunderLineUpData> OperateMonsterList = new List<PlunderLineUpData>();
    /// <summary>
    /// 大本营的所有生物
    /// </summary>
    private static List<PlunderLineUpData> allMonsterList = new List<PlunderLineUpData>();

    /// <summary>
    /// 从掠夺战斗返回主界面时置为true
    /// </summary>
    public static bool ShowPlunderUI = false;

    public static event Action Event_RedotRefresh;
    public static event Action Event_RefreshBattleAndDefensiveUI;

    /// <summary>
    /// 进攻阵容有空位且还有生物可上阵
    /// </summary>
    public static bool ShowBattleRedDot
    {
        // Example: with 3 creatures in camp, 3 placed gives 3 < min(5, 3) = 3, which is false,
        // while 2 placed gives true. With 8 creatures the dot shows until all 5 slots are filled.
        get { return GetMount(battleLineUpList) < Math.Min(LINE_UP_MOUNT, MapMgr.AllBaseCampMonsterDic.Count); }
    }

    public static bool ShowDefensiveRedDot
    {
        get { return GetMount(defensiveLineUpList) < Math.Min(LINE_UP_MOUNT, MapMgr.AllBaseCampMonsterDic.Count); }
    }

    #region 载入数据
    public static void LoadDataFromServer(Plunder_army_data armyData)
    {
        // A null armyData empties both line-ups.
        battleServerData = ToMonsterData(armyData == null ? null : armyData.AttackArmy);
        defensiveServerData = ToMonsterData(armyData == null ? null : armyData.DefenseArmy);
        LoadLineUp();
    }

    public static void LoadPlunderFromLocalCache()
    {
        battleServerData = new List<MonsterData>();
        defensiveServerData = new List<MonsterData>();
        // If the table has several rows the last one wins; if it has none, both lists stay empty.
        foreach (DataRow row in LocalCache.LoadTable("plunder_army_data").Rows)
        {
            battleServerData = SimpleJson.SimpleJson.DeserializeObject<List<MonsterData>>(row["attack_army"].ToString());
            defensiveServerData = SimpleJson.SimpleJson.DeserializeObject<List<MonsterData>>(row["defense_army"].ToString());
        }
        LoadLineUp();
    }

    /// <summary>
    /// 读回缓存中掠夺带回的奖励
    /// </summary>
    public static void LoadCacheRewardData()
    {
        rewardDataList.Clear();
        foreach (DataRow row in LocalCache.LoadTable("plunder_army_data").Rows)
        {
            // Rewards from every row are added together, unlike the army load, which keeps only
            // the last row.
            rewardDataList.AddRange(SimpleJson.SimpleJson.DeserializeObject<List<int>>(row["plunder_reward"].ToString()));
        }
    }

    private static List<MonsterData> ToMonsterData(IEnumerable<Monster_data> army)
    {
        List<MonsterData> list = new List<MonsterData>();
        if (army == null)
        {
            return list;
        }
        foreach (Monster_data monster in army)
        {
            // Entries without an identity or with monster id 0 are skipped, so empty server slots
            // do not take a place in the list.
            if (monster.Identity != null && monster.Identity.MonsterId != 0)
            {
                list.Add(new MonsterData { onlyId = (int)monster.Identity.OnlyId, typeId = (int)monster.Identity.MonsterId, name = monster.Name });
            }
        }
        return list;
    }

    /// <summary>
    /// 由存储形式建立两个阵容，同一生物共用一个PlunderLineUpData
    /// </summary>
    private static void LoadLineUp()
    {
        // One dictionary is shared by both fills, so a creature in both line-ups gets one object
        // whose state holds Battle | Defensive.
        Dictionary<int, PlunderLineUpData> dic = new Dictionary<int, PlunderLineUpData>();
        FillLineUp(battleLineUpList, battleServerData, dic, BiologicalState.Battle);
        FillLineUp(defensiveLineUpList, defensiveServerData, dic, BiologicalState.Defensive);
        if (Event_RedotRefresh != null)
        {
            Event_RedotRefresh();
        }
    }

    private static void FillLineUp(PlunderLineUpData[] lineUp, List<MonsterData> list, Dictionary<int, PlunderLineUpData> dic, BiologicalState state)
    {
        // Clears the array first; any slots left after the list runs out stay null.
        Array.Clear(lineUp, 0, lineUp.Length);
        int index = 0;
        // Stops at five entries even if the list is longer.
        for (int i = 0; list != null && i < list.Count && index < lineUp.Length; i++)
        {
            PlunderLineUpData data;
            if (!dic.TryGetValue(list[i].onlyId, out data))
            {
                MapObjectData objectdata = TableDataMgr.GetSingleMapObjectData(list[i].typeId);
                if (objectdata == null)
                {
                    // Type ids missing from the table are skipped without using a slot, so the
                    // creatures after them move forward.
                    continue;
                }
                data = new PlunderLineUpData();
                data.objectdata = objectdata;
                data.monsterOnlyId = list[i].onlyId;
                data.monsterName = list[i].name;
                dic[data.monsterOnlyId] = data;
            }
            // The flag is ORed in, so the second fill adds Defensive to a creature already marked
            // Battle.
            data.lineUpState |= state;
            lineUp[index++] = data;
        }
    }
    #endregion

    /// <summary>
    /// 打开掠夺界面时：按大本营现有的生物重建列表，已不在大本营的生物离开阵容
    /// </summary>
    public static void InitData()
    {
        // Keyed by onlyId. A creature in both line-ups is a single object, so it takes one entry.
        Dictionary<int, PlunderLineUpData> inLineUp = new Dictionary<int, PlunderLineUpData>();
        foreach (PlunderLineUpData data in battleLineUpList.Concat(defensiveLineUpList))
        {
            if (data != null)
            {
                inLineUp[data.monsterOnlyId] = data;
            }
        }
        allMonsterList.Clear();
        HashSet<PlunderLineUpData> alive = new HashSet<PlunderLineUpData>();
        foreach (MapObject monster in MapMgr.GetAllMonster())
        {
            PlunderLineUpData data;
            // The line-up object is reused only if the type id still matches. Otherwise the
            // creature gets a fresh entry, and its old object is dropped from the line-ups below.
            if (inLineUp.TryGetValue(monster.MonsterOnlyId, out data) && data.objectdata.id == monster.Id)
            {
                alive.Add(data);
            }
            else if (monster.CurrentMergeState != MergeState.MergeAnimation)
            {
                data = new PlunderLineUpData();
                data.objectdata = monster.BasicData;
                data.monsterOnlyId = monster.MonsterOnlyId;
            }
            else
            {
                continue;
            }
            // The name is refreshed from the map for both reused and new entries.
            data.monsterName = monster.MonsterName;
            allMonsterList.Add(data);
        }
        for (int i = 0; i < LINE_UP_MOUNT; i++)
        {
            // Slots whose object was not matched to a creature on the map are emptied. Any
            // surviving creature already has a fresh entry in allMonsterList.
            if (battleLineUpList[i] != null && !alive.Contains(battleLineUpList[i]))
            {
                battleLineUpList[i] = null;
            }
            if (defensiveLineUpList[i] != null && !alive.Contains(defensiveLineUpList[i]))
            {
                defensiveLineUpList[i] = null;
            }
        }
        // Resets the filter to show all creatures. RefreshLineUpList then sends whatever change
        // the removals above made.
        GetAllMonsterData();
        RefreshLineUpList();
        if (Event_RefreshBattleAndDefensiveUI != null)
        {
            Event_RefreshBattleAndDefensiveUI();
        }
    }

    #region 阵容界面的生物列表
    public static void GetAllMonsterData()
    {
        choiceType = MonsterType.None;
        // Sorted by current combat power, strongest first.
        OperateMonsterList = allMonsterList.OrderByDescending(data => GetFightingValue(data)).ToList();
    }

    public static void GetMonsterTypeData(MonsterType type)
    {
        choiceType = type;
        // The filter uses the type from the monster attributes table row for the creature's type
        // id.
        OperateMonsterList = allMonsterList.Where(data => (MonsterType)TableDataMgr.GetSingleMonsterAttributesData(data.objectdata.id).type == type)
            .OrderByDescending(data => GetFightingValue(data)).ToList();
    }
    #endregion

    #region 阵容
    private static PlunderLineUpData[] CurrentLineUp
    {
        // Any uiState other than PlunderBattleUI edits the defence line-up.
        get { return uiState == PlunderUIEnum.PlunderBattleUI ? battleLineUpList : defensiveLineUpList; }
    }

    private static BiologicalState CurrentState
    {
        get { return uiState == PlunderUIEnum.PlunderBattleUI ? BiologicalState.Battle : BiologicalState.Defensive; }
    }

    /// <summary>
    /// 当前编辑的阵容中第一个空位，没有时为-1
    /// </summary>
    public static int FindLineUpPostion()
    {
        // Example: [A, null, B, null, null] gives 1.
        return Array.IndexOf(CurrentLineUp, null);
    }

    /// <summary>
    /// 生物是否已在当前编辑的阵容中
    /// </summary>
    public static bool IsInCurrentLineUp(PlunderLineUpData data)
    {
        // Checks the flag rather than the array, so it depends on the flags matching what the
        // arrays hold.
        return (data.lineUpState & CurrentState) != 0;
    }

    /// <summary>
    /// 从当前编辑的阵容中撤下一只生物
    /// </summary>
    public static void CancelLineUp(PlunderLineUpData data)
    {
        // A creature not in the current line-up changes nothing and raises no event.
        int index = Array.IndexOf(CurrentLineUp, data);
        if (index < 0)
        {
            return;
        }
        CurrentLineUp[index] = null;
        // Clears only the current line-up's flag; a creature that is also in the other line-up
        // keeps that flag.
        data.lineUpState &= ~CurrentState;
        if (Event_RefreshBattleAndDefensiveUI != null)
        {
            Event_RefreshBattleAndDefensiveUI();
        }
    }

    /// <summary>
    /// 阵容编辑结束：阵容写成存储形式，有变化时发给服务器，刷新红点
    /// </summary>
    public static void RefreshLineUpList()
    {
        // Empty slots are skipped, so [A, null, B] and [A, B] produce the same list.
        List<MonsterData> battle = ToMonsterData(battleLineUpList);
        List<MonsterData> defensive = ToMonsterData(defensiveLineUpList);
        // Compares onlyIds in order: a reordering or a removal counts as a change, but a change of
        // name alone does not.
        if (!SameArmy(battle, battleServerData) || !SameArmy(defensive, defensiveServerData))
        {
            battleServerData = battle;
            defensiveServerData = defensive;
            Plunder_army_data army = new Plunder_army_data();
            // Add with a sequence appends every creature to the repeated field of this fresh
            // message.
            army.AttackArmy.Add(ToServerData(battleLineUpList));
            army.DefenseArmy.Add(ToServerData(defensiveLineUpList));
            // Power is summed from each creature's current self combat power.
            army.AttackPower = (uint)GetBattleLineUpFightingValue();
            army.DefenPower = (uint)GetLineUpFightingValue(defensiveLineUpList);
            NetMgr.CacheSend(NetAPIDef.eCTS_GAMESER_UPDATE_ARMY_INFO, army);
        }
        // Red dots are refreshed even when nothing was sent.
        if (Event_RedotRefresh != null)
        {
            Event_RedotRefresh();
        }
    }

    private static List<MonsterData> ToMonsterData(PlunderLineUpData[] lineUp)
    {
        return lineUp.Where(data => data != null)
            .Select(data => new MonsterData { onlyId = data.monsterOnlyId, typeId = data.objectdata.id, name = data.monsterName }).ToList();
    }

    private static IEnumerable<Monster_data> ToServerData(PlunderLineUpData[] lineUp)
    {
        return ToMonsterData(lineUp).Select(data => new Monster_data
        {
            Identity = new Monster_identity_data { OnlyId = (uint)data.onlyId, MonsterId = (uint)data.typeId },
            Name = data.name ?? string.Empty
        });
    }

    private static bool SameArmy(List<MonsterData> a, List<MonsterData> b)
    {
        // The counts must match as well; lists of different length are never equal.
        return a.Select(data => data.onlyId).SequenceEqual(b.Select(data => data.onlyId));
    }

    private static int GetMount(PlunderLineUpData[] lineUp)
    {
        return lineUp.Count(data => data != null);
    }

    /// <summary>
    /// 进攻阵容中的生物数量
    /// </summary>
    public static int GetCurrentBattleLineUpMount()
    {
        return GetMount(battleLineUpList);
    }

    /// <summary>
    /// 当前编辑的阵容中的生物数量
    /// </summary>
    public static int GetLineUpMount()
    {
        return GetMount(CurrentLineUp);
    }

    private static int GetFightingValue(PlunderLineUpData data)
    {
        return GlobalVariable.GetSelfMonsterCombatPowerMessage(data.objectdata.id).fightingValue;
    }

    private static int GetLineUpFightingValue(PlunderLineUpData[] lineUp)
    {
        // Empty slots add nothing, so an empty line-up gives 0.
        return lineUp.Where(data => data != null).Sum(data => GetFightingValue(data));
    }

    /// <summary>
    /// 进攻阵容的总战力
    /// </summary>
    public static int GetBattleLineUpFightingValue()
    {
        return GetLineUpFightingValue(battleLineUpList);
    }

    /// <summary>
    /// 当前编辑的阵容的总战力
    /// </summary>
    public static int GetLineUpAllFightingValue()
    {
        return GetLineUpFightingValue(CurrentLineUp);
    }
    #endregion
}
