using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A progress bar: foreground's fill amount shows Value (0 to 1). Setting Value moves the bar
/// there over totalTime times the distance (animationTime); SetValueWithOutAnimation jumps.
/// </summary>
public class APSlider : MonoBehaviour
{
    public Image foreground;

    /// <summary>
    /// Seconds the bar takes to move from empty to full.
    /// </summary>
    public float totalTime = 1f;

    /// <summary>
    /// Seconds of the move the last Value set started.
    /// </summary>
    [HideInInspector]
    public float animationTime;

    private float value;

    private float shownValue;

    private Tweener tweener;

    public float Value
    {
        get { return value; }
        set
        {
            KillTween();
            this.value = value;
            float target = Mathf.Clamp01(value);
            animationTime = totalTime * Mathf.Abs(target - shownValue);
            tweener = DOTween.To(() => shownValue, Show, target, animationTime).SetEase(Ease.Linear);
        }
    }

    public void SetValueWithOutAnimation(float value)
    {
        KillTween();
        this.value = value;
        Show(Mathf.Clamp01(value));
    }

    private void Show(float fill)
    {
        shownValue = fill;
        if (foreground != null)
        {
            foreground.fillAmount = fill;
        }
    }

    private void KillTween()
    {
        if (tweener != null)
        {
            tweener.Kill();
            tweener = null;
        }
    }
}
