/*
 * Intro panel shown before renaming. Its localized title, warning and button texts are filled in
 * at creation, and each show replays the appear animation. Continue hides this panel and opens the
 * "ModifyNameUI" panel; close only hides it.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Universal.UIAnimation;

public class ModifyNameIntroduceUI : UIBase
{
    public Transform backGround;
    public TextMeshProUGUI titleText;
    public Button closeButton;

    public TextMeshProUGUI contentText;
    public Button continueButton;
    public TextMeshProUGUI continueText;

    public override void OnCreate()
    {
        base.OnCreate();
        titleText.text = L10NMgr.GetText(27700001);
        continueText.text = L10NMgr.GetText(27700003);
        // The warning symbol from ComUtil comes before the localized body text, separated by a
        // space.
        contentText.text = ComUtil.Expression_Warning_1+ " " + L10NMgr.GetText(27700002);

        closeButton.onClick.AddListener(OnCloseButtonClick);
        continueButton.onClick.AddListener(OnContinueButtonClick);

    }

    public override void OnShow()
    {
        TransformExpansion.PlayUIAnimation(backGround, UIAnimationEnum.Appear);
    }
    void OnContinueButtonClick()
    {
        Hide();
        UIMgr.ShowUI("ModifyNameUI");
    }
    void OnCloseButtonClick()
    {
        Hide();
    }
}
