/*
 * Scene singleton that holds the tip canvas, flight curves and timing settings behind static
 * properties, owns the TipFly pool, and starts queued flights. Callers add TipFly items with
 * AddTipFly; on the next Update every queued item is started and the queue emptied, with items
 * sharing the first item's start point staggered in time. Instance is set in Start, so the static
 * properties and the pool are usable only after that.
 */
using System.Collections.Generic;
using UnityEngine;

public class TipFlyMgr : MonoBehaviour
{
    public RectTransform tipFlyCanvas;
    public Transform tipFlyParent;

    public AnimationCurve x_Curve;
    public AnimationCurve y_Curve;
    public AnimationCurve gemBurst_Curve;

    /// <summary>
    /// 时间
    /// </summary>
    public float time;

    /// <summary>
    /// 距离
    /// </summary>
    public float distance;

    /// <summary>
    /// 延迟时间
    /// </summary>
    public float delayTime;

    public static MonoBehaviourPool<TipFly> tipFlyPool;

    /// <summary>
    /// 实例
    /// </summary>
    public static TipFlyMgr Instance;

    #region Property

    /// <summary>
    /// TipFly容器
    /// </summary>
    public static RectTransform TipFlyCanvas
    {
        get { return Instance.tipFlyCanvas; }
    }
    /// <summary>
    /// TipFlyPanel的父物体
    /// </summary>
    public static Transform TipFltParent
    {
        get { return Instance.tipFlyParent; }
    }

    public static AnimationCurve X_Curve
    {
        get { return Instance.x_Curve; }
    }

    public static AnimationCurve Y_Curve
    {
        get { return Instance.y_Curve; }
    }

    public static AnimationCurve GemBurst_Curve
    {
        get { return Instance.gemBurst_Curve; }
    }

    public static float Time
    {
        get { return Instance.time; }
    }

    public static float Distance
    {
        get { return Instance.distance; }
    }

    public static float DelayTime
    {
        get { return Instance.delayTime; }
    }

    #endregion

    #region 生命周期函数

    void Start()
    {
        Instance = this;
        // The pool is built from the "TipFly" resource and parented under
        // CommonObjectMgr.PoolParent.
        tipFlyPool = new MonoBehaviourPool<TipFly>(ResMgr.Load<TipFly>("TipFly"), CommonObjectMgr.PoolParent);
    }

    void Update()
    {
        // Each tip other than the first whose DelayForSamePoint is on and whose start lies within
        // 1 unit of the first tip's start gets its rank among such tips times DelayTime as delay;
        // others start at once. With DelayTime 0.1 and three tips at one point, the delays are 0,
        // 0.1 and 0.2 s.
        if (tipList.Count > 0)
        {
            int keepSamePointCount = 0;
            Vector3 firstPoint = tipList[0].Data.startPos;
            for (int i = 0; i < tipList.Count; i++)
            {
                bool keepData = false;
                if (tipList[i].DelayForSamePoint && i > 0)
                {
                    float disance = Vector3.Distance(tipList[i].Data.startPos, firstPoint);
                    if (disance < 1)
                    {
                        keepData = true;
                        keepSamePointCount++;
                    }
                }
                if (keepData)
                {
                    tipList[i].MoveToTagert((keepSamePointCount) * DelayTime);
                }
                else
                {
                    tipList[i].MoveToTagert(0);
                }
            }
            // Clearing after the loop means each queued tip is started exactly once.
            tipList.Clear();
        }
    }
    #endregion

    #region Method

    /// <summary>
    /// 添加一个Fly到列表
    /// </summary>
    /// <param name="item"></param>
    public static void AddTipFly(TipFly item)
    {
        // Only queued here; the flight begins on the next Update.
        tipList.Add(item);
    }

    /// <summary>
    /// 回收
    /// </summary>
    /// <param name="tipFly"></param>
    public static void RecycleTipFly(TipFly tipFly)
    {
        tipFlyPool.RecycleInstance(tipFly);
    }

    /// <summary>
    /// 清除飞出去的图片
    /// </summary>
    public static void ClearAllTipFly()
    {
        // Recycles through the pool directly rather than through each TipFly's ClearAnimation, so
        // their tweens are not killed here.
        List<TipFly> list = tipFlyPool.GetOutPoolList();
        foreach (var item in list)
        {
            tipFlyPool.RecycleInstance(item);
        }
    }

    /// <summary>
    /// 得到移动的时间
    /// </summary>
    /// <param name="message"></param>
    /// <returns></returns>
    public float GetMoveTime(TipFlyMessage message)
    {
        // Same distance-to-time rule as TipFly's flight, without the gem's random extra time,
        // giving the base flight time before a TipFly is started.
        Vector2 startCanvasPos;
        if (message.startFromMap)
        {
            startCanvasPos = ComUtil.WorldToCanvasPosition(TipFlyCanvas, CameraGestureMgr.Instance.gameCamera, message.startPos);
        }
        else
        {
            startCanvasPos = ComUtil.WorldToCanvasPosition(TipFlyCanvas, CameraGestureMgr.Instance.uiCamera, message.startPos);
        }
        Vector2 endCanvasPos = ComUtil.WorldToCanvasPosition(TipFlyCanvas, CameraGestureMgr.Instance.uiCamera, message.endPos);
        float distance = Vector3.Distance(startCanvasPos, endCanvasPos);
        float moveTime = distance / Distance * Time;
        return moveTime;
    }
    #endregion

    /// <summary>
    /// Shared queue filled by AddTipFly and drained by Update.
    /// </summary>
    private static List<TipFly> tipList = new List<TipFly>();


}
