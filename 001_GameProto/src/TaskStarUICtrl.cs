/*
 * Shows a popup with the player's task star total. On creation it starts the ray rotation
 * animation, sets the fixed title and confirm texts, and hooks both buttons to Hide. Each time it
 * is shown it plays the appear animation and fills the description from the current and total task
 * star counts in PlayerModel.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using Universal.UIAnimation;
using TMPro;

/// <summary>
/// <功能>任务之星获取界面</功能>
/// </summary>
public class TaskStarUICtrl : UIBase
{
    public Transform backGround;
    public TextMeshProUGUI titleText;
    public TextMeshProUGUI describeText;
    public Button closeButton;
    public Button confirmButton;
    public TextMeshProUGUI confirmText;

    public Transform light1;
    public Transform light2;
    public Transform light3;
    public Transform iconTrans;
    public ParticleSystem particle;

    public override void OnCreate()
    {
        AnimMgr.PlayRayRotationAnimation(light1, light2, light3, iconTrans, particle,
            "TaskStarUI");

        ///设置文本
        titleText.text = L10NMgr.GetText(27300001);
        confirmText.text = L10NMgr.GetText(27300003);

        //绑定按钮点击
        closeButton.onClick.AddListener(OnCloseButtonClick);
        confirmButton.onClick.AddListener(OnConfirmButtonClick);
    }

    public override void OnShow()
    {
        TransformExpansion.PlayUIAnimation(backGround, UIAnimationEnum.Appear);
        describeText.text = string.Format(L10NMgr.GetText(27300002),
            PlayerModel.Data.TaskStar, PlayerModel.TotalTaskStar);
    }


    private void OnConfirmButtonClick()
    {
        Hide();
    }
    private void OnCloseButtonClick()
    {
        Hide();
    }
}
