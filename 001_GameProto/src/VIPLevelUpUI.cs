/*
 * Plays a timed VIP level-up popup. On show it animates the panel in, prints the new VIP level and
 * hides the level-up animation. Timers then enable that animation at 1 s, play the upgrade sound
 * at 1.3 s, and at 4 s run the hide animation, after which Hide closes the UI. Showing also
 * requests the mail list from the server.
 */
using UnityEngine;
using Universal.UIAnimation;
using TMPro;

public class VIPLevelUpUI : UIBase
{
    public Transform panel;
    public Animator vipLevelUpAnimator;
    public TextMeshProUGUI vipText;
    public TextMeshProUGUI vipMountText;
    
    public override void OnCreate()
    {
    }

    public override void OnShow()
    {
        panel.PlayUIAnimation(UIAnimationEnum.Appear);
        vipMountText.text = PlayerModel.Data.VipLevel.ToString() ;
        vipLevelUpAnimator.gameObject.SetActive(false);
        TimerMgr.OpenOneTimerWithSecond(1.3f, (callback) =>
        {
            SoundMgr.PlayVipUpgrade();
        });
        TimerMgr.OpenOneTimerWithSecond(1, TimerWaitOver);
        TimerMgr.OpenOneTimerWithSecond(4, TimerOver); 
        AnnouncementsAndMailUIModel.RequestMailLisForServer();
    }

    void TimerOver(object callbackObj)
    {
        panel.PlayUIAnimation(UIAnimationEnum.Hide).SetScaleIntervalValue(1f, 1f).OnUIComplete(() =>
        {
            Hide();
        });
    }

    void TimerWaitOver(object callbackObj)
    {
        vipLevelUpAnimator.gameObject.SetActive(true);
    }

    public override void OnHide()
    {

    }
}
