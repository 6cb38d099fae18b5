/*
 * Panel controller for the unlock view: OnShow plays the appear animation, InitData passes a
 * DragonPowerSlider to the view's Init, and OnHide does nothing.
 */
using DG.Tweening;
using UnityEngine;
using Universal.UIAnimation;
using UnityEngine.UI;
/// <summary>
/// 高级区域解锁界面
/// </summary>
public class High_EndAreaUICtrl : UIBase {

    public HighEndAreaUnlockInterface highEndAreaUnlockInterface;

    public override void OnCreate () {}

    public override void OnShow ()
    {
        highEndAreaUnlockInterface.transform.PlayUIAnimation(UIAnimationEnum.Appear);
    }
    public void InitData (DragonPowerSlider item)
    {
        highEndAreaUnlockInterface.Init(item);
    }
    public override void OnHide ()
    {
    }
}
