/*
 * Serializable list of purification values per grid cell, each entry holding an x, a y and a
 * value.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class MapGridPurificationDataCache
{
    public List<PurificationData> purificationList = new List<PurificationData>();
}

[Serializable]
public class PurificationData
{
    public int x;
    public int y;
    public int value;
}
