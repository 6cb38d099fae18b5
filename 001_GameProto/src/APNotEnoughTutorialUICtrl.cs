/*
 * Shows a tutorial modal saying AP has run out. Its localized title, content, recovery and
 * next-step texts are filled once at creation. Showing plays the background's appear animation and
 * hiding plays its hide animation, and the confirm and close buttons both just hide it.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Universal.UIAnimation;

public class APNotEnoughTutorialUICtrl : UIBase
{
    public Transform backGround;
    public Button closeButton;
    public TextMeshProUGUI titleText;
    public TextMeshProUGUI contentText;
    public TextMeshProUGUI recoverText;
    public TextMeshProUGUI nextText;
    public Button confirmButton;
    public TextMeshProUGUI confirmText;

    public override void OnCreate()
    {
        closeButton.onClick.AddListener(OnCloseButtonClick);
        confirmButton.onClick.AddListener(OnConfirmButtonClick);

        titleText.text = L10NMgr.GetText(30300064);
        // The warning icon and a space lead the message, and the AP icon fills the first
        // placeholder of the localized template.
        contentText.text = ComUtil.Expression_Warning + ComUtil.Text_Space + string.Format(L10NMgr.GetText(30300065), ComUtil.Expression_AP);
        recoverText.text = L10NMgr.GetText(30300112);
        nextText.text = L10NMgr.GetText(30300113);
        confirmText.text = L10NMgr.GetText(30300066);
    }

    private void OnConfirmButtonClick()
    {
        this.Hide();
    }
    
    private void OnCloseButtonClick()
    {
        this.Hide();
    }

    public override void OnShow()
    {
        backGround.PlayUIAnimation(Universal.UIAnimation.UIAnimationEnum.Appear);
    }

    public override void OnHide()
    {
        backGround.PlayUIAnimation(Universal.UIAnimation.UIAnimationEnum.Hide);
    }
}
