/*
 * Shows a localized two-line tip that hides itself. ShowTip fills in the texts the first time it
 * runs, resets the animated node to full size and starts a 2 s TimerMgr timer. When that timer
 * fires, or whenever the game state changes, the node scales to zero over 0.2 s.
 */
using TMPro;
using UnityEngine;
using DG.Tweening;

public class CompletelyDeadTip : MonoBehaviour
{

    public TextMeshProUGUI titleText;
    
    public TextMeshProUGUI desText;

    public Transform animTrans;

    private bool isInit = false;

    private int timeOnlyId;

    private void Awake()
    {
        GlobalVariable.Event_GameStateChange += EventGameStateChange;
    }

    private void OnDestroy()
    {
        GlobalVariable.Event_GameStateChange -= EventGameStateChange;
    }

    public void ShowTip()
    {
        if (!isInit)
        {
            titleText.text = L10NMgr.GetText(24000001);
            desText.text = L10NMgr.GetText(24000002);
            isInit = true;
        }

        // Closing the earlier timer means a repeated ShowTip keeps the tip up for a full 2 s from
        // the latest call.
        if (TimerMgr.IsTimerOpen(timeOnlyId))
        {
            TimerMgr.CloseOneTimer(timeOnlyId);
        }

        animTrans.DOKill();
        animTrans.localScale = Vector3.one;
        animTrans.DOScale(1f, 0.2f);

        timeOnlyId = TimerMgr.OpenOneTimerWithSecond(2f,Hide);
    }

    private void Hide(object param)
    {
        HideTip();
    }

    public void HideTip()
    {
        animTrans.DOKill();
        animTrans.DOScale(0f, 0.2f);
    }

    /// <summary>
    /// 游戏状态改变
    /// </summary>
    /// <param name="obj"></param>
    private void EventGameStateChange(GameState obj)
    {
        HideTip();
    }

}
