/*
 * Static helpers for the merge system: shared tween timings and easing, two mode flags that apply
 * only in the main scene, and checks that decide whether objects match and whether the grids under
 * a dragged object can take part in a merge. Match checks combine type, level and the merge-event
 * table, where the table decides which ids can merge. Area checks scan grid lists for locked or
 * uncured cells, undraggable or animating entities, and attacked entities. Score and combo helpers
 * send merge experience to the player data and show combo counts.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;

/// <summary>
/// 合成公共类， 提供相关算法
/// </summary>
public static class MergeMgr
{
    public const float MOVE_OFFSET = 0.3f;

    public const float FLOATING_MERGE_DISTANCE = 1.2f;
    public const int MERGE_NEED_COUNT = 3;
    public const float IN_SITU_MOVE_TIME = 0.5f, //原地合成时间
                        MERGE_MOVE_TIME = 0.5f, //合成动画时间
                        GENERATE_MOVE_TIME = 0.2f, //生成合成物的飞行时间
                        BACK_ORIPOS_TIME = 0.2f;

    public const Ease MOVE_EASE = Ease.OutCubic;
    public const float MOVE_RATE = 0.4f, SCALE_RATE = 1.2f;
    static bool isOverlappingMerge;

    /// <summary>
    /// 当前场景
    /// </summary>
    public static GameState SceneName
    {
        // Read from GlobalVariable on every access, so the mode getters below always follow the
        // current game state.
        get { return GlobalVariable.GameState; }
    }

    /// <summary>
    /// 是否是叠加合成
    /// </summary>
    public static bool IsOverlappingMerge
    {
        get
        {
            // Outside the main scene, overlapping merge is always off, whatever value was stored.
            if (SceneName != GameState.MainSceneMode)
            {
                return false;
            }
            return isOverlappingMerge;
        }

        set
        {
            isOverlappingMerge = value;
        }
    }

    static bool isContinuousMerge = true;

    /// <summary>
    /// 是否是连续合成
    /// </summary>
    public static bool IsContinuousMerge
    {
        get
        {

            // Outside the main scene, continuous merge is always on; the stored flag only matters
            // in the main scene.
            if (SceneName != GameState.MainSceneMode)
            {
                return true;
            }
            return isContinuousMerge;
        }
        set
        {
            isContinuousMerge = value;
        }
    }

    public static bool IsFirstClassDragonEgg(int id)
    {
        // Integer arithmetic on the id: 50012 gives 50012 % 10 = 2 and 50012 / 10000 = 5, so it is
        // true; 500012 / 10000 = 50, so it is false.
        return id % 10 == 2 && id / 10000 == 5;
    }

    ///检查区域内是否存在对应物体
    public static bool IsExistSameTypeObject(List<MapGrid> grids, MapObject selectObj)
    {
        bool isExist = false;
        // Scans every grid with no early exit and skips null grids; true if any entity matches the
        // selected object.
        for (int i = 0; i < grids.Count; i++)
        {
            if (grids[i] != null)
            {
                if (IsObjectTypeEqual(grids[i].Entity, selectObj))
                {
                    isExist = true;
                }
            }
        }
        return isExist;
    }

    //检查两个物体的类型是否相等
    public static bool IsObjectTypeEqual(MapObject ori, MapObject tar)
    {
        if (ori == null)
        {
            return false;
        }

        // The same instance never counts as a match, so a selected object lying inside the scanned
        // area does not match itself.
        if (ori == tar)
        {
            return false;
        }

        // The merge table is looked up by the target's id, with the other object's id as the
        // candidate.
        if (ori.ObjectType == tar.ObjectType
            && ori.Level == tar.Level
            && CanMerge(tar.Id, ori.Id))
        {
            return true;
        }

        return false;
    }


    public static bool IsLevelMax(int id)
    {
        // An id with no merge-event entry has nothing to merge into, so it counts as max level.
        MergeEventData data = TableDataMgr.GetSingleMergeEventData(id);
        return data == null;
    }

    /// <summary>
    /// 覆盖区域中是否含有未治愈的格子
    /// </summary>
    /// <param name="grids"></param>
    /// <returns></returns>
    public static bool IsCoverAreaHaveUnCuredGrid(List<MapGrid> grids)
    {
        bool rst = false;
        for (int i = 0; i < grids.Count; i++)
        {
            // A grid that is not fully cured counts against the area when it is empty, or when the
            // entity on it has some uncured grid in its own full area.
            if (grids[i].Status != MapGridState.UnlockAndCured)
            {
                if (grids[i].Entity != null)
                {
                    if (!IsCoverAreaAllCured(grids[i].Entity))
                    {
                        rst = true;
                    }
                }
                else
                {
                    rst = true;
                }
            }
        }
        return rst;
    }


    public static bool IsCoverAreaHaveUnDragObj(List<MapGrid> grids)
    {
        bool rst = false;
        for (int i = 0; i < grids.Count; i++)
        {
            if (grids[i].Entity != null && !grids[i].Entity.BasicData.canDrag)
            {
                rst = true;
            }
        }
        return rst;
    }

    public static bool IsCoverAreaHaveMergeObj(List<MapGrid> grids)
    {
        bool rst = false;
        for (int i = 0; i < grids.Count; i++)
        {
            if (grids[i].Entity != null && grids[i].Entity.CurrentMergeState == MergeState.MergeAnimation)
            {
                rst = true;
            }
        }
        return rst;
    }

    /// <summary>
    /// Combines the checks above: the area is invalid if any entity is undraggable, mid merge
    /// animation, being attacked or an attack target, or if an uncured grid fails the rule used in
    /// IsCoverAreaHaveUnCuredGrid.
    /// </summary>
    public static bool CoverAreaNotValid(List<MapGrid> grids)
    {
        bool rst = false;
        for (int i = 0; i < grids.Count; i++)
        {
            if (grids[i].Entity != null)
            {
                if (!grids[i].Entity.BasicData.canDrag)
                {
                    rst = true;
                }
                if (grids[i].Entity.CurrentMergeState == MergeState.MergeAnimation)
                {
                    rst = true;
                }
                if (grids[i].Entity.CurrentItemStatus == ItemStatus.BeAttacking || grids[i].Entity.CurrentItemStatus == ItemStatus.AttackTarget)
                {
                    rst = true;
                }
            }
            if (grids[i].Status != MapGridState.UnlockAndCured)
            {
                if (grids[i].Entity != null)
                {
                    if (!IsCoverAreaAllCured(grids[i].Entity))
                    {
                        rst = true;
                    }
                }
                else
                {
                    rst = true;
                }
            }
        }
        return rst;
    }

    public static void AddScore(int value)
    {
        PlayerModel.ChangePlayerDataSendServer(GameProto.MATERIAL_TYPE.MaterialExp, GameProto.AFFECT_MATERIAL_TYPE.EcmtSynthesisThings, value);
    }

    public static void ShowContinuousMergeCount(int count, Point point)
    {
        // A count of 1 is a single merge and shows nothing; combo balls start from 2.
        if (count > 1)
        {
            BatterballMgr.AddBatterBall(count, point);
        }
    }

    public static bool IsCoverAreaAllCured(MapObject obj)
    {
        // The object's area is rebuilt from its first static grid, so StaticMapGridList must hold
        // at least one grid.
        List<MapGrid> grids = MapMgr.Instance.GetMapGridDatas(obj.StaticMapGridList[0].point, obj.Area);
        for (int i = 0; i < grids.Count; i++)
        {
            if (grids[i].Status != MapGridState.UnlockAndCured)
            {
                return false;
            }
        }
        return true;
    }

    public static bool CanMerge(int entityID, int checkID)
    {
        MergeEventData mergeData = TableDataMgr.GetSingleMergeEventData(entityID);

        // Equal ids can always merge, even with no table entry. Otherwise checkID must appear in
        // entityID's mergeList: a list of {102, 103} with checkID 103 gives true.
        if (entityID != checkID)
        {
            bool rst = false;
            if (mergeData != null && mergeData.mergeList != null && mergeData.mergeList.Length > 0)
            {
                for (int i = 0; i < mergeData.mergeList.Length; i++)
                {
                    if (checkID == mergeData.mergeList[i])
                    {
                        rst = true;
                    }
                }
            }
            return rst;
        }
        return true;
    }
}
