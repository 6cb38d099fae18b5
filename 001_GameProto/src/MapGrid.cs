using UnityEngine;

/// <summary>
/// 地图格子: one cell of MapMgr.MapGrids. It holds its ground (Terrain), the object standing on it
/// (Entity, null when free), its state (locked, dead land, cured), its dead land row and how far it
/// has been purified, and the seal of a locked area (sealLock).
/// </summary>
public class MapGrid
{
    public Point point;

    /// <summary>地面, null where the map has no ground</summary>
    public GameObject Terrain;

    /// <summary>站在格子上的物体</summary>
    public MapObject Entity;

    /// <summary>植被 (grows on dead land and stays when it is cured)</summary>
    public Plant Vegetation;
    public int vegetationId;

    /// <summary>枯萎地的等级数据, null on cured land</summary>
    public DeadLandData deadLandData;

    /// <summary>当前净化值</summary>
    public int CurPurificationValue;

    /// <summary>封印区域的编号 (0 = none) and its mark</summary>
    public int sealLockId;
    public GameObject sealLock;

    MapGridState status;

    public MapGrid(Point point)
    {
        this.point = point;
    }

    public MapGridState Status
    {
        get { return status; }
    }

    /// <summary>
    /// Cured land keeps no dead land row; MapMgr.unlockAndCuredTerrainList follows.
    /// </summary>
    public void SetStatus(MapGridState state)
    {
        status = state;
        if (state == MapGridState.UnlockAndCured)
        {
            deadLandData = null;
            CurPurificationValue = 0;
            if (!MapMgr.unlockAndCuredTerrainList.Contains(this))
            {
                MapMgr.unlockAndCuredTerrainList.Add(this);
            }
        }
        else
        {
            MapMgr.unlockAndCuredTerrainList.Remove(this);
        }
    }

    /// <summary>
    /// 植被: its VegetationData row is VegetationId.
    /// </summary>
    public class Plant : MonoBehaviour
    {
        public int VegetationId;
    }
}
