/*
 * A panel that plays the appear animation on its tip view and passes the show parameter, which
 * must be a boxed int, to ShowTip.
 */
using DG.Tweening;
using UnityEngine;
using Universal.UIAnimation;
using UnityEngine.UI;

public class DragonPowerTipUICtrl : UIBase {

    public DragonPowerTipInterface dragonPowerTipInterface;
    
    public override void OnCreate () {}

    public override void OnShow (object param1)
    {
        dragonPowerTipInterface.transform.PlayUIAnimation(UIAnimationEnum.Appear);
        dragonPowerTipInterface.ShowTip((int)param1);
    }

    public override void OnHide ()
    {
        base.OnHide();
    }

}
