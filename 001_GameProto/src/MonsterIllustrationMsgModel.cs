/*
 * Static state shared by a monster list screen. InitData takes a snapshot of every monster that is
 * not in MergeAnimation into allMapObject. It then rebuilds currentOperatingMonsterList through
 * the type filter (GetAllMonsterData or GetMonsterTypeData) and sorts it with StartSort. When
 * ShowMerge is on, the view is cut down to monsters with a merge group of 3 or more. A merge group
 * is the target plus monsters in the current view with the same BasicData.id, returned as 3 or 5
 * members. Every sort replaces the list object, and the sort direction flips on each call unless
 * the caller asks it not to.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class MonsterIllustrationMsgModel
{
    /// <summary>
    /// StartSort assigns a new list here, so any reference taken before a sort no longer matches
    /// the view.
    /// </summary>
    public static List<MapObject> currentOperatingMonsterList = new List<MapObject>();
    private static List<MapObject> allMapObject = new List<MapObject>();
    public static MonsterllustrationItemSortEnum currentSelectSortType = MonsterllustrationItemSortEnum.Level;
    public static MonsterType currentSelectmonsterType = MonsterType.None;
    /// <summary>
    /// Summed over the type-filtered view before the merge filter. Monsters that FilterCanMerge
    /// removes still count.
    /// </summary>
    public static int allDragonPower = 0;
    private static bool showMerge = false;
    /// <summary>
    /// true sorts ascending, false descending. Trace of InitData: it sets true, GetAllMonsterData's
    /// StartSort flips it to false, then InitData's own StartSort flips it back to true. The result
    /// is ascending.
    /// </summary>
    private static bool OrderDer = false;

    public static List<MapObject> AllMapObject
    {
        get { return allMapObject; }
        set { allMapObject = value; }
    }

    /// <summary>
    /// Each read goes through GetMergeMount, which runs InitData and so rebuilds, re-filters and
    /// re-sorts the shared lists.
    /// </summary>
    public static int CanMergeMonsterMount
    {
        get { return GetMergeMount(); }
    }

    /// <summary>
    /// The first read with no saved key writes 0 and returns false. After that it reads the
    /// saved value into the in-memory field and returns it.
    /// </summary>
    public static bool ShowMerge
    {
        get
        {
            if (!PlayerPrefs.HasKey("ShowMerge"))
            {
                PlayerPrefs.SetInt("ShowMerge", 0);
                showMerge = false;
                return false;
            }
            showMerge = PlayerPrefs.GetInt("ShowMerge", 0) == 1;
            return showMerge;
        }
        set
        {
            showMerge = value;
            if (showMerge)
                PlayerPrefs.SetInt("ShowMerge", 1);
            else
                PlayerPrefs.SetInt("ShowMerge", 0);
        }
    }

    /// <summary>
    /// For each monster in allMapObject, counts whether at least two other monsters share its id
    /// while it can merge. Every member of a group is counted, so ids A, A, A, B give 3, not 1. The
    /// result ignores the type and ShowMerge filters.
    /// </summary>
    public static int GetMergeMount()
    {
        var mergeCount = 0;
        var mountCount = 0;
        InitData(MapMgr.GetAllMonster());
        for (int i = 0; i < allMapObject.Count; i++)
        {
            var targerMonster = allMapObject[i];
            // Starts at 1 because the target itself counts toward the 3.
            mountCount = 1;
            for (int j = 0; j < allMapObject.Count; j++)
            {
                if (targerMonster != allMapObject[j]
                    && targerMonster.BasicData.id == allMapObject[j].BasicData.id
                    && targerMonster.BasicData.canMerge)
                {
                    mountCount++;
                    if (mountCount >= 3)
                    {
                        mergeCount++;
                        break;
                    }
                }
            }
        }
        return mergeCount;
    }

    /// <summary>
    /// 刷新一下所有的操作数据。
    /// </summary>
    /// <param name="allMonster"></param>
    public static void InitData(List<MapObject> allMonster)
    {
        // Monsters already in MergeAnimation are left out of the snapshot and of the power total.
        allMapObject.Clear();
        OrderDer = true;
        allDragonPower = 0;
        for (int i = 0; i < allMonster.Count; i++)
        {
            if (allMonster[i].CurrentMergeState != MergeState.MergeAnimation)
            {
                allMapObject.Add(allMonster[i]);
                allDragonPower += allMonster[i].DragonPower;
            }
        }
        if (currentSelectmonsterType == MonsterType.None)
        {
            GetAllMonsterData();
        }
        else
        {
            GetMonsterTypeData(currentSelectmonsterType);
        }
        StartSort(currentSelectSortType);
    }

    /// <summary>
    /// 可以开始合成时调用。
    /// </summary>
    /// <param name="mergeMonsterList"></param>
    public static void StartMergeMonster(List<MapObject> mergeMonsterList)
    {
        // The list must be non-empty, such as one returned by GetOneMonsterMergeList; index 0
        // below throws on an empty list. Every member is switched to MergeAnimationStatus before
        // the first member's Merge receives the whole list.
        foreach (var mapObject in mergeMonsterList)
        {
            mapObject.SwitchStatus(StatusName.MergeAnimationStatus);
        }
        mergeMonsterList[0].Merge(mergeMonsterList);
    }

    /// <summary>
    /// 一个怪物的按钮点击时调用。
    /// （因为是筛选出来的Monster再去获得相应的合成列表，所以无法做到任何一个Monster点合成都
    /// 是能筛选出合成列表。按钮必须是本合成列表中的怪物才是可点的（暂时是全部可以点因为程
    /// 序内部做了合成列表数量判断））
    /// </summary>
    /// <param name="tagertMapObject"></param>
    public static List<MapObject> GetOneMonsterMergeList(MapObject tagertMapObject)
    {
        // Searches the current filtered view, not allMapObject, so type and merge filters change
        // the result. Only the target's canMerge is checked.
        List<MapObject> mergeMonsterList = new List<MapObject>();
        if (!tagertMapObject.BasicData.canMerge)
            return new List<MapObject>();
        mergeMonsterList.Add(tagertMapObject);
        for (int i = 0; i < currentOperatingMonsterList.Count; i++)
        {
            if (tagertMapObject != currentOperatingMonsterList[i]
                && tagertMapObject.BasicData.id == currentOperatingMonsterList[i].BasicData.id)
            {
                // The check comes before the add, so the list stops at 5. For example, a target
                // with 6 same-id monsters returns the target plus the first 4 in view order.
                if (mergeMonsterList.Count == 5)
                {
                    return mergeMonsterList;
                }
                mergeMonsterList.Add(currentOperatingMonsterList[i]);
            }
        }
        // Results of 3 and 5 are kept. A result of 4 drops its last entry to become 3, and fewer
        // than 3 gives an empty list.
        if (mergeMonsterList.Count >= 3)
        {
            if (mergeMonsterList.Count == 4)
            {
                mergeMonsterList.RemoveAt(3);
            }
            return mergeMonsterList;
        }
        else return new List<MapObject>();
    }

    /// <summary>
    /// 找到可以合成的第一只怪物。
    /// </summary>
    /// <returns></returns>
    public static int GetOneMonsterCanMergeIndex()
    {
        // Returns an index into currentOperatingMonsterList, or -1 when nothing in the view can
        // merge.
        for (int i = 0; i < currentOperatingMonsterList.Count; i++)
        {
            if (GetOneMonsterMergeList(currentOperatingMonsterList[i]).Count >= 3)
            {
                return i;
            }
        }
        return -1;
    }

    /// <summary>
    /// 调用此方法更换操作列表里的怪物排列方式。
    /// </summary>
    /// <param name="sortType"></param>
    public static void StartSort(MonsterllustrationItemSortEnum sortType, bool isChangeOrderDer = true)
    {
        // Sorts by Id first, then by the chosen key. LINQ OrderBy is stable, so monsters with
        // equal keys keep their Id order. The descending Power case breaks ties on Id % 100
        // instead of the full Id.
        currentSelectSortType = sortType;
        if (isChangeOrderDer)
        {
            // With the default argument, every call reverses the direction, so two calls with the
            // same type restore the first order. Pass false to keep the direction.
            OrderDer = !OrderDer;
        }
        switch (sortType)
        {
            case MonsterllustrationItemSortEnum.Power:
                if (OrderDer)
                {
                    currentOperatingMonsterList = currentOperatingMonsterList.OrderBy(u => u.Id).ToList();
                    currentOperatingMonsterList = currentOperatingMonsterList.OrderBy(u => u.FightingValue).ToList();
                }
                else
                {
                    currentOperatingMonsterList = currentOperatingMonsterList.OrderByDescending(u => u.Id % 100).ToList();
                    currentOperatingMonsterList = currentOperatingMonsterList.OrderByDescending(u => u.FightingValue).ToList();
                }
                break;
            case MonsterllustrationItemSortEnum.MonsterPower:
                if (OrderDer)
                {
                    currentOperatingMonsterList = currentOperatingMonsterList.OrderBy(u => u.Id).ToList();
                    currentOperatingMonsterList = currentOperatingMonsterList.OrderBy(u => u.DragonPower).ToList();
                }
                else
                {
                    currentOperatingMonsterList = currentOperatingMonsterList.OrderByDescending(u => u.Id).ToList();
                    currentOperatingMonsterList = currentOperatingMonsterList.OrderByDescending(u => u.DragonPower).ToList();
                }
                break;
            case MonsterllustrationItemSortEnum.Rarity:
                if (OrderDer)
                {
                    currentOperatingMonsterList = currentOperatingMonsterList.OrderBy(u => u.Id).ToList();
                    currentOperatingMonsterList = currentOperatingMonsterList.OrderBy(u => u.BasicData.rarity).ToList();
                }
                else
                {
                    currentOperatingMonsterList = currentOperatingMonsterList.OrderByDescending(u => u.Id).ToList();
                    currentOperatingMonsterList = currentOperatingMonsterList.OrderByDescending(u => u.BasicData.rarity).ToList();
                }
                break;
            case MonsterllustrationItemSortEnum.Level:
                if (OrderDer)
                {
                    currentOperatingMonsterList = currentOperatingMonsterList.OrderBy(u => u.Id).ToList();
                    currentOperatingMonsterList = currentOperatingMonsterList.OrderBy(u => u.BasicData.level).ToList();
                }
                else
                {
                    currentOperatingMonsterList = currentOperatingMonsterList.OrderByDescending(u => u.Id).ToList();
                    currentOperatingMonsterList = currentOperatingMonsterList.OrderByDescending(u => u.BasicData.level).ToList();
                }
                break;
            // An unmatched sort type leaves the list object unchanged.
            default:
                break;
        }
    }

    /// <summary>
    /// 按类型过滤。
    /// </summary>
    /// <param name="type"></param>
    public static void GetMonsterTypeData(MonsterType type, bool isChangeOrderDer = true)
    {
        // Rebuilds the view from allMapObject by MonsterEnumType, using the same list object, then
        // sorts. The sort replaces that object.
        currentSelectmonsterType = type;
        currentOperatingMonsterList.Clear();
        allDragonPower = 0;
        for (int i = 0; i < allMapObject.Count; i++)
        {
            if (type == allMapObject[i].MonsterEnumType)
            {
                currentOperatingMonsterList.Add(allMapObject[i]);
                allDragonPower += allMapObject[i].DragonPower;
            }
        }
        // The ShowMerge getter reads PlayerPrefs on every call.
        if (ShowMerge)
            FilterCanMerge();
        StartSort(currentSelectSortType, isChangeOrderDer);
    }

    /// <summary>
    /// 把所有怪物显示在界面中。
    /// </summary>
    public static void GetAllMonsterData(bool isChangeOrderDer = true)
    {
        // Resets the type to None, so a later InitData keeps showing every type.
        currentSelectmonsterType = MonsterType.None;
        currentOperatingMonsterList.Clear();
        allDragonPower = 0;
        for (int i = 0; i < allMapObject.Count; i++)
        {
            currentOperatingMonsterList.Add(allMapObject[i]);
            allDragonPower += allMapObject[i].DragonPower;
        }
        if (ShowMerge)
            FilterCanMerge();
        StartSort(currentSelectSortType, isChangeOrderDer);
    }

    /// <summary>
    /// Removes monsters whose merge group in the current view has fewer than 3 members. i is
    /// decremented after RemoveAt so the element that shifts into slot i is not skipped.
    /// </summary>
    public static void FilterCanMerge()
    {
        for (int i = 0; i < currentOperatingMonsterList.Count; i++)
        {
            if (GetOneMonsterMergeList(currentOperatingMonsterList[i]).Count<3)
            {
                currentOperatingMonsterList.RemoveAt(i);
                i--;
            }
        }
    }
}
