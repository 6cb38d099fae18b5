using UnityEngine;

/// <summary>
/// Content of the high-end area unlock panel: the dragon-power bar of the area it was opened for.
/// </summary>
public class HighEndAreaUnlockInterface : MonoBehaviour
{
    private DragonPowerSlider slider;

    public void Init(DragonPowerSlider item)
    {
        slider = item;
    }
}
