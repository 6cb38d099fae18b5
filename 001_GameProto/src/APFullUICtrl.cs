/*
 * Shows a modal telling the player their AP is full. The title, description, warning-prefixed tip
 * and button texts are set once when the UI is created. Each show plays the background's appear
 * animation and writes the player's current AP into the count text. The OK and close buttons both
 * just hide it.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Universal.UIAnimation;

public class APFullUICtrl : UIBase
{    
    public Transform backGround;

    public TextMeshProUGUI titleText;

    public Button closeButton;

    public TextMeshProUGUI describeText;

    public TextMeshProUGUI countText;

    public TextMeshProUGUI tipText;

    public Button okButton;

    public TextMeshProUGUI okText;

    public override void OnCreate()
    {
        titleText.text = L10NMgr.GetText(22300001);
        describeText.text = L10NMgr.GetText(22300002);
        tipText.text = ComUtil.Expression_Warning + L10NMgr.GetText(22300003);
        okText.text = L10NMgr.GetText(22300004);

        closeButton.onClick.AddListener(OnCloseButtonClick);
        okButton.onClick.AddListener(OnOkayButtonClick);
    }

    public override void OnShow()
    {
        backGround.PlayUIAnimation(Universal.UIAnimation.UIAnimationEnum.Appear);
        countText.text = PlayerModel.Data.CurrentAP.ToString();
    }


    private void OnOkayButtonClick()
    {
        this.Hide();
    }

    private void OnCloseButtonClick()
    {
        this.Hide();
    }

}
