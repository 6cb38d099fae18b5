/*
 * Offers to buy, with gems, the AP the player is missing. OnShow receives the AP required as a
 * boxed int, and RefreshUI derives the shortfall and gem cost from the player's current AP and the
 * per-point gem price. The AP-change subscription made in OnCreate reruns that calculation.
 * Pressing the gem button either sends a buy request or, when gems are short, opens the
 * currency-shortage UI, and it hides this UI in both cases. A successful reply applies the cost
 * and the AP gain locally and raises Event_BuyAPSucceed.
 */
using Google.Protobuf;
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Universal.UIAnimation;

public class APNotEnoughUICtrl : UIBase
{
    /// <summary>
    /// Raised only after a successful purchase has been applied to player data, so listeners can
    /// refresh AP displays.
    /// </summary>
    public static Action Event_BuyAPSucceed;

    public Transform backGround;

    public TextMeshProUGUI titleText;

    public Button closeButton;

    public TextMeshProUGUI describeText;

    public TextMeshProUGUI countText;

    public TextMeshProUGUI tipText;
    /// <summary>
    /// 确定按钮
    /// </summary>
    public Button diamondButton;
    public TextMeshProUGUI diamondCount;
    /// <summary>
    /// 需要补充的AP
    /// </summary>
    private int supplementAP;
    private int needGem;
    private int needAP;

    public override void OnCreate()
    {
        titleText.text = L10NMgr.GetText(22100001);
        describeText.text = L10NMgr.GetText(22100002);
        tipText.text = ComUtil.Expression_Warning + " " + L10NMgr.GetText(22100003);

        closeButton.onClick.AddListener(OnCloseButtonClick);      
        diamondButton.onClick.AddListener(OnDiamondButtonClick);

        PlayerModel.Data.Event_ActionPowerChanged+= Response_PhysicalStrengthChanged;
    }
    public override void OnShow(object param1)
    {
        backGround.PlayUIAnimation(Universal.UIAnimation.UIAnimationEnum.Appear);

        // param1 must be a boxed int, because the cast throws for any other type.
        needAP = (int)param1;
        RefreshUI();
    }

    private void OnDiamondButtonClick()
    {
        // needGem and supplementAP come from the last RefreshUI, so the request uses the amounts
        // the player was shown.
        if(PlayerModel.Data.CurrentGem >= needGem)
        {
            GameProto.AP_act_event request = new GameProto.AP_act_event();
            request.Type = GameProto.AP_act_type.UseDiamondBuyAp;
            request.Count =(uint)supplementAP;

            NetMgr.Send(NetAPIDef.eCTS_GAMESER_ACT_AP, request, CallBack_AddPhysicalStrength);
            // The UI hides right after sending, and the reply is handled later by
            // CallBack_AddPhysicalStrength.
            this.Hide();
            TDGAModel.UserDefineEvent(SelfEvent.AP_BUY_COUNT, string.Empty);
            TDGAModel.UserDefineEvent(SelfEvent.AP_BUY_POINT_COUNT, supplementAP.ToString());
            TDGAModel.UserDefineEvent(SelfEvent.AP_USE_POINT_COUNT, needAP.ToString());
        }
        else
        {
            this.Hide();            
            UIMgr.ShowUI("CurrencyNotEnoughUI", PlayerDataType.CurrentGem);
        }       
    }

    private void OnCloseButtonClick()
    {
        this.Hide();
    }
    private void Response_PhysicalStrengthChanged(int obj)
    {
        RefreshUI();
    }


    /// <summary>
    /// Example: needing 30 AP while holding 12 gives a shortfall of 18, and at 5 gems per point the
    /// cost is 90 gems.
    /// </summary>
    private void RefreshUI()
    {
        //需补充体力
        supplementAP = needAP - PlayerModel.Data.CurrentAP;
        //需要钻石数量
        needGem = supplementAP * PlayerModel.PhysicalDiamond;


        countText.text = supplementAP.ToString();
        diamondCount.text = ComUtil.Expression_Gem + " " + needGem;
        // The cost text switches between two fixed hex colors, depending on whether current gems
        // cover needGem.
        diamondCount.color = PlayerModel.Data.CurrentGem >= needGem ? ColorExtend.ParseHexString("F2F3E4FF") : ColorExtend.ParseHexString("ED4671FF");
    }

   /// <summary>
   /// 确定按钮回调
   /// </summary>
   /// <param name="msgID"></param>
   /// <param name="response"></param>
   /// <param name="isSucceed"></param>
    private void CallBack_AddPhysicalStrength(int msgID, IMessage response, bool isSucceed)
    {
        // On failure nothing changes locally. On success the gem and AP changes use the values
        // last set by RefreshUI.
        if (isSucceed == true)
        {
            PlayerModel.ChangePlayerData(PlayerDataType.CurrentGem, -needGem);//减去对应的钻石
            PlayerModel.ChangePlayerData(PlayerDataType.CurrentPhysicalStrength, supplementAP);//补充体力

            if (Event_BuyAPSucceed != null)
            {
                Event_BuyAPSucceed.Invoke();//购买体力成功刷新体力界面
            }
        }       
    }
}
