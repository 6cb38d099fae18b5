/*
 * Merge contract: a settable MergeState, settable delete and reset-position lists, a special-ball
 * flag with a diamond cost, reset, checks, and grid-less or grid-targeted Merge overloads.
 */
using System.Collections.Generic;

public interface IMerge
{
    MergeState CurrentMergeState { get; set; }

    List<MapObject> DeleteList { get; set; }

    List<MapObject> ResetPosList { get; set; }

    void ResetMergeVariable();

    bool IsSpecialBall { get; }

    int SpecialNeedDiamondCount { get; set; }

    bool CheckFloatingObjCanMerge();

    bool CheckCanMerge(MapGrid grid);

    void Merge();

    void Merge(MapGrid grid);
}
