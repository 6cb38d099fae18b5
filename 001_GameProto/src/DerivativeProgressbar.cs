/*
 * Progress bar that follows a map object's derivativeProgressbar anchor and fills from 0 to 1 as a
 * TimerMgr timer counts down over derivativeTime.
 */
using UnityEngine;
using GameProto;

public class DerivativeProgressbar : MonoBehaviour
{
    /// <summary>
    /// 进度条
    /// </summary>
    public APSlider apSlider;
    /// <summary>
    /// 计时器
    /// </summary>
    int timer;
    /// <summary>
    /// 衍生时间
    /// </summary>
    float derivativeTime;

    MapObject mapObject;

    /// <summary>
    /// 进度条初始化池
    /// </summary>
    /// <param name="timer">计时器编号</param>
    /// <param name="derivativeTime">衍生时间</param>
    /// <param name="mapObject">地图物体</param>
    public void Init(int timer, float derivativeTime, MapObject mapObject)
    {
        this.mapObject = mapObject;
        this.timer = timer;
        this.derivativeTime = derivativeTime;
        this.apSlider.SetValueWithOutAnimation(TimerMgr.GetRemainTimeToFloat(timer) / this.derivativeTime);
    }


    /// <summary>
    /// 进度条初始化池
    /// </summary>
    /// <param name="timer">计时器编号</param>
    /// <param name="mapObject">地图物体</param>
    public void Init(int timer, MapObject mapObject)
    {
        // Keeps the derivativeTime stored by an earlier three-argument Init, so that overload must
        // have run on this instance first.
        this.mapObject = mapObject;
        this.timer = timer;
        this.apSlider.SetValueWithOutAnimation(TimerMgr.GetRemainTimeToFloat(timer) / derivativeTime);
    }

    private void Update()
    {
        // Follows the anchor every frame, so Init must have set mapObject before the first Update.
        this.transform.position = mapObject.derivativeProgressbar.transform.position;
        if (TimerMgr.IsTimerOpen(timer))
        {
            // Elapsed fraction: with derivativeTime 40 and 10 remaining, progress is (40 - 10) /
            // 40 = 0.75. Values above 1 are clamped, and nothing changes once the timer is closed.
            float progress = (derivativeTime - TimerMgr.GetRemainTimeToFloat(timer)) / derivativeTime;
            if (progress > 1f)
            {
                progress = 1f;
            }
            apSlider.Value = progress;
        }
    }
}
