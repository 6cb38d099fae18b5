using UnityEngine;

/// <summary>
/// Dragon power bar of a locked high-end area (MapUnlcokCache.slider), on the map over the area; the
/// area's unlock screen (High_EndAreaUI) is opened for it.
/// </summary>
public class DragonPowerSlider : MonoBehaviour
{
    public MapUnlcokCache area;

    /// <summary>
    /// The camp's dragon power: the sum of its monsters'.
    /// </summary>
    public static int TotalDragonPower()
    {
        int total = 0;
        foreach (MapObject monster in MapMgr.GetAllMonster())
        {
            total += monster.DragonPower;
        }
        return total;
    }
}
