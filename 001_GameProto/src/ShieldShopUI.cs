/*
 * Gem shop for three shield durations. OnCreate wires the buttons and starts the decorative
 * tweens, and OnShow refills each slot's duration and price from the shield table every time the
 * window opens. Each buy handler reads one table row and checks the player's gems against its
 * cost. If there are enough, it sends the purchase, logs an analytics event, deducts the gems and
 * shows a reward popup; otherwise it opens the currency-shortage window.
 */
using DG.Tweening;
using System.Collections.Generic;
using TMPro;
using Universal.UIAnimation;
using UnityEngine.Events;
using UnityEngine.UI;

public class ShieldShopUI : UIBase
{
    /// <summary>
    /// Static, so listeners need no window reference; it receives the Image of whichever shield was
    /// bought.
    /// </summary>
    public static System.Action<UnityEngine.UI.Image> Event_BuyShield;

    //Panel
    public UnityEngine.Transform panel;
    public Button shieldHelpButton;
    public TextMeshProUGUI titleText;
    public Button closeButton;

    //3小时护盾
    public TextMeshProUGUI woodTimeText;
    public Button woodButton;
    public TextMeshProUGUI woodDesText;

    //16小时护盾
    public TextMeshProUGUI goldTimeText;
    public Button goldButton;
    public TextMeshProUGUI goldDesText;

    //8小时护盾
    public TextMeshProUGUI silverTimeText;
    public Button silverButton;
    public TextMeshProUGUI silverDesText;

    public UnityEngine.Transform light1;
    public UnityEngine.Transform topping;

    public UnityEngine.UI.Image goldImage;
    public UnityEngine.UI.Image woodImage;
    public UnityEngine.UI.Image silverImage;

    public override void OnCreate()
    {
        AnimMgr.PlayRayRotationAnimation(light1, null, null, null, null, "ShieldShopUI", topping);
        titleText.text = L10NMgr.GetText(29800001);
        shieldHelpButton.onClick.AddListener(OnShieldHelpButtonClick);
        closeButton.onClick.AddListener(OnCloseButtonClick);

        woodButton.onClick.AddListener(OnWoodButtonClick);
        goldButton.onClick.AddListener(OnGoldButtonClick);
        silverButton.onClick.AddListener(OnSilverButtonClick);

        // The scale is reset to 1 before tweening, so the pulse runs between 1.00 and 0.95 and
        // repeats forever as a yoyo.
        goldImage.transform.localScale = UnityEngine.Vector3.one * 1.00f;
        goldImage.transform.DOScale(0.95f, 1f).SetLoops(-1, LoopType.Yoyo);
    }

    private void OnShieldHelpButtonClick()
    {
        UIMgr.ShowUI("DescriptionWindowUI");
    }

    /// <summary>
    /// 8小时
    /// </summary>
    private void OnSilverButtonClick()
    {
        // Silver uses shield table id 2, the 8-hour tier, and passes the same id to
        // SendToAddShieldTime, so the price checked and the shield granted come from one row.
        ShieldData data = TableDataMgr.GetSingleShieldData(2);
        var ownGem = PlayerModel.Data.CurrentGem;
        // A cost equal to the gems held is enough: with 100 gems and a cost of 100, the buy goes
        // ahead and leaves 0.
        if (ownGem >= data.cost)
        {
            PlunderInitialPromptUIModel.SendToAddShieldTime(2);

            TDGAModel.UserDefineEvent(SelfEvent.SHEILD_BUY_8, "购买8小时护盾");

            //扣除钻石
            PlayerModel.ChangePlayerData(PlayerDataType.CurrentGem, -data.cost);
            ShowGetObjectUI(silverImage, GlobalVariable.GetTimeStr(data.time));
        }
        else
        {
            // Passes the currency type CurrentGem as the window's argument.
            UIMgr.ShowUI("CurrencyNotEnoughUI", (object)PlayerDataType.CurrentGem);
        }
    }

    /// <summary>
    /// 16小时护盾
    /// </summary>
    private void OnGoldButtonClick()
    {
        // Gold uses table id 3, the 16-hour tier, the same row OnShow reads into the gold texts.
        ShieldData data = TableDataMgr.GetSingleShieldData(3);
        var ownGem = PlayerModel.Data.CurrentGem;
        if (ownGem >= data.cost)
        {
            PlunderInitialPromptUIModel.SendToAddShieldTime(3);

            TDGAModel.UserDefineEvent(SelfEvent.SHEILD_BUY_16, "购买16小时护盾");

            //扣除钻石
            PlayerModel.ChangePlayerData(PlayerDataType.CurrentGem, -data.cost);
            ShowGetObjectUI(goldImage, GlobalVariable.GetTimeStr(data.time));
        }
        else
        {
            UIMgr.ShowUI("CurrencyNotEnoughUI", (object)PlayerDataType.CurrentGem);
        }
    }

    /// <summary>
    /// 3小时护盾
    /// </summary>
    private void OnWoodButtonClick()
    {
        // Wood uses table id 1, the 3-hour tier, matching the wood texts filled in OnShow.
        ShieldData data = TableDataMgr.GetSingleShieldData(1);
        var ownGem = PlayerModel.Data.CurrentGem;
        if (ownGem >= data.cost)
        {
            PlunderInitialPromptUIModel.SendToAddShieldTime(1);

            TDGAModel.UserDefineEvent(SelfEvent.SHEILD_BUY_3, "购买3小时护盾");

            //扣除钻石
            PlayerModel.ChangePlayerData(PlayerDataType.CurrentGem, -data.cost);
            ShowGetObjectUI(woodImage, GlobalVariable.GetTimeStr(data.time));
        }
        else
        {
            UIMgr.ShowUI("CurrencyNotEnoughUI", (object)PlayerDataType.CurrentGem);
        }
    }

    /// <summary>
    /// Wraps one reward entry for the shared get-object popup, made of id 0, the icon's sprite name
    /// and the duration text. Event_BuyShield is raised only inside the callback handed to ShowUI,
    /// so listeners get the image only when the popup invokes it.
    /// </summary>
    private void ShowGetObjectUI(UnityEngine.UI.Image image, string des)
    {
        List<CommonBaseData> list = new List<CommonBaseData>();
        CommonBaseData commonBaseData = new CommonBaseData(0, image.sprite.name, des);
        list.Add(commonBaseData);
        CommonObjectMgr.GetObjectCtrl.ShowUI(list, () =>
        {
            Event_BuyShield?.Invoke(image);
        });
    }

    private void OnCloseButtonClick()
    {
        panel.HideUIAnimation();
        Hide();
    }

    public override void OnShow()
    {
        // Rows are re-read on every show, so table changes appear the next time the window opens.
        ShieldData data = TableDataMgr.GetSingleShieldData(1);
        woodTimeText.text = GlobalVariable.GetTimeStr(data.time);
        woodDesText.text = data.cost.ToString();

        data = TableDataMgr.GetSingleShieldData(3);
        goldTimeText.text = GlobalVariable.GetTimeStr(data.time);
        goldDesText.text = data.cost.ToString();

        data = TableDataMgr.GetSingleShieldData(2);
        silverTimeText.text = GlobalVariable.GetTimeStr(data.time);
        silverDesText.text = data.cost.ToString();
        panel.PlayUIAnimation(Universal.UIAnimation.UIAnimationEnum.Appear);
    }

    public override void OnHide()
    {

    }
}
