/*
 * Notification settings panel: on Awake it sets its title from L10NMgr text 27800022 and makes the
 * close button play the centered Hide animation.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Universal.UIAnimation;

public class SettingNotificationInterface : MonoBehaviour
{
    public TextMeshProUGUI titleText;
    public Button closeButton;

    private void Awake()
    {
        titleText.text = L10NMgr.GetText(27800022);
        closeButton.onClick.AddListener(OnCloseButtonClick);
    }

    private void OnCloseButtonClick()
    {
        transform.PlayUIAnimation(UIAnimationEnum.Hide, UIAnimationDirEnum.Center);
    }

}
