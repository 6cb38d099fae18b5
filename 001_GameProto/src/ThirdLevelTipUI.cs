/*
 * Shows an error tip through a canvas-group animation, restarting the running sequence on repeated
 * Show calls and rebuilding it after it finishes or is cleared.
 */
using DG.Tweening;
using TMPro;
using UnityEngine;

public class ThirdLevelTipUI : MonoBehaviour
{
    public CanvasGroup canvasGroup;
    public TextMeshProUGUI text;

    /// <summary>
    /// 序列动画
    /// </summary>
    private Sequence sequence;

    public void Clear()
    {
        if (gameObject.activeSelf)
        {
            gameObject.SetActive(false);
            sequence = null;
        }
    }

    public void Show(string des)
    {
        text.text = des;
        gameObject.SetActive(true);
        if (sequence != null)
        {
            sequence.Restart(true);
        }
        else
        {
            ShowAnimation();
        }
    }

    void ShowAnimation()
    {
        // The error sound plays only when a new sequence is built, not on a restart.
        SoundMgr.PlayError();
        gameObject.SetActive(true);
        sequence = AnimMgr.ThirdLevelTipAnimation(canvasGroup, () =>
        {
            gameObject.SetActive(false);
            sequence = null;
        });
    }
}
