/// <summary>
/// Pairs an unlock flag and its MapUnlockData with a DragonPowerSlider.
/// </summary>
public class MapUnlcokCache
{
    public bool isUnlock;
    public MapUnlockData data;
    public DragonPowerSlider slider;
}
