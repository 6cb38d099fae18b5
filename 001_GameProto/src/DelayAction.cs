/*
 * Struct pairing an end timestamp with a plain action, or an action and its MapGrid.
 */
using System;

public struct DelayAction
{
    public long endTimeStamp;
    public Action action;
    public Action<MapGrid> param_action;
    public MapGrid grid;
}
