using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Universal.UIAnimation;

/// <summary>
/// Action-point notice panel. Both buttons only close it, and param1 is ignored.
/// </summary>
public class APEnoughUICtrl : UIBase
{
    public Transform backGround;

    public Button startButton;

    public Button closeButton;

    public TextMeshProUGUI startText;
    public TextMeshProUGUI titleText;
    public TextMeshProUGUI describeText;
   
    public override void OnCreate()
    {
        startButton.onClick.AddListener(OnStartButtonClick);
        closeButton.onClick.AddListener(OnCloseButtonClick);
    }

    private void OnCloseButtonClick()
    {
        this.Hide();
    }
    
    private void OnStartButtonClick()
    {
        this.Hide();               
    }

    public override void OnShow(object param1)
    {
        backGround.PlayUIAnimation(Universal.UIAnimation.UIAnimationEnum.Appear);
    }
}
