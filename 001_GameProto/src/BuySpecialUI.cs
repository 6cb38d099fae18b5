/*
 * Runs a timed special-offer purchase popup. The caller stores a purchase callback through
 * SetDetail and fills the item sprite, gem price and offer time through RefreshUI. Update then
 * counts the time down each frame, redraws the countdown text, and hides the popup when the time
 * runs out. Buying hides the popup and fires the callback once.
 */
using System;
using Universal;
using Universal.UIAnimation;
using UnityEngine;
using UnityEngine.UI;
using TMPro;


public class BuySpecialUI : UIBase {
    private Action Event_Purchased;
    public Transform backGround;
    public Button closeBtn;
    public TextMeshProUGUI title;
    public TextMeshProUGUI describe;
    public TextMeshProUGUI tip;
    public TextMeshProUGUI diamondCountText;
    public Button buyBtn;
    public PolyImage itemImage;
    public Transform bgLight1;
    public Transform bgLight2;
    public Transform bgLight3;
    public ParticleSystem bgLight4;

    private float remainTime;


    private void Update() {
        if (remainTime > 0) {
            // Unscaled time keeps the countdown running while Time.timeScale is changed. Once it
            // falls to zero or below, the popup hides; a popup shown without RefreshUI hides on
            // its first frame.
            remainTime -= Time.unscaledDeltaTime;

            // The int cast truncates, so 59.7 seconds shows as 59.
            this.describe.text = ComUtil.Expression_Warning + " " + string.Format(L10NMgr.GetText(22600003), TimeUtil.ConvertSecondsToDateTimeString((int)remainTime, false));

        } else {
            this.Hide();
        }
    }

    public override void OnCreate() {

        closeBtn.onClick.AddListener(CloseButtonOnClick);
        buyBtn.onClick.AddListener(OnBuyButtnClick);
        title.text = L10NMgr.GetText(22600001);
        tip.text = L10NMgr.GetText(22600002);

        bgLight4.transform.localScale = Vector3.one;
        // Started once on creation with the three light transforms, the item image and the
        // particle system.
        AnimMgr.PlayRayRotationAnimation(bgLight1, bgLight2, bgLight3, itemImage.transform, bgLight4, "EnsureUI", null);
    }



    public override void OnShow() {
        TransformExpansion.PlayUIAnimation(backGround, UIAnimationEnum.Appear);
    }

    /// <summary>
    /// 设置详情
    /// </summary>
    /// <param name="purchaseCallback">购买按钮点击回调并隐藏当前gameObject</param>
    public void SetDetail(Action purchaseCallback) {
        Event_Purchased = purchaseCallback;
    }

    public void RefreshUI(int diamondCount, float remainTime, int mapObjectID) {
        TransformExpansion.PlayUIAnimation(backGround, UIAnimationEnum.Appear);

        // Sprite is named by the map object id and fitted within 100 by 100.
        UIUtil.SetSpritePreserveAspectAndSize(itemImage, UGUISpriteAtlasMgr.LoadSprite(mapObjectID.ToString(), string.Empty), Vector2.one * 100);

        diamondCountText.text = ComUtil.Expression_Gem + ComUtil.Text_Space + diamondCount;
        ComUtil.SetCurrencyCount(PlayerDataType.CurrentGem, diamondCount, diamondCountText);

        this.remainTime = remainTime;
    }

    /// <summary>
    /// 关闭购买面板
    /// </summary>
    public void CloseButtonOnClick() {
        this.Hide();
    }

    /// <summary>
    /// 购买按钮点击事件
    /// </summary>
    public void OnBuyButtnClick() {
        // The callback is cleared after use, so a single purchase fires it at most once.
        this.Hide();

        if (Event_Purchased != null) {
            Event_Purchased.Invoke();
            this.Event_Purchased = null;
        }
    }
}
