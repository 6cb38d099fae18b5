using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Content of the high-end area unlock panel: the camp's dragon power against what the area it was
/// opened for needs, and the unlock: with enough power the area opens, short of it the dragon power
/// tip shows the power needed.
/// </summary>
public class HighEndAreaUnlockInterface : MonoBehaviour
{
    public TextMeshProUGUI powerText;
    public Button unlockButton;
    public Button closeButton;

    private DragonPowerSlider slider;

    private void Awake()
    {
        unlockButton.onClick.AddListener(OnUnlockButtonClick);
        closeButton.onClick.AddListener(OnCloseButtonClick);
    }

    public void Init(DragonPowerSlider item)
    {
        slider = item;
        powerText.text = L10NMgr.GetText(23500002) + ": " + DragonPowerSlider.TotalDragonPower() + "/" + slider.area.data.dragonPower;
    }

    private void OnUnlockButtonClick()
    {
        if (DragonPowerSlider.TotalDragonPower() >= slider.area.data.dragonPower)
        {
            MapMgr.UnlockHighEndArea(slider.area.data.id);
            GetComponentInParent<UIBase>().Hide();
        }
        else
        {
            UIMgr.ShowUI("DragonPowerTipUI", slider.area.data.dragonPower);
        }
    }

    private void OnCloseButtonClick()
    {
        GetComponentInParent<UIBase>().Hide();
    }
}
