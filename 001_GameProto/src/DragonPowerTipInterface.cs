using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Content of the dragon-power tip: the power it was opened with, and a close button.
/// </summary>
public class DragonPowerTipInterface : MonoBehaviour
{
    public TextMeshProUGUI powerText;
    public Button closeButton;

    private void Awake()
    {
        closeButton.onClick.AddListener(OnCloseButtonClick);
    }

    public void ShowTip(int dragonPower)
    {
        powerText.text = dragonPower.ToString();
    }

    private void OnCloseButtonClick()
    {
        GetComponentInParent<UIBase>().Hide();
    }
}
