using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Universal.UIAnimation;

/// <summary>
/// Help window of the shield shop: what a shield does, with a close button.
/// </summary>
public class DescriptionWindowUICtrl : UIBase
{
    public Transform backGround;
    public TextMeshProUGUI titleText;
    public TextMeshProUGUI contentText;
    public Button closeButton;

    public override void OnCreate()
    {
        titleText.text = L10NMgr.GetText(29800001);
        contentText.text = L10NMgr.GetText(29800002);
        closeButton.onClick.AddListener(OnCloseButtonClick);
    }

    public override void OnShow()
    {
        backGround.PlayUIAnimation(UIAnimationEnum.Appear);
    }

    private void OnCloseButtonClick()
    {
        Hide();
    }
}
