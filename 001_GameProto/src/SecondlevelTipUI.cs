/*
 * Shows a short text tip; a second Show while the animation is live replaces the text and restarts
 * the same sequence instead of building a new one.
 */
using DG.Tweening;
using TMPro;
using UnityEngine;

public class SecondlevelTipUI : MonoBehaviour
{
    public TextMeshProUGUI text;
    /// <summary>
    /// 序列动画 
    /// </summary>
    private Sequence tweenSequence;

    public void Clear()
    {
        if (gameObject.activeSelf)
        {
            gameObject.SetActive(false);
            // Dropping the reference makes the next Show build a fresh sequence.
            tweenSequence = null;
        }
    }

    public void Show(string des)
    {
        text.text = des;
        if (tweenSequence != null)
        {
            tweenSequence.Restart(true);
        }
        else
        {
            ShowAnimation();
        }
    }

    //显示动画
    void ShowAnimation()
    {
        gameObject.SetActive(true);
        tweenSequence = AnimMgr.SecondLevelTipAnimation(text, () =>
        {
            gameObject.SetActive(false);
            tweenSequence = null;
        });
    }
}
