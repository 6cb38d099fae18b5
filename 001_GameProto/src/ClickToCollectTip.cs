/*
 * A tip bubble for map objects with two kinds of display. ShowTip and ShowSpecialOfferTip choose
 * whether the text and icon are visible from a SenceTipEnum and place the tip.
 * ShowClickConfirmButton plays a pop-in animation on a confirm button and stores a MapObject
 * target. Clicking the button, which Awake wires up, passes that target to
 * Event_ClickConfirmButtonOK. HideAfterDelay starts a TimerMgr timer that deactivates the whole
 * object, and ClearHideTimer can cancel it. When a parent is given, the tip is re-parented, scaled
 * to 0.01 and centred on it.
 */
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using DG.Tweening;

public class ClickToCollectTip : MonoBehaviour{

    /// <summary>
    /// 点击确认按钮后的回调
    /// </summary>
    public System.Action<MapObject> Event_ClickConfirmButtonOK;

    public TextMeshProUGUI confirmClickText;
    
    /// <summary>
    /// 对话内容
    /// </summary>
    public TextMeshProUGUI tipText;

    /// <summary>
    /// 动效节点
    /// </summary>
    public Transform animTran;

    /// <summary>
    /// 点击图标（这个文件中会改变这个ICON的尺寸来符合效果）
    /// </summary>
    public Image icon;

    public GameObject confirmClickGameObject;

    public Button clickConfirmButton;

    public Tweener clickConfirmTweener;

    /// <summary>
    /// This is set by ShowClickConfirmButton and handed to the callback when the confirm button is
    /// clicked.
    /// </summary>
    private MapObject tagert;
    
    /// <summary>
    /// This holds the display mode chosen by whichever Show method ran last.
    /// </summary>
    public SenceTipEnum tipType;

    /// <summary>
    /// 隐藏计时id
    /// </summary>
    private int hideTimer = 0;

    public void Awake()
    {
        // Only prefabs that carry a confirm button get its localized label and click listener.
        if (clickConfirmButton != null)
        {
            confirmClickText.text = L10NMgr.GetText(27800007);
            clickConfirmButton.onClick.AddListener(OnClickConfirmButton);
        }
    }

    public void ClearHideTimer()
    {
        // The timer is closed only while TimerMgr still reports it open, so calling this after the
        // tip has already hidden does nothing.
        if (TimerMgr.IsTimerOpen(hideTimer))
        {
            TimerMgr.CloseOneTimer(hideTimer);
        }
    }

    /// <summary>
    /// 显示Tip 一直显示
    /// </summary>
    public void ShowTip(Vector3 pos, string str, SenceTipEnum type = SenceTipEnum.TextAndIcon, Transform tagert = null){
        tipType = type;
        // The confirm object is hidden in case the tip was last used in click-confirm mode.
        confirmClickGameObject.gameObject.SetActive(false);

        // TextAndIcon shows only the text and Icon shows only the icon. DoubleClick and any other
        // mode show both, and each case that shows the icon doubles its scale.
        switch (type)
        {
            case SenceTipEnum.TextAndIcon:
                tipText.gameObject.SetActive(true);
                icon.gameObject.SetActive(false);
                break;

            case SenceTipEnum.Icon:
                tipText.gameObject.SetActive(false);
                icon.gameObject.SetActive(true);
                icon.transform.localScale = Vector3.one * 2;

                break;

            case SenceTipEnum.DoubleClick:
                tipText.gameObject.SetActive(true);
                icon.gameObject.SetActive(true);
                icon.transform.localScale = Vector3.one * 2;
                break;

            default:
                tipText.gameObject.SetActive(true);
                icon.gameObject.SetActive(true);
                icon.transform.localScale = Vector3.one * 2;
                break;
        }


        tipText.text = str;
        transform.position = pos;

        animTran.transform.localScale = Vector3.one;

        // With a parent, the world position set above is replaced: the tip is attached without
        // keeping its world pose, shrunk to 0.01 and moved to the parent's origin.
        if(tagert)
        {
            transform.SetParent(tagert,false);
            transform.localScale = Vector3.one * 0.01f;
            //修正位置
            transform.localPosition = Vector3.zero;
        }

    }

    #region 点击确认的类型

    /// <summary>
    /// 显示箭头跟点击确认
    /// </summary>
    public void ShowClickConfirmButton(Vector3 pos, string str, MapObject tagert, System.Action<MapObject> callBack = null)
    {
        // A null callback keeps the handler assigned earlier instead of clearing it.
        if (callBack != null)
        {
            Event_ClickConfirmButtonOK = callBack;
        }

        this.tagert = tagert;

        tipType = SenceTipEnum.ClickConfirmButton;

        if (clickConfirmButton != null)
        {
            DOTween.Kill(clickConfirmButton, false);
            DOTween.Kill(confirmClickGameObject, false);
        }

        // The text and icon node is hidden so only the confirm button shows.
        animTran.gameObject.SetActive(false);

        var squ = DOTween.Sequence();

        confirmClickGameObject.gameObject.SetActive(true);
        confirmClickGameObject.transform.localScale = Vector3.zero;
        clickConfirmButton.GetComponent<CanvasGroup>().alpha = 0;
        var tweener = confirmClickGameObject.transform.DOScale(1.1f, 0.25f);
        var tweener1 = confirmClickGameObject.transform.DOScale(1f, 0.25f);
        var tweener2 = clickConfirmButton.GetComponent<CanvasGroup>().DOFade(1f, 0.25f);

        // The confirm object scales from 0 to 1.1 while the button fades in over 0.25 s, then
        // settles back to 1 over the next 0.25 s, 0.5 s in total.
        squ.Append(tweener).Join(tweener2).Append(tweener1);

        if (tagert)
        {
            // The tip mounts on the target's tipMountPosition rather than on the target's own
            // transform.
            transform.SetParent(tagert.tipMountPosition, false);
            transform.localScale = Vector3.one * 0.01f;
            //修正位置
            transform.localPosition = Vector3.zero;
        }
    }
    #endregion

    #region 视频礼包的特效
    /// <summary>
    /// 显示
    /// </summary>
    public void ShowSpecialOfferTip(Vector3 pos, string str, SenceTipEnum type = SenceTipEnum.TextAndIcon, Transform tagert = null)
    {
        tipType = type;

        // This matches ShowTip, except that the confirm object is left as it is and DoubleClick
        // has no case of its own, so it falls to default.
        switch (type)
        {
            case SenceTipEnum.TextAndIcon:
                tipText.gameObject.SetActive(true);
                icon.gameObject.SetActive(false);
                break;

            case SenceTipEnum.Icon:
                tipText.gameObject.SetActive(false);
                icon.gameObject.SetActive(true);
                icon.transform.localScale = Vector3.one * 2;

                break;

            default:
                tipText.gameObject.SetActive(true);
                icon.gameObject.SetActive(true);
                icon.transform.localScale = Vector3.one * 2;
                break;
        }

        tipText.text = str;
        transform.position = pos;

        animTran.transform.localScale = Vector3.one;

        if (tagert)
        {
            transform.SetParent(tagert, false);
            transform.localScale = Vector3.one * 0.01f;
            //修正位置
            transform.localPosition = Vector3.zero;
        }

    }
    #endregion

    /// <summary>
    /// 延时隐藏Tip
    /// </summary>
    public void HideAfterDelay(int hideTime){
        // hideTime is in seconds. The new timer id replaces any earlier one, so ClearHideTimer can
        // cancel only the latest timer.
        hideTimer = TimerMgr.OpenOneTimerWithSecond(hideTime,HideTimerFinish);
    }

    /// <summary>
    /// 隐藏时间结束
    /// </summary>
    private void HideTimerFinish(object obj = null){
        gameObject.SetActive(false);
    }

    /// <summary>
    /// 点击确认确认后
    /// </summary>
    private void OnClickConfirmButton()
    {
        Event_ClickConfirmButtonOK(tagert);
    }
}
