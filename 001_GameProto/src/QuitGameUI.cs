/*
 * Localized confirmation dialog: yes quits the application and hides the dialog, no only hides it.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;

public class QuitGameUI : UIBase
{
    public TextMeshProUGUI title;
    public TextMeshProUGUI content;
    public Button yesButton;
    public Button noButton;
    public TextMeshProUGUI yesText;
    public TextMeshProUGUI noText;

    public override void OnCreate()
    {
        yesButton.onClick.AddListener(YesButtonOnClick);
        noButton.onClick.AddListener(NoButtonOnClick);

        title.text = L10NMgr.GetText(30600001);
        content.text = L10NMgr.GetText(30600002);
        yesText.text = L10NMgr.GetText(30600003);
        noText.text = L10NMgr.GetText(30600004);
    }

    public void YesButtonOnClick()
    {
        // Application.Quit has no effect in the Unity editor, so there the dialog simply hides.
        Application.Quit();

        Hide();
    }

    public void NoButtonOnClick()
    {
        Hide();
    }
}
