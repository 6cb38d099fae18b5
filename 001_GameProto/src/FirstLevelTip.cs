/*
 * Shows a floating text tip that animates and then returns itself to a shared pool. ShowUITip and
 * ShowMapTip style the text, parent the object to the screen-space or world-space layer, and hand
 * the text to AnimMgr, keeping the returned tween. When the tween finishes, the object is recycled
 * and the caller's callback runs; ClearAnimation instead kills the tween and recycles without
 * calling back.
 */
using System;
using DG.Tweening;
using TMPro;
using UnityEngine;

public class FirstLevelTip : MonoBehaviour
{
    public const int Default_MapTip_Size = 50;
    public const int Default_UITip_Size = 24;
    public static Color Default_MapTip_Color = "FFCA28FF".ParseHexString();
    public static Color Default_UITip_Color = "ED4671FF".ParseHexString();

    private Action Event_CallBack;
    /// <summary>
    /// 动画
    /// </summary>
    private Tween tweenAnimation;

    public Material noOutline;
    public Material haveOutLine;

    public TextMeshProUGUI des;

    /// <summary>
    /// Same as ShowMapTip except for the screen-space parent and the false flag passed to AnimMgr;
    /// the position is applied to the text after reparenting.
    /// </summary>
    public void ShowUITip(string content, Vector3 position, int textSize, Color textColor, bool outline, Action callBack = null)
    {
        des.text = content;
        des.fontSize = textSize;
        des.color = textColor;
        des.fontMaterial = outline ? haveOutLine : noOutline;

        Event_CallBack = callBack;

        transform.SetParent(CommonObjectMgr.FirstLevel_ScreenSpace);
        des.transform.position = position;
        tweenAnimation = AnimMgr.FirstLevelTipAnimation(des, false, CallBack_AnimationOver);
    }

    public void ShowMapTip(string content, Vector3 position, int textSize, Color textColor, bool outline, Action callBack = null)
    {
        des.text = content;
        des.fontSize = textSize;
        des.color = textColor;
        des.fontMaterial = outline ? haveOutLine : noOutline;

        Event_CallBack = callBack;

        transform.SetParent(CommonObjectMgr.FirstLevel_WorldSpace);
        des.transform.position = position;
        tweenAnimation = AnimMgr.FirstLevelTipAnimation(des, true, CallBack_AnimationOver);
    }

    //动画播放完毕
    void CallBack_AnimationOver()
    {
        // The pool receives the object first, then the callback stored by the most recent Show
        // call is invoked.
        CommonObjectMgr.FirstLevelTipPool.RecycleInstance(this);
        tweenAnimation = null;
        if (Event_CallBack != null)
        {
            Event_CallBack();
        }
    }

    /// <summary>
    /// 清除
    /// </summary>
    public void ClearAnimation()
    {
        if (tweenAnimation != null)
        {
            tweenAnimation.Kill();
            tweenAnimation = null;
        }
        CommonObjectMgr.FirstLevelTipPool.RecycleInstance(this);
    }
}

/// <summary>
/// Defaults match the UI tip size and color constants in FirstLevelTip, with the outline on.
/// </summary>
public class FirstLevelTipMessage
{
    public string text;
    public Vector3 startPosition;
    public Color color = "ED4671FF".ParseHexString();
    public bool haveOutline = true;
    public int size = 24;
}
