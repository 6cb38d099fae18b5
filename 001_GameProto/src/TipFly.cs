/*
 * Animates one pooled icon flying across the tip canvas from a start point to a target, optionally
 * as a scattered diamond. SetData picks the sprite, then MoveToTagert builds a DOTween sequence: a
 * hidden wait, an optional burst, a curved flight while shrinking, a fade, and recycling through
 * TipFlyMgr. IsGem must be set before SetData and the animation, since both read it.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 飞道具图片
/// </summary>
public class TipFly : MonoBehaviour
{
    public const float GEM_FLY_MIN_COUNT = 6;
    public const float GEM_FLY_MAX_COUNT = 129;
    public const float GEM_FLY_MIN_BURST_DISTANCE = 100f;
    public const float GEM_FLY_MAX_BURST_DISTANCE = 300f;
    public Action<TipFly> Event_AnimationOver;

    public RectTransform rectTrans;
    public CanvasGroup group;
    public Image image;

    private TipFlyMessage data;
    /// <summary>
    /// 是否是钻石
    /// </summary>
    private bool isGem = false;

    /// <summary>
    /// 动画
    /// </summary>
    private Tween tweenAnimation;

    private bool delayForSamePoint = true;

    #region Bool

    /// <summary>
    /// 获取数据
    /// </summary>
    public TipFlyMessage Data
    {
        get { return data; }
    }

    public bool IsGem
    {
        get { return isGem; }
        set { isGem = value; }
    }

    public bool DelayForSamePoint
    {
        get { return delayForSamePoint; }
        set { delayForSamePoint = value; }
    }
    #endregion

    #region Method

    /// <summary>
    /// Gems pick one of three sprites (integer Random.Range excludes 4) and a random 0.9 to 1.1
    /// scale; other icons use iconName at scale 1.
    /// </summary>
    public void SetData(TipFlyMessage data)
    {
        this.data = data;
        if (isGem)
        {
            int index = UnityEngine.Random.Range(1, 4);
            image.sprite = UGUISpriteAtlasMgr.LoadSprite(string.Format("icon_fly_diamond_{0}", index), string.Empty);
            image.transform.localScale = Vector3.one * (UnityEngine.Random.Range(0.9f, 1.1f));
        }
        else
        {
            image.sprite = UGUISpriteAtlasMgr.LoadSprite(data.iconName, string.Empty);
            image.transform.localScale = Vector3.one;
        }
        image.SetNativeSize();
    }

    /// <summary>
    /// Called by TipFlyMgr.Update with a per-tip delay; keeping the tween lets ClearAnimation kill
    /// it.
    /// </summary>
    public void MoveToTagert(float delayTime)
    {
        tweenAnimation = PlayTipFlyAnimation(delayTime, () =>
        {
            TipFlyMgr.RecycleTipFly(this);
            tweenAnimation = null;
        });
    }

    //动画
    Tween PlayTipFlyAnimation(float delayTime, Action callBack)
    {
        Vector2 startCanvasPos;
        // Map starts are projected through the game camera; UI starts and all end points go
        // through the UI camera.
        if (data.startFromMap)
        {
            startCanvasPos = ComUtil.WorldToCanvasPosition(TipFlyMgr.TipFlyCanvas, CameraGestureMgr.Instance.gameCamera, data.startPos);
        }
        else
        {
            startCanvasPos = ComUtil.WorldToCanvasPosition(TipFlyMgr.TipFlyCanvas, CameraGestureMgr.Instance.uiCamera, data.startPos);
        }
        Vector2 endCanvasPos = ComUtil.WorldToCanvasPosition(TipFlyMgr.TipFlyCanvas, CameraGestureMgr.Instance.uiCamera, data.endPos);
        float distance = Vector3.Distance(startCanvasPos, endCanvasPos);
        // Flight time scales with canvas distance: with TipFlyMgr.Distance 300 and Time 0.5, a
        // 600-unit flight takes 1 s; gems add up to 0.5 s more.
        float time = distance / TipFlyMgr.Distance * TipFlyMgr.Time;

        if (isGem)
        {
            time += UnityEngine.Random.Range(0f, 0.5f);
        }

        rectTrans.anchoredPosition = startCanvasPos;

        Sequence sequence = DOTween.Sequence();

        float number = 0;
        // With no delay the icon appears at once; otherwise it stays hidden until the first tween
        // ends.
        if (delayTime == 0)
        {
            rectTrans.gameObject.SetActive(true);
            group.alpha = 1f;
        }
        else
        {
            rectTrans.gameObject.SetActive(false);
        }

        float t = 1;
        if (isGem)
        {
            t = 0.2f;
        }

        // A tween of a local number from 0 to t serves as a wait of delayTime seconds; the number
        // is read nowhere else, so only the duration matters before the icon is shown.
        Tween tween1 = DOTween
            .To(() => { return number; }, x => { number = x; }, t,
                delayTime)
            .OnComplete(() =>
            {
                rectTrans.gameObject.SetActive(true);
                group.alpha = 1f;
            });
        Tween tween2 = rectTrans.DOAnchorPosX(endCanvasPos.x, time).SetEase(TipFlyMgr.X_Curve);
        Tween tween3 = rectTrans.DOAnchorPosY(endCanvasPos.y, time).SetEase(TipFlyMgr.Y_Curve);
        // The size tween's completion marks arrival, so Event_AnimationOver fires before the 0.2 s
        // fade.
        Tween tween4 = rectTrans.DOSizeDelta(new Vector2(50, 50), time).OnComplete(() =>
        {
            if (Event_AnimationOver != null)
            {
                Event_AnimationOver(this);
            }
        });

        Tween tween5 = group.DOFade(0f, 0.2f).OnComplete(() => { gameObject.SetActive(false); });

        sequence.Append(tween1);

        if (isGem)
        {
            // Burst radius grows with count: 6 gives 100, 129 gives 300, and 67 gives t1 about 0.5
            // and a radius about 199; Mathf.Lerp clamps t1, so counts outside 6 to 129 stay within
            // 100 to 300.
            float t1 = (data.count - GEM_FLY_MIN_COUNT) / (GEM_FLY_MAX_COUNT - GEM_FLY_MIN_COUNT);
            Vector2 targetPos = startCanvasPos + UnityEngine.Random.insideUnitCircle * Mathf.Lerp(GEM_FLY_MIN_BURST_DISTANCE, GEM_FLY_MAX_BURST_DISTANCE, t1);
            float burstDelay = UnityEngine.Random.Range(0f, 0.3f);
            Tween tweenBurst = rectTrans.DOAnchorPos(targetPos, 0.75f).SetDelay(burstDelay).SetEase(TipFlyMgr.GemBurst_Curve);
            sequence.Append(tweenBurst);
            sequence.AppendInterval(UnityEngine.Random.Range(0f, 0.7f));
        }

        // X and Y move on separate curves in parallel with the shrink, and the fade runs after all
        // three.
        sequence.Append(tween2);
        sequence.Join(tween3);
        sequence.Join(tween4);
        sequence.Append(tween5);
        sequence.OnComplete(() =>
        {
            if (callBack != null)
            {
                callBack();
            }
        });

        return sequence;
    }

    /// <summary>
    /// 清除
    /// </summary>
    public void ClearAnimation()
    {
        // Unlike the normal end, no completion callbacks run here; the icon is recycled straight
        // away.
        if (tweenAnimation != null)
        {
            tweenAnimation.Kill();
            tweenAnimation = null;
        }
        TipFlyMgr.RecycleTipFly(this);
    }
    #endregion
}

/// <summary>
/// "飞图标"动画的数据类
/// </summary>
public class TipFlyMessage
{
    /// <summary>
    /// 开始位置（世界坐标）
    /// </summary>
    public Vector3 startPos;
    /// <summary>
    /// 图标名
    /// </summary>
    public string iconName;
    /// <summary>
    /// 是否从地图起飞？
    /// </summary>
    public bool startFromMap;

    /// <summary>
    /// 结束位置（世界坐标）
    /// </summary>
    public Vector3 endPos;
    /// <summary>
    /// 目标
    /// </summary>
    public Transform tagert;

    /// <summary>
    /// 动画时间
    /// </summary>
    public float time;

    /// <summary>
    /// 动画结束后的回调函数
    /// </summary>
    public Action<TipFly> callback;

    /// <summary>
    /// 数量
    /// </summary>
    public int count;
}
