/*
 * A floating text tip drawn from MapMgr.mapObjectTipPool. SetTextString moves it under the shared
 * tip parent, sets its text and fades it out over 2 s, then the tip returns itself to the pool.
 */
using DG.Tweening;
using UnityEngine;

public class MapObjectTip : MonoBehaviour {

    /// <summary>
    /// CanvasGroup组件
    /// </summary>
    public CanvasGroup canvasGroup;

    /// <summary>
    /// 文本组件
    /// </summary>
    public TMPro.TextMeshProUGUI tipText;

    public void SetTextString(string str, Vector3 postion)
    {
        transform.SetParent(CommonObjectMgr.MapObjectTipParent);

        transform.localScale = Vector3.one;

        transform.position = postion;

        tipText.text = str;

        // Alpha has to be reset because the previous fade left a recycled instance fully
        // transparent.
        canvasGroup.alpha = 1f;
        canvasGroup.DOFade(0f, 2f).OnComplete(() =>
        {
            //回收到对象池
            MapMgr.mapObjectTipPool.RecycleInstance(this);
        });
    }
}
