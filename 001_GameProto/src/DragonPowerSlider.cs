using UnityEngine;

/// <summary>
/// Dragon power bar of a locked high-end area (MapUnlcokCache.slider).
/// </summary>
public class DragonPowerSlider : MonoBehaviour
{
}
